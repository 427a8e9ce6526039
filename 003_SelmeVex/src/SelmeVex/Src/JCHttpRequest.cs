using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace SelmeVex.Src
{
    /// <summary>
    /// 表单 POST 请求
    /// </summary>
    class JCHttpRequest
    {
        /// <summary>
        /// 以 application/x-www-form-urlencoded 提交 parameters，失败返回 null
        /// </summary>
        public static HttpWebResponse POST(string uri, IDictionary<string, string> parameters, CookieCollection cookies)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 10000;
                if (cookies != null)
                {
                    request.CookieContainer = new CookieContainer();
                    request.CookieContainer.Add(request.RequestUri, cookies);
                }
                if (parameters != null && parameters.Count > 0)
                {
                    string body = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                else
                {
                    request.ContentLength = 0;
                }
                return (HttpWebResponse)request.GetResponse();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
