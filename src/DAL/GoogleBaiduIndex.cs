/*
 * Asks Google or Baidu for a site: query on a host and scrapes the reported result count from the
 * page. For Baidu it also scrapes the first date found.
 */
using System.Text.RegularExpressions;
using System.Text;
using System.Web;

namespace gartavia.DAL
{
    public class GoogleBaiduIndex
    {
        //搜索Google&百度收录
        public static string IndexGoogleBaidu(string u, bool isGG, bool isJson)
        {
            string j = "";
            string s = "";
            u = (isGG ? "http://www.google.com.hk/search?q=" : "http://www.baidu.com/s?wd=") + "site%3A" + u;
            // The Google page is decoded with code page 950 and the Baidu page with 936, so the
            // Chinese labels in the patterns can match.
            s = webnet.GetHtml(u, isGG ? Encoding.GetEncoding(950) : Encoding.GetEncoding(936));
            // A null page yields {success:false} even when isJson is false.
            if (s != null)
            {
                Regex R = new Regex(isGG ? "([\\d,]+)\\s*項結果" : "找到相关结果约?\\s*([\\d,]+)\\s*个", RegexOptions.Compiled);
                Match match = R.Match(s);
                if (isGG)
                {
                    j = isJson ? "{gg:'" + match.Groups[1].Value + "'}" : match.Groups[1].Value;
                }
                else
                {
                    // The Baidu date is the first slash-prefixed yyyy-m-d match. Non-JSON output
                    // joins the count and the date with '|', and either part is empty when its
                    // pattern fails.
                    j = isJson ? "{bd:'" + match.Groups[1].Value + "',bdTime:'" + Regex.Match(s, "/\\s*(\\d{4}(-\\d{1,2}){2})", RegexOptions.Compiled).Groups[1].Value + "'}" : match.Groups[1].Value + "|" + Regex.Match(s, "/\\s*(\\d{4}(-\\d{1,2}){2})", RegexOptions.Compiled).Groups[1].Value;
                }
            }
            else
                j = "{success:false}";
            return j;
        }
        public static string GetKtime(string strurl)
        {

            string ktime = "";
            strurl = "http://www.baidu.com/s?wd=site%3A'" + strurl + "'&rsv_bp=0&inputT=4250";

            strurl = webnet.GetHtml(strurl, Encoding.GetEncoding(936));
            if (strurl != "")
            {

                // Uses the same date pattern as IndexGoogleBaidu, so ktime stays empty when no
                // date follows a slash.
                ktime = Regex.Match(strurl, "/\\s*(\\d{4}(-\\d{1,2}){2})", RegexOptions.Compiled).Groups[1].Value;

            }

            return ktime;
        }
    }
}
