/*
 * One webtyp row, holding a category id and its name, as read and written by DAL.Gztyinfo.
 */
using System;

namespace gartavia.Model
{
    [Serializable]
    public class Gztyinfo
    {
        private int _tid;
        private string _tname;

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _tid; }
            set { _tid = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public string Tname
        {
            get { return _tname; }
            set { _tname = value; }
        }
    }
}
