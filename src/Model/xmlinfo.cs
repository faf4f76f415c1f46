/*
 * Serializable holder of two strings, banben and bcont, each backed by its own private field.
 */
using System;

namespace gartavia.Model
{
    [Serializable]
    public class xmlinfo
    {

        private string _banben;
        private string _cont;

        public string banben
        {
            get { return _banben; }
            set { _banben = value; }
        }

        public string bcont
        {
            get { return _cont; }
            set { _cont = value; }
        }
 

    }
}
