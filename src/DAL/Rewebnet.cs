/*
 * Answers an HTTP POST for one site metric. It reads the address from form field u and a metric
 * code from tp, then calls the matching lookup. The result is written as text shaped like a
 * JavaScript object literal. An empty or missing address skips every lookup and returns
 * {success:false}.
 */
using System;
using System.Web;

namespace gartavia.DAL
{
    /// <summary>
    /// 获取网站相关的信息
    /// </summary>
    public class Rewebnet : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";

            string url = (context.Request.Form["u"] ?? "").Trim();
            string endresult = "{success:false}";

            string tp=context.Request.Form["tp"];
            if (url != "")
            {
                // Any code other than 0, 1, 4 or 5, including a missing one, goes to the index
                // count, with tp "2" passed as true.
                switch (tp)
                {
                    case "0":
                        endresult = "{bdw:'" + BaiduWeight.Weight(url) + "'}";
                        break;
                    case "1":
                        endresult = Alexa.Latest(url);
                        break;
                    case "4":
                        endresult = "{pr:'" + GooglePR.GetPageRank(url) + "'}";
                        break;
                    case "5":
                        endresult = "{rank:'" + Alexa.API(url) + "'}";
                        break;
                    default://收录
                        endresult = GoogleBaiduIndex.IndexGoogleBaidu(url, tp == "2", true);
                        break;

                }
                              
               
            }            

            context.Response.Write(endresult);
        }

        /// <summary>
        /// False makes the host create a new handler for each request.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }
    }
}
