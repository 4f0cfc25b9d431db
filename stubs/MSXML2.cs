// Stand-in for the MSXML2 COM component (XMLHTTP). Written from the program's calls alone;
// the request really goes out through System.Net.
using System.Net;

namespace MSXML2
{
    public interface IXMLHTTPRequest
    {
        void open(string method, string url, object async, object user, object password);
        void send(object body);
        int status { get; }
    }

    public interface XMLHTTP : IXMLHTTPRequest
    {
    }

    public class XMLHTTPClass : XMLHTTP
    {
        private HttpWebRequest request;

        public int status { get; private set; }

        public void open(string method, string url, object async, object user, object password)
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            if (user != null)
            {
                request.Credentials = new NetworkCredential(user.ToString(), password == null ? "" : password.ToString());
            }
        }

        public void send(object body)
        {
            try
            {
                // body is ignored in this stub, while MSXML's send sends it as the request body.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    status = (int)response.StatusCode;
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                status = response == null ? 0 : (int)response.StatusCode;
            }
        }
    }
}
