/*
 * Keeps a site list and its count logs in an SQLite file, and scrapes Baidu for a site's
 * indexed-page and link counts. Sites live in weblog, keyed by an id from GetMax, with a type
 * column holding a webtyp category id. sllog rows point back to a site by that id. Each database
 * method opens and disposes its own connection. getSjCount and GetlinkCount share getHtml and the
 * same result-text parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace gartavia
{
    /// <summary>
    /// 网站服务
    /// </summary>
    public class GartaviaService
    {
        /// <summary>
        /// 取得最大ID值
        /// </summary>
        public int GetMax()
        {
            int maxid = 1;
            string cmdtext = "select max(id) from weblog";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    object result = cmd.ExecuteScalar();
                    // An empty weblog gives 1; otherwise the result is max(id) plus one.
                    maxid = (result.ToString() == "" ? 1 : Convert.ToInt32(result) + 1);
                }
            }
            return maxid;
        }

        /// <summary>
        /// 添加网站
        /// </summary>
        public void addWeb(GartaviaInfo item)
        {
            // No column list is given, so the values must follow weblog's column order: id, type,
            // name, url, man.
            string cmdtext = "insert into weblog values(@id,@type,@name,@url,@man)";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    SQLiteParameter[] parameters = new SQLiteParameter[5]{
                        new SQLiteParameter("@id",GetMax()),
                        new SQLiteParameter("@type",item.Type),
                        new SQLiteParameter("@name",item.Name),
                        new SQLiteParameter("@url",item.Url),
                        new SQLiteParameter("@man",item.Man)
                    };

                    cmd.Parameters.AddRange(parameters);

                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// 添加数量量
        /// </summary>
        public void addLog(GartaviaInfo item)
        {
            // The id is the site's weblog id. The date is the current local time.
            string cmdtext = "insert into sllog values(@id,@state,@zsl,@jsl,@date)";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    SQLiteParameter[] parameters = new SQLiteParameter[5]{
                        new SQLiteParameter("@id",item.Id),
                        new SQLiteParameter("@state",item.State),
                        new SQLiteParameter("@zsl",item.Zsl),
                        new SQLiteParameter("@jsl",item.Jsl),
                        new SQLiteParameter("@date",DateTime.Now)
                   
                    };

                    cmd.Parameters.AddRange(parameters);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 修改网站
        /// </summary>
        public void editWeb(GartaviaInfo item)
        {
            // Updates every column except id. An id with no row updates nothing and raises no
            // error.
            string cmdtext = "update weblog set type=@type,name=@name,url=@url,man=@man where id=@id";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    SQLiteParameter[] parameters = new SQLiteParameter[5]{
                        new SQLiteParameter("@id",item.Id),
                        new SQLiteParameter("@type",item.Type),
                        new SQLiteParameter("@name",item.Name),
                        new SQLiteParameter("@url",item.Url),
                        new SQLiteParameter("@man",item.Man)
                    };

                    cmd.Parameters.AddRange(parameters);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除网站
        /// </summary>
        public void delWeb(int id)
        {
            // Removes only the site row; sllog rows written for that id stay in place.
            string cmdtext = "delete from weblog where id=@id";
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
        /// 删除网站类别
        /// </summary>
        public void delWeblei(string id)
        {
            // Removes every site whose type equals this category id. The webtyp row is left;
            // Gztyinfo.delwebtype removes that.
            string cmdtext = "delete from weblog where type=@id";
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
        /// 取得网站表
        /// </summary>
        public IList<GartaviaInfo> getWeb()
        {
            IList<GartaviaInfo> list = new List<GartaviaInfo>();

            // The subquery replaces the category id with its name, so Type holds a name here,
            // while addWeb and editWeb write an id into it. A type with no webtyp row reads as an
            // empty string.
            string cmdtext = "select id,(select tname  from webtyp where webtyp.id=weblog.type) as type ,name,url,man from weblog order by type desc";
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    using (SQLiteDataReader sr = cmd.ExecuteReader())
                    {
                        while (sr.Read())
                        {
                            GartaviaInfo item = new GartaviaInfo();
                            item.Id = Convert.ToInt32(sr["id"]);
                            item.Type = sr["type"].ToString();
                            item.Name = sr["name"].ToString();
                            item.Url = sr["url"].ToString();
                            item.Man = sr["man"].ToString();

                            list.Add(item);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 取得网站表
        /// </summary>
        public IList<GartaviaInfo> getWebbytype(string tid)
        {
            IList<GartaviaInfo> list = new List<GartaviaInfo>();

            
            // Same columns as getWeb, limited to the sites whose stored category id equals tid.
            string cmdtext = "select id,(select tname  from webtyp where webtyp.id=weblog.type) as type ,name,url,man from weblog where  type=@tid order by type desc";

            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    cmd.Parameters.Add(new SQLiteParameter("@tid", tid));

                    using (SQLiteDataReader sr = cmd.ExecuteReader())
                    {
                        while (sr.Read())
                        {
                            GartaviaInfo item = new GartaviaInfo();
                            item.Id = Convert.ToInt32(sr["id"]);
                            item.Type = sr["type"].ToString();
                            item.Name = sr["name"].ToString();
                            item.Url = sr["url"].ToString();
                            item.Man = sr["man"].ToString();

                            list.Add(item);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 取得网站表
        /// </summary>
        public int  getWebbyname(string name,string url)
        {

            // Stays 0 when no row matches.
            int id = 0;
            // Matches on either field, so a site with the same name but a different url counts as
            // a match too.
            string cmdtext ="select id  from weblog where  name=@name or url=@url";

            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(cmdtext, conn))
                {
                    cmd.Parameters.Add(new SQLiteParameter("@name", name));
                    cmd.Parameters.Add(new SQLiteParameter("@url", url));

                    using (SQLiteDataReader sr = cmd.ExecuteReader())
                    {
                        // When several rows match, the one read last wins. There is no ORDER BY,
                        // so SQLite decides which row that is.
                        while (sr.Read())
                        {
                            id = Convert.ToInt32 (sr["id"].ToString());
                        }
                    }
                }
            }

            return id;
        }

        #region  分组类型

        /// <summary>
        /// Maps the ids 1, 2 and 3 to their labels; any other value gives an empty string.
        /// </summary>
        private string getTypeName(string tid)
        {

            string name = "";

            if (tid == "1") name = "群发平台";            
            if (tid == "2") name = "人才网站";
            if (tid == "3") name = "客户网站";
            return name;
           
        }
        #endregion    

        #region  查询收录数量

        /// <summary>
        /// Returns Baidu's count of indexed pages as text, or "0" when the results page lacks the
        /// count phrase.
        /// </summary>
        public string getSjCount(int type, string url)
        {
            string count = "0"; 

            string newurl = "";

            // The search uses what DAL.webnet.GetHost returns, not the full stored URL.
            url = DAL.webnet.GetHost(url);
            
            // A type of 0 uses the plain search form; any other value uses the advanced search
            // form.
            if (type == 0) //新开网站
                newurl = "http://www.baidu.com/s?wd=site%3A" + url + "&rsv_bp=0&inputT=4250";
            else  //旧网站
                newurl = "http://www.baidu.com/s?q1=site%3A" + url + "&q2=&q3=&q4=&rn=10&lm=1&ct=0&ft=&q5=&q6=&tn=baiduadv";


            string result = getHtml(newurl);
            int pos = result.IndexOf("找到相关结果");

            if (pos != -1)
            {
                int startpos = result.IndexOf("个", pos);

                // The phrase is 6 characters long, so the count starts right after it and ends
                // before the next "个". For example, "找到相关结果数约1,230个" gives "数约1,230", and the two
                // Replace calls leave "1,230" with its comma kept.
                count = result.Substring(pos + 6, startpos - pos - 6).Replace("数", "").Replace("约", "");
            }
            else
                count = "0";

            return count;
        }

        #endregion

        #region  查链接数
        /// <summary>
        /// Counts the pages Baidu returns for a domain: query on the host, parsed the same way as
        /// in getSjCount.
        /// </summary>
        public string GetlinkCount(int type, string url)
        {
            string count = "0";

            string newurl = "";

            url = DAL.webnet.GetHost(url);

            // Any type other than 0 adds lm=1 to the query.
            if (type == 0) //新开网站
                newurl = "http://www.baidu.com/s?wd=domain%3A" + url;
            else  //旧网站
                newurl = "http://www.baidu.com/s?wd=domain%3A" + url + "&lm=1";


            string result = getHtml(newurl);
            int pos = result.IndexOf("找到相关结果");

            if (pos != -1)
            {
                int startpos = result.IndexOf("个", pos);

                count = result.Substring(pos + 6, startpos - pos - 6).Replace("数", "").Replace("约", "");
            }
            else
                count = "0";

            return count;
        }
        #endregion

        #region  根据URL地址取得HTML
        /// <summary>
        /// 根据URL地址取得HTML
        /// </summary>
        private string getHtml(string url)
        {
            // getHtml catches nothing, so network and HTTP errors from WebClient reach the callers
            // of getSjCount and GetlinkCount.
            System.Net.WebClient wc = new System.Net.WebClient();

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");

            byte[] pagedata = wc.DownloadData(url);

            // The page is always decoded as UTF-8, whatever charset the server declares.
            string result = enc.GetString(pagedata);
            return result;
        }
        #endregion

        #region  验证网址是否正确
        /// <summary>
        /// 验证网址是否正确
        /// </summary>
        public bool ifurl(string url)
        {
            // Returns true only when the text parses as an absolute URI and the server answers
            // within 15 seconds.
            bool isok = true;

            try
            {
                Uri u = new Uri(url);

                System.Net.HttpWebRequest requestObj = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(u);

                requestObj.Timeout = 15000;

                System.Net.HttpWebResponse responseObj = (System.Net.HttpWebResponse)
                         requestObj.GetResponse();
                isok = requestObj.HaveResponse;
                responseObj.Close();

            }
            catch
            {
                // Catches every exception, including the WebException that HttpWebRequest raises
                // for error statuses such as 404, so those URLs count as invalid.
                isok = false;
            }

            return isok;



        }
        #endregion

        #region  设置类型
        /// <summary>
        /// 设置类型
        /// </summary>
        public IList<GartaviaInfo> getType()
        {
            IList<GartaviaInfo> minfo = new List<GartaviaInfo>();
            // Fixed categories with ids 1-3 and the same labels as getTypeName.
            for (int i = 0; i < 3;i++ )
            {
                GartaviaInfo mi = new GartaviaInfo();

                if (i == 0) { mi.Id = 1; mi.Type="群发平台"; } 
                if (i == 1) { mi.Id = 2; mi.Type = "人才网站"; } 
                if (i == 2) { mi.Id = 3; mi.Type = "客户网站"; } 

                minfo.Add(mi);
            }
            return minfo;
        }
        #endregion


        /// <summary>
        /// Built from the application's base directory, so the file location doesn't depend on the
        /// current working directory. DAL.Gztyinfo reads this same field.
        /// </summary>
        public static readonly string dbString = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "gartavia.db";
    }
}
