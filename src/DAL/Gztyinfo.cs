/*
 * Stores and lists site categories in the webtyp table of the SQLite file named by
 * GartaviaService.dbString. Each method opens its own connection and disposes it before returning,
 * so no connection is shared between calls. addwebtype relies on GetMax to choose the next id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;

using gartavia.Model;

namespace gartavia.DAL
{
    public  class Gztyinfo
    {
        /// <summary>
        /// 取得最大ID值
        /// </summary>
        public int GetMax()
        {
            int maxid = 1;
            string cmdtext = "select max(id) from webtyp";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    object result = cmd.ExecuteScalar();
                    // MAX over an empty table returns NULL, which reads as DBNull and prints as an
                    // empty string, so the first id is 1. Otherwise the result is the largest id
                    // plus one; for example, ids 1, 2 and 5 give 6.
                    maxid = (result.ToString() == "" ? 1 : Convert.ToInt32(result) + 1);
                }
            }
            return maxid;
        }

        /// <summary>
        /// 添加类型
        /// </summary>
        public void addwebtype(gartavia.Model.Gztyinfo item)
        {
            // No column list is given, so the values fill the table's columns in declared order:
            // id first, then the name.
            string cmdtext = "insert into webtyp values(@id,@type)";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    // GetMax opens a second connection of its own to pick the id before this
                    // insert runs.
                    SQLiteParameter[] parameters = new SQLiteParameter[2]{
                        new SQLiteParameter("@id",GetMax()),
                        new SQLiteParameter("@type",item.Tname)
                    };

                    cmd.Parameters.AddRange(parameters);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 取得类型表
        /// </summary>
        public IList<gartavia.Model.Gztyinfo> getWebtyp()
        {
            IList<gartavia.Model.Gztyinfo> list = new List<gartavia.Model.Gztyinfo>();

            // Highest id first, so with ids from GetMax the newest category is listed first.
            string cmdtext = "select id,tname  from webtyp order by id desc";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    using (SQLiteDataReader sr = cmd.ExecuteReader())
                    {
                        while (sr.Read())
                        {
                            gartavia.Model.Gztyinfo item = new gartavia.Model.Gztyinfo();
                            item.Id = Convert.ToInt32(sr["id"]);
                            item.Tname = sr["Tname"].ToString();

                            list.Add(item);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 删除类型
        /// </summary>
        public void delwebtype(int id)
        {
            // Deleting an id that doesn't exist changes no rows and raises no error.
            string cmdtext = "delete from webtyp where id=@id";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    cmd.Parameters.Add(new SQLiteParameter("@id", id));

                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Same connection string as GartaviaService, so both classes use one database file.
        /// </summary>
        readonly string dbString = GartaviaService.dbString;
    }
}
