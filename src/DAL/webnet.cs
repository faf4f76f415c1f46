/*
 * Static helpers that turn loose strings into web addresses and fetch pages as text. CreatUri
 * trims a string, adds an http scheme when none is given, and returns null instead of throwing.
 * GetHost cuts a URL down to its host with one regex. The two GetHtml overloads differ on failure:
 * the UTF-8 one lets download errors propagate, while the encoding one returns null.
 */
using System;
using System.Text;
using System.Net;
namespace gartavia.DAL
{
    public class webnet  //获取网页源代码
    {
        public static Uri CreatUri(string u)
        {
            if (string.IsNullOrEmpty(u)) return null;
            // Trimming slashes and spaces first makes " example.com/ " become "example.com" before
            // the scheme check.
            u = u.Trim(new char[] { '/', ' ' });
            if (!u.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !u.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                u = "http://" + u;

            try
            {
                return new Uri(u);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The host without scheme and "www.", and without path, query or fragment.
        /// </summary>
        public static string GetHost(string url)
        {
            return System.Text.RegularExpressions.Regex.Replace(url, @"^(https?://)?(www\.)?|[/?#].*$", "");
        }
        public static string GetHtml(string url)
        {
            WebClient wc = new WebClient();
            Encoding objEncoding = Encoding.GetEncoding("utf-8");
            byte[] objBytes = wc.DownloadData(url);
            // Bytes are always decoded as UTF-8, whatever charset the page declares.
            string str_html = objEncoding.GetString(objBytes);
            return str_html;
        }
        public static string GetHtml(string url, Encoding encoding)
        {
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
            string strHTML = null;
            // Any failure, including an error status from GetResponse, is swallowed here, so
            // strHTML stays null.
            try
            {
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                using (System.IO.StreamReader strm = new System.IO.StreamReader(res.GetResponseStream(), encoding))
                {
                    strHTML = strm.ReadToEnd();
                }
            }
            catch
            {
            }
            return strHTML;
        }
    }
}
