/*
 * Fetches the text at a URL without blocking. Request starts an HttpWebRequest and passes the
 * request itself as the async state. The callback reads the whole body and raises OnCompleted
 * once, with a ResponseArgs holding the text and a success flag. The event is raised from the
 * response callback, not from the thread that called Request.
 */
using System;
using System.IO;
using System.Net;

namespace ConstellationWP71.Common
{
    /// <summary>
    /// 异步获取网页内容的工具类
    /// </summary>
    public class WebUtility
    {
        /// <summary>
        /// 请求完成（成功或失败）时引发，参数为 ResponseArgs
        /// </summary>
        public event EventHandler OnCompleted;

        public void Request(string url)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.BeginGetResponse(new AsyncCallback(ResponseCallback), request);
        }

        private void ResponseCallback(IAsyncResult ar)
        {
            // The request comes back as the async state, so the callback ends the same request
            // without a shared field and one instance can have several requests in flight.
            HttpWebRequest request = ar.AsyncState as HttpWebRequest;
            ResponseArgs args = new ResponseArgs();
            try
            {
                using (WebResponse response = request.EndGetResponse(ar))
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        args.ResponseContent = sr.ReadToEnd();
                        args.IsSuccess = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including an HTTP error status thrown by EndGetResponse, leaves
                // ResponseContent null and IsSuccess false, and the exception itself is dropped.
                args.IsSuccess = false;
            }
            // With no subscriber the result is discarded.
            if (OnCompleted != null)
            {
                OnCompleted(this, args);
            }
        }
    }
}
