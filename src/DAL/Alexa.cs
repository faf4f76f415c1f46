/*
 * Looks up Alexa ranking data for a site by downloading pages with webnet.GetHtml and scraping
 * them with regular expressions or common.getcontent. Each method appends the site address
 * unencoded to a fixed URL and catches every exception, returning a fallback value instead.
 */
using System;
using System.Text.RegularExpressions;

namespace gartavia.DAL
{
    public class Alexa
    {
        //检索Alexa
        public static string API(string u)
        {
            string r = "暂无";
            try
            {
                string s = webnet.GetHtml("http://data.alexa.com/data/+wQ411en8000lA?cli=10&dat=snba&ver=7.0&cdt=alx_vw=20&wid=12206&act=00000000000&ss=1680x1050&bw=964&t=0&ttl=35371&vis=1&rq=4&url=" + u);
                Match m = Regex.Match(s, "<POPULARITY URL=\"\\s*.+?\\s*\" TEXT=\"\\s*(\\d+)\\s*\"/>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                // A failed match leaves Groups[1].Value empty, so the fallback string is kept.
                if (m.Groups[1].Value != "") r = m.Groups[1].Value;
            }
            catch { }
            return r;
        }
        //搜索最新Alexa、中国Alexa
        public static string Latest(string u)
        {
            // The placeholders are filled with Replace rather than string.Format, because the
            // literal braces in this object would make Format throw.
            string j = "{rank:'{0}',cnrank:'{1}'}";
            try
            {
                string s = webnet.GetHtml("http://www.alexa.com/siteinfo/" + u);
                Match m = Regex.Match(s, "<th>3\\s*month</th>\\s*<td class=\"avg\\s*\">\\s*([\\d,]+)\\s*</td>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                // An unmatched pattern puts an empty string in, giving rank:''. NaN appears only
                // when a call throws.
                j = j.Replace("{0}", m.Groups[1].Value);
                m = Regex.Match(s, "images/flags/cn\\.png[^>]+>\\s*([\\d,]+)\\s*</div>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                j = j.Replace("{1}", m.Groups[1].Value);
            }
            catch
            {
                j = "{rank:'NaN',cnrank:'NaN'}";
            }
            return j;
        }
        public static string GetChinaAlexa(string url)
        {
            string china = "暂无";
            try
            {
                string html = webnet.GetHtml("http://www.alexa.com/siteinfo/" + url);
                // getcontent returns empty when the flag marker is absent, so the result can be
                // empty rather than the fallback.
                china = common.getcontent(html, "<img class=\"dynamic-icon\" src=\"http://pcache.alexa.com/images/flags/cn.a82ff00f39eff54062328b4474c33dbc.png\"", "</div>").Replace("alt=\"China Flag\"/>", "").Trim();
            }
            catch
            {
                china = "暂无";
            }
            return china;
        }
    }
}
