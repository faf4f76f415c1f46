using System.Net;
using Xunit;

// The web handler against the stand-in of stubs/ (http_proxy), figures from stubs/sites.txt.
public class LookupTests
{
    // Rewebnet in its host, as web/start runs it on the port of web/nginx.conf.
    static string post(string body)
    {
        using (WebClient wc = new WebClient())
        {
            wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            return wc.UploadString("http://127.0.0.1:8088/Rewebnet.ashx", body);
        }
    }

    [Fact]
    public void Handler_answers_each_tp()
    {
        Assert.Equal("{bdw:'3'}", post("u=example.com&tp=0"));
        Assert.Equal("{rank:'12345',cnrank:'678'}", post("u=example.com&tp=1"));
        Assert.Equal("{gg:'88'}", post("u=example.net&tp=2"));
        Assert.Equal("{pr:'5'}", post("u=example.com&tp=4"));
        Assert.Equal("{rank:'98765'}", post("u=example.net&tp=5"));
        Assert.Equal("{bd:'88',bdTime:'2026-11-20'}", post("u=example.net&tp=3"));
        Assert.Equal("{bd:'',bdTime:''}", post("u=example.org"));
    }

    [Fact]
    public void Handler_refuses_empty_u()
    {
        Assert.Equal("{success:false}", post("u=+&tp=0"));
    }
}
