#!/usr/bin/env python3
"""Stand-in for the outside sites, not the real ones: an HTTP proxy on 127.0.0.1 that answers
the program's requests to Baidu, Google, chinaz and Alexa from a data file, in the form the
program's patterns read, and plays each tracked site (200 when the file lists it, else 404).

    python3 stubs/proxy.py PORT DATAFILE
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

FIELDS = "pages pages_day links links_day snapshot pr weight alexa cnalexa".split()


def load(path):
    sites = {}
    for line in open(path, encoding="utf-8"):
        parts = line.split()
        if parts and not parts[0].startswith("#"):
            sites[parts[0].lower()] = dict(zip(FIELDS, parts[1:]))
    return sites


def bare(host):
    host = host.strip().strip("'\"").lower()
    return host[4:] if host.startswith("www.") else host


def baidu(q, sites):
    word = (q.get("wd") or q.get("q1") or [""])[0]
    kind, _, host = word.partition(":")
    site = sites.get(bare(host))
    if site is None:
        return "<p>抱歉，没有找到相关的网页。</p>"
    day = q.get("lm", [""])[0] == "1"
    count = site["pages_day" if day else "pages"] if kind == "site" else site["links_day" if day else "links"]
    return "<p>找到相关结果约%s个</p><p>%s/ %s</p>" % (count, host.strip("'\""), site["snapshot"])


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host, q, sites = url.hostname or "", parse_qs(url.query), self.server.sites
        status, charset, body = 200, "utf-8", ""
        if host == "www.baidu.com":
            body = baidu(q, sites)
            if list(q) == ["wd"] and q["wd"][0].startswith("site:"):
                charset = "gbk"
        elif host == "www.google.com.hk":
            site = sites.get(bare(q.get("q", [""])[0].partition(":")[2]))
            body = "<div>約有 %s 項結果</div>" % site["pages"] if site else "<div></div>"
            charset = "big5"
        elif host == "toolbarqueries.google.com":
            site = sites.get(bare(q.get("q", [""])[0].partition(":")[2]))
            body = "Rank_1:1:%s" % site["pr"] if site else ""
        elif host == "mytool.chinaz.com":
            site = sites.get(bare(q.get("host", [""])[0]))
            body = '<div class="siteinfo">百度权重为 <font color="">%s</font></div>' % site["weight"] if site else "<div></div>"
        elif host == "data.alexa.com":
            name = q.get("url", [""])[0]
            site = sites.get(bare(name))
            body = '<ALEXA><SD><POPULARITY URL="%s/" TEXT="%s"/></SD></ALEXA>' % (name, site["alexa"]) if site else "<ALEXA></ALEXA>"
        elif host == "www.alexa.com":
            site = sites.get(bare(url.path.rpartition("/")[2]))
            if site:
                body = ('<table><tr><th>3 month</th><td class="avg ">%s</td></tr></table>'
                        '<div><img src="/images/flags/cn.png" alt="China"/>%s</div>'
                        '<div><img class="dynamic-icon" src="http://pcache.alexa.com/images/flags/'
                        'cn.a82ff00f39eff54062328b4474c33dbc.png" alt="China Flag"/>%s</div>'
                        % (site["alexa"], site["cnalexa"], site["cnalexa"]))
        elif bare(host) not in sites:
            status = 404
        data = body.encode(charset)
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=" + charset)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.sites = load(sys.argv[2])
    server.serve_forever()
