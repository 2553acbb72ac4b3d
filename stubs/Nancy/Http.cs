// Stand-in for Nancy's request, response and context types (Nancy 2 is served by no registry here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Nancy
{
    public enum HttpStatusCode
    {
        OK = 200,
        NotFound = 404,
        InternalServerError = 500,
    }

    public class Url
    {
        public string Path { get; set; }

        public string Query { get; set; }

        public string SiteBase { get; set; }

        public override string ToString()
        {
            return SiteBase + Path + Query;
        }
    }

    public class RequestHeaders
    {
        private readonly Dictionary<string, List<string>> headers = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public IEnumerable<string> this[string name]
        {
            get { return headers.TryGetValue(name, out List<string> values) ? values : Enumerable.Empty<string>(); }
        }

        internal void Add(string name, string value)
        {
            if (!headers.ContainsKey(name))
                headers[name] = new List<string>();
            headers[name].Add(value);
        }
    }

    public class Request
    {
        public string Method { get; set; }

        public Url Url { get; set; }

        public RequestHeaders Headers { get; } = new RequestHeaders();

        public dynamic Form { get; } = new DynamicDictionary();

        public dynamic Query { get; } = new DynamicDictionary();
    }

    public class Response
    {
        public Action<Stream> Contents { get; set; } = stream => { };

        public string ContentType { get; set; } = "text/html; charset=utf-8";

        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;

        public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();

        public static implicit operator Response(string contents)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(contents ?? "");
            return new Response { Contents = stream => stream.Write(bytes, 0, bytes.Length) };
        }

        public static implicit operator Response(HttpStatusCode statusCode)
        {
            return new Response { StatusCode = statusCode };
        }
    }

    public interface IResponseFormatter
    {
        Response AsJson(object model);
    }

    internal class ResponseFormatter : IResponseFormatter
    {
        public Response AsJson(object model)
        {
            Response response = JsonConvert.SerializeObject(model);
            response.ContentType = "application/json";
            return response;
        }
    }

    public class NancyContext
    {
        public Request Request { get; set; }

        public Response Response { get; set; }

        public dynamic Parameters { get; set; } = new DynamicDictionary();
    }
}
