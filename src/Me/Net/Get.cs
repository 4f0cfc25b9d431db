/*
 * Downloads web pages as text with WebRequest and checks whether a URL answers. WebHtml(string)
 * reads the page once with the system default encoding, asks CharSet which charset it declares,
 * and downloads it a second time as UTF-8 when the answer is not gb2312. The other WebHtml
 * overloads read the page with a caller-chosen encoding, and Exists tries a HEAD request through
 * HttpWebRequest before trying the MSXML2 COM object.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace Me.Net
{
    public class Get
    {
        /// <summary>
        /// 获得网页代码
        /// </summary>
        public static string WebHtml(string Http)
        {
            // Request and network errors in this method are not caught and go to the caller.
            System.Net.WebRequest WReq = System.Net.WebRequest.Create(Http);
            System.IO.Stream s = WReq.GetResponse().GetResponseStream();
            string htmlcode;
            // Closing the reader closes the response, which frees the connection for the next request.
            using (StreamReader r = new StreamReader(s, Encoding.Default))
            {
                htmlcode = r.ReadToEnd();
            }
            // CharSet returns only "gb2312" or "utf-8", so the else branch is the UTF-8 case, and
            // it costs a second request for the same URL.
            if (htmlcode.CharSet() == "gb2312")
            {
                return htmlcode;
            }
            else
            {
                return WebHtmlUTF8(Http);
            }
        }
        /// <summary>
        /// 获得utf8网页代码
        /// </summary>
        public static string WebHtmlUTF8(string Http)
        {
            System.Net.WebRequest WReq = System.Net.WebRequest.Create(Http);
            System.IO.Stream s = WReq.GetResponse().GetResponseStream();
            using (StreamReader r = new StreamReader(s, Encoding.UTF8))
            {
                return r.ReadToEnd();
            }
        }

        /// <summary>
        /// 获得网页代码
        /// </summary>
        public static string WebHtml(string Http, string Encoding)
        {
            // An empty name or "default" selects the system default encoding; any other name goes
            // to Encoding.GetEncoding.
            Encoding = Encoding.Trim().ToLower();
            System.Net.WebRequest WReq = System.Net.WebRequest.Create(Http);
            System.IO.Stream s = WReq.GetResponse().GetResponseStream();
            // The 10-second limit applies to each read from the stream, not to the whole request.
            s.ReadTimeout = 10000;
            string htmlcode = "";
            StreamReader r;
            try
            {
                if (Encoding == "" || Encoding == "default")
                {
                    r = new StreamReader(s, System.Text.Encoding.Default);
                    htmlcode = r.ReadToEnd();
                }
                else
                {
                    r = new StreamReader(s, System.Text.Encoding.GetEncoding(Encoding));
                    htmlcode = r.ReadToEnd();
                }
            }
            catch
            {
                // An unknown encoding name or a failed read returns this fixed Chinese message
                // ("encoding does not exist") as if it were the page text.
                htmlcode = "编码不存在！";
            }
            s.Close();
            return htmlcode;
        }
        /// <summary>
        /// 按指定编码获得网页代码
        /// </summary>
        public static string WebHtml(string Http, System.Text.Encoding Encoding)
        {
            System.Net.WebRequest WReq = System.Net.WebRequest.Create(Http);
            System.IO.Stream s = WReq.GetResponse().GetResponseStream();
            using (System.IO.StreamReader r = new StreamReader(s, Encoding))
            {
                return r.ReadToEnd();
            }
        }

        /// <summary>
        /// 测试请求地址是否有效
        /// </summary>
        public static bool ExistsRequest(string url)
        {
            try
            {
                System.Net.HttpWebRequest WReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url); // 创建webrequest
                // HEAD asks only for the headers, so the page body is not downloaded.
                WReq.Method = "HEAD"; //'使用Head方法请求Response
                // The 100 ms timeout makes any slower host count as not existing.
                WReq.Timeout = 100;
                using (System.Net.HttpWebResponse WResp = (System.Net.HttpWebResponse)WReq.GetResponse())//'创建一个HttpWebResponse
                {
                    // Only status 200 counts; GetResponse throws for error statuses, and the catch
                    // turns that into false.
                    return WResp.StatusCode == System.Net.HttpStatusCode.OK; //'验证请求是否正常
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 测试请求地址是否有效
        /// </summary>
        public static bool ExistsXml(string url)
        {
            try
            {
                // This second check uses the MSXML2 COM object with a synchronous HEAD request
                // (the false argument) and accepts only status 200.
                MSXML2.XMLHTTP Xreq = new MSXML2.XMLHTTPClass();
                (Xreq as MSXML2.IXMLHTTPRequest).open("HEAD", url, false, null, null);
                (Xreq as MSXML2.IXMLHTTPRequest).send("");
                return (Xreq as MSXML2.IXMLHTTPRequest).status == 200;
            }
            catch
            {
                return false;
            }
        }
        public static bool Exists(string url)
        {
            // The URL counts as existing if either check succeeds; the COM request runs only when
            // the first one fails.
            if (ExistsRequest(url) == true)
            {
                return true;
            }
            else
            {
                if (ExistsXml(url) == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
