/*
 * Returns the text between the chinaz weight label and the next </font> for host u, or empty when
 * the label is absent.
 */
using System.Web;
namespace gartavia.DAL
{
    public class BaiduWeight
    {
      public static string Weight(string u)
      {
          string weight = "0";
          string html = webnet.GetHtml("http://mytool.chinaz.com/baidusort.aspx?host=" + u);
          weight = common.getcontent(html,"<div class=\"siteinfo\">百度权重为 <font color=\"\">","</font>");
        
          return weight;

      }
 }
}
