/*
 * Looks up a page's rank from a Google toolbar query service. GetPageRank first computes a
 * checksum with GoogleCH, which hashes "info:" plus the URL through _mix. It sends the checksum
 * and the URL in the query string, then reads the rank number out of the reply text. The class
 * holds no state besides one constant, so calls are independent of each other.
 */
using System;
using System.Text;
using System.Web;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;


namespace gartavia.DAL
{
    public class GooglePR
    {
        /// <summary>
        /// Seeds the c word of the hash before any input is added, so a different seed gives a
        /// different checksum.
        /// </summary>
        private const uint GOOGLE_MAGIC = 0xE6359A60;
         public static string GetPageRank(string url)
        {
            // Stays "0" when the reply has no body. Becomes the invalid-URL message when the
            // request URI can't be formed. Other exceptions, such as network errors, reach the
            // caller.
            string result = "0";

            try
            {
                string ch = GoogleCH(url);

                // The URL goes into the query string as given, without escaping.
                string RequestUrl = string.Format("http://toolbarqueries.google.com/search?client=navclient-auto&ch={0}&features=Rank&q=info:{1}", ch, url);

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(RequestUrl);
                // Disposing frees the connection, or later lookups wait for one.
                using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
                {
                    if (rsp == null)
                    {
                        return result;
                    }

                    Stream st = rsp.GetResponseStream();
                    byte[] b = new byte[1024];
                    int r;
                    // Reads in 1 KB chunks, and each chunk read replaces result with the number
                    // parsed from it. For example, a chunk holding "Rank_1:1:5" gives "5".
                    while ((r = st.Read(b, 0, b.Length)) > 0)
                    {
                        result = int.Parse(new Regex("Rank_1:[0-9]:([0-9]+)").Match(Encoding.UTF8.GetString(b, 0, r)).Groups[1].Value).ToString();
                    }
                }
            }
            catch (UriFormatException)
            {
                result = "无效的URL";
            }
            return result;
        }     



        /// <summary>
        /// Scrambles three 32-bit words in place through nine subtract-and-xor-shift steps. Each
        /// step uses the words updated by the steps before it, so their order fixes the output.
        /// uint arithmetic wraps modulo 2^32.
        /// </summary>
        private static void _mix(ref uint a, ref uint b, ref uint c)
        {
            a -= b; a -= c; a ^= (c >> 13);
            b -= c; b -= a; b ^= (a << 8);
            c -= a; c -= b; c ^= (b >> 13);
            a -= b; a -= c; a ^= (c >> 12);
            b -= c; b -= a; b ^= (a << 16);
            c -= a; c -= b; c ^= (b >> 5);
            a -= b; a -= c; a ^= (c >> 3);
            b -= c; b -= a; b ^= (a << 10);
            c -= a; c -= b; c ^= (b >> 15);
        }

        /// <summary>
        /// Builds the checksum string: the digit 6 followed by the decimal value of the final c
        /// word.
        /// </summary>
        private static string GoogleCH(string url)
        {
            // The prefix is part of the hashed text, so the checksum covers the same "info:" plus
            // URL that is sent as q.
            url = string.Format("info:{0}", url);
            int len = url.Length;
            uint a, b;
            uint c = GOOGLE_MAGIC;
            int i = 0;
            int k = len;

            a = b = 0x9e3779b9;
            // Each full 12-character block is added to a, b and c as three little-endian groups of
            // four characters, then mixed.
            while (k >= 12)
            {
                a += (uint)(url[i + 0] + (url[i + 1] << 8) + (url[i + 2] << 16) + (url[i + 3] << 24));
                b += (uint)(url[i + 4] + (url[i + 5] << 8) + (url[i + 6] << 16) + (url[i + 7] << 24));
                c += (uint)(url[i + 8] + (url[i + 9] << 8) + (url[i + 10] << 16) + (url[i + 11] << 24));

                _mix(ref a, ref b, ref c);
                i += 12;
                k -= 12;
            }

            // The length fills the low byte of c, which is why the tail below adds to c only from
            // shift 8 upward.
            c += (uint)len;
            // Fall-through adds the remaining 0 to 11 characters, highest first. For example,
            // "info:a.com" has 10 characters, so the loop is skipped and c gets 10. Case 10 then
            // adds characters 8-9 to c, 4-7 to b and 0-3 to a before the final mix. With k = 0,
            // nothing more is added.
            switch (k)
            {
                case 11:
                    c += (uint)(url[i + 10] << 24);
                    goto case 10;
                case 10:
                    c += (uint)(url[i + 9] << 16);
                    goto case 9;
                case 9:
                    c += (uint)(url[i + 8] << 8);
                    goto case 8;
                case 8:
                    b += (uint)(url[i + 7] << 24);
                    goto case 7;
                case 7:
                    b += (uint)(url[i + 6] << 16);
                    goto case 6;
                case 6:
                    b += (uint)(url[i + 5] << 8);
                    goto case 5;
                case 5:
                    b += url[i + 4];
                    goto case 4;
                case 4:
                    a += (uint)(url[i + 3] << 24);
                    goto case 3;
                case 3:
                    a += (uint)(url[i + 2] << 16);
                    goto case 2;
                case 2:
                    a += (uint)(url[i + 1] << 8);
                    goto case 1;
                case 1:
                    a += url[i + 0];
                    break;
            }

            _mix(ref a, ref b, ref c);
            return string.Format("6{0}", c);
        }       
    }
}
