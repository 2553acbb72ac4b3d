// Stand-in for Nancy.Hosting.Self (served by no registry here): hands each request of System.Net.HttpListener to the bootstrapper.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Nancy.Hosting.Self
{
    public class NancyHost
    {
        private readonly DefaultNancyBootstrapper bootstrapper;
        private readonly HttpListener listener = new HttpListener();

        public NancyHost(DefaultNancyBootstrapper bootstrapper, params Uri[] baseUris)
        {
            this.bootstrapper = bootstrapper;
            foreach (var uri in baseUris)
                listener.Prefixes.Add(uri.ToString().TrimEnd('/') + "/");
        }

        public void Start()
        {
            listener.Start();
            bootstrapper.Initialise();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Process(context));
            }
        }

        private void Process(HttpListenerContext httpContext)
        {
            var output = httpContext.Response;
            try
            {
                var context = new NancyContext { Request = ToRequest(httpContext.Request) };
                Response response = bootstrapper.Handle(context);
                var body = new MemoryStream();
                response.Contents(body);
                output.StatusCode = (int)response.StatusCode;
                output.ContentType = response.ContentType;
                foreach (var header in response.Headers)
                    output.Headers[header.Key] = header.Value;
                byte[] bytes = body.ToArray();
                output.ContentLength64 = bytes.Length;
                output.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { output.StatusCode = (int)HttpStatusCode.InternalServerError; } catch (Exception) { }
            }
            finally
            {
                try { output.Close(); } catch (Exception) { }
            }
        }

        private static Request ToRequest(HttpListenerRequest input)
        {
            var request = new Request
            {
                Method = input.HttpMethod,
                Url = new Url
                {
                    SiteBase = input.Url.GetLeftPart(UriPartial.Authority),
                    Path = Uri.UnescapeDataString(input.Url.AbsolutePath),
                    Query = input.Url.Query,
                },
            };
            foreach (string name in input.Headers.AllKeys)
                foreach (string value in input.Headers.GetValues(name))
                    request.Headers.Add(name, value);
            ParseUrlEncoded(input.Url.Query.TrimStart('?'), request.Query);

            if (!input.HasEntityBody)
                return request;
            string body;
            using (var reader = new StreamReader(input.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string contentType = input.ContentType ?? "";
            if (contentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                ParseUrlEncoded(body, request.Form);
            else if (contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                ParseMultipart(body, contentType, request.Form);
            return request;
        }

        private static void ParseUrlEncoded(string text, DynamicDictionary values)
        {
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                values[Decode(parts[0])] = parts.Length > 1 ? Decode(parts[1]) : "";
            }
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        /// <summary>The text fields of a multipart/form-data body; file parts are not read.</summary>
        private static void ParseMultipart(string body, string contentType, DynamicDictionary values)
        {
            string boundary = contentType.Split(';').Select(p => p.Trim())
                .Where(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                .Select(p => p.Substring("boundary=".Length).Trim('"')).FirstOrDefault();
            if (boundary == null)
                return;
            foreach (string part in body.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0)
                    continue;
                string head = part.Substring(0, split);
                if (head.Contains("filename="))
                    continue;
                int nameAt = head.IndexOf("name=\"", StringComparison.Ordinal);
                if (nameAt < 0)
                    continue;
                nameAt += "name=\"".Length;
                string name = head.Substring(nameAt, head.IndexOf('"', nameAt) - nameAt);
                string value = part.Substring(split + 4);
                values[name] = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
            }
        }
    }
}
