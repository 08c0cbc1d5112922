/*
 * A derived request fixes a path and a body; SendRequest POSTs the body as UTF-8 JSON to
 * Framework.Host plus that path, with Basic credentials built from Framework.PredId and Password,
 * and deserializes the reply text into T. Framework.Init must run first.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace BonusServer.Plugin.WebRequests
{
    public abstract class WebRequestBase
    {
        private readonly string path;
        private readonly object body;

        protected WebRequestBase(string path, object body)
        {
            this.path = path;
            this.body = body;
        }

        public T SendRequest<T>()
        {
            var request = (HttpWebRequest)WebRequest.Create(Framework.Host.TrimEnd('/') + "/" + path);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers[HttpRequestHeader.Authorization] = "Basic " +
                Convert.ToBase64String(Encoding.UTF8.GetBytes(Framework.PredId + ":" + Framework.Password));
            byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            using (Stream stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);
            // GetResponse throws WebException for an error status, which the tests read the status
            // code from.
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
        }

        public long SendRequest()
        {
            return SendRequest<long>();
        }
    }
}
