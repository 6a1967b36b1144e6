/*
 * Sends a blocking GET to the given URL and returns the whole response body decoded as UTF-8.
 */
using Newtonsoft.Json;
using System.Text;
using System.Net;
using System.IO;

namespace PrintControl
{
    public class HttpClient
    {
        public static string HttpGet(string Url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "GET";
            request.ContentType = "text/html;charset=UTF-8";
            // Five seconds; a timeout or an error status makes GetResponse throw a WebException
            // that reaches the caller.
            request.Timeout = 5000;

            #region 输出二进制流

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();//获取响应并且接受响应的值
            Stream outstream = response.GetResponseStream();
            StreamReader reader = new StreamReader(outstream, Encoding.GetEncoding("utf-8"));

            string strMsg = reader.ReadToEnd();//最起码的先接收到 ，也就是 返回值。
            reader.Close();
            outstream.Close();

            #endregion 输出二进制流
            return strMsg;
        }
    }
}
