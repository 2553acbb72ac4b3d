// Stand-in for Nancy's bootstrapper, conventions and request engine (Nancy 2 is served by no registry here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.TinyIoc;

namespace Nancy.TinyIoc
{
    public class TinyIoCContainer
    {
    }
}

namespace Nancy.Bootstrapper
{
    public interface IPipelines
    {
        BeforePipeline BeforeRequest { get; }
    }

    internal class Pipelines : IPipelines
    {
        public BeforePipeline BeforeRequest { get; } = new BeforePipeline();
    }
}

namespace Nancy.Conventions
{
    public class NancyConventions
    {
        public IList<Func<NancyContext, string, Response>> StaticContentsConventions { get; } = new List<Func<NancyContext, string, Response>>();
    }

    public static class StaticContentConventionBuilder
    {
        private static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".png", "image/png" }, { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".gif", "image/gif" },
            { ".svg", "image/svg+xml" }, { ".ico", "image/x-icon" }, { ".html", "text/html" }, { ".css", "text/css" },
            { ".js", "application/javascript" }, { ".json", "application/json" }, { ".pdf", "application/pdf" },
        };

        /// <summary>
        /// Serves the files under contentPath (beside the program) for request paths that start with requestedPath.
        /// </summary>
        public static Func<NancyContext, string, Response> AddDirectory(string requestedPath, string contentPath)
        {
            string prefix = "/" + requestedPath.Trim('/');
            return (ctx, rootPath) =>
            {
                string path = ctx.Request.Url.Path;
                if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    return null;
                string directory = Path.GetFullPath(Path.Combine(rootPath, contentPath));
                string file = Path.GetFullPath(Path.Combine(directory, path.Substring(prefix.Length).TrimStart('/')));
                if (!file.StartsWith(directory + Path.DirectorySeparatorChar) || !File.Exists(file))
                    return null;
                MimeTypes.TryGetValue(Path.GetExtension(file), out string contentType);
                return new Response
                {
                    ContentType = contentType ?? "application/octet-stream",
                    Contents = stream =>
                    {
                        using (var input = File.OpenRead(file))
                            input.CopyTo(stream);
                    }
                };
            };
        }
    }
}

namespace Nancy
{
    public class DefaultNancyBootstrapper
    {
        private readonly NancyConventions conventions = new NancyConventions();
        private readonly Pipelines pipelines = new Pipelines();
        private readonly Dictionary<string, Type> routes = new Dictionary<string, Type>();

        protected virtual void ConfigureConventions(NancyConventions nancyConventions)
        {
        }

        protected virtual void ApplicationStartup(TinyIoCContainer container, IPipelines pipelines)
        {
        }

        /// <summary>
        /// Applies the conventions and the start-up pipelines and finds the routes of every NancyModule in the loaded assemblies.
        /// </summary>
        internal void Initialise()
        {
            ConfigureConventions(conventions);
            ApplicationStartup(new TinyIoCContainer(), pipelines);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(t => t.IsSubclassOf(typeof(NancyModule)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                {
                    var module = (NancyModule)Activator.CreateInstance(type);
                    foreach (var route in module.Routes)
                        routes[RouteKey(route.Method, route.Path)] = type;
                }
            }
        }

        private static string RouteKey(string method, string path)
        {
            return method.ToUpperInvariant() + " " + path.TrimEnd('/').ToLowerInvariant();
        }

        internal Response Handle(NancyContext context)
        {
            Response response = pipelines.BeforeRequest.Invoke(context);
            if (response == null)
            {
                string rootPath = AppDomain.CurrentDomain.BaseDirectory;
                foreach (var convention in conventions.StaticContentsConventions)
                {
                    response = convention(context, rootPath);
                    if (response != null)
                        break;
                }
            }
            return response ?? InvokeRoute(context);
        }

        private Response InvokeRoute(NancyContext context)
        {
            string key = RouteKey(context.Request.Method, context.Request.Url.Path);
            if (!routes.TryGetValue(key, out Type type))
                return new Response { StatusCode = HttpStatusCode.NotFound, Contents = ((Response)"404 Not Found").Contents };

            NancyModule module;
            try { module = (NancyModule)Activator.CreateInstance(type); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            module.Context = context;
            Route route = module.Routes.Last(r => RouteKey(r.Method, r.Path) == key);
            try
            {
                context.Response = module.Before.Invoke(context) ?? ToResponse(route.Action(context.Parameters));
                module.After.Invoke(context);
                return context.Response;
            }
            catch (Exception e)
            {
                return module.OnError.Invoke(context, e) ?? new Response { StatusCode = HttpStatusCode.InternalServerError };
            }
        }

        private static Response ToResponse(object result)
        {
            if (result is Response response)
                return response;
            if (result is HttpStatusCode statusCode)
                return statusCode;
            if (result is string text)
                return text;
            return new ResponseFormatter().AsJson(result);
        }
    }
}
