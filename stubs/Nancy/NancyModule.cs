// Stand-in for Nancy's NancyModule and its pipelines (Nancy 2 is served by no registry here).
using System;
using System.Collections.Generic;

namespace Nancy
{
    public class BeforePipeline
    {
        private readonly List<Func<NancyContext, Response>> items = new List<Func<NancyContext, Response>>();

        public static BeforePipeline operator +(BeforePipeline pipeline, Func<NancyContext, Response> item)
        {
            pipeline.items.Add(item);
            return pipeline;
        }

        public void AddItemToStartOfPipeline(Func<NancyContext, Response> item)
        {
            items.Insert(0, item);
        }

        /// <summary>The first response an item gives, or null to go on.</summary>
        internal Response Invoke(NancyContext context)
        {
            foreach (var item in items)
            {
                Response response = item(context);
                if (response != null)
                    return response;
            }
            return null;
        }
    }

    public class AfterPipeline
    {
        private readonly List<Action<NancyContext>> items = new List<Action<NancyContext>>();

        public static AfterPipeline operator +(AfterPipeline pipeline, Action<NancyContext> item)
        {
            pipeline.items.Add(item);
            return pipeline;
        }

        internal void Invoke(NancyContext context)
        {
            foreach (var item in items)
                item(context);
        }
    }

    public class ErrorPipeline
    {
        private readonly List<Func<NancyContext, Exception, Response>> items = new List<Func<NancyContext, Exception, Response>>();

        public static ErrorPipeline operator +(ErrorPipeline pipeline, Func<NancyContext, Exception, Response> item)
        {
            pipeline.items.Add(item);
            return pipeline;
        }

        internal Response Invoke(NancyContext context, Exception exception)
        {
            foreach (var item in items)
            {
                Response response = item(context, exception);
                if (response != null)
                    return response;
            }
            return null;
        }
    }

    internal class Route
    {
        public string Method;
        public string Path;
        public Func<dynamic, object> Action;
    }

    public abstract class NancyModule
    {
        internal readonly List<Route> Routes = new List<Route>();

        protected NancyModule(string modulePath)
        {
            ModulePath = modulePath;
        }

        public string ModulePath { get; }

        public NancyContext Context { get; set; }

        public Request Request => Context.Request;

        public IResponseFormatter Response { get; } = new ResponseFormatter();

        public BeforePipeline Before { get; set; } = new BeforePipeline();

        public AfterPipeline After { get; set; } = new AfterPipeline();

        public ErrorPipeline OnError { get; set; } = new ErrorPipeline();

        public void Get(string path, Func<dynamic, object> action)
        {
            AddRoute("GET", path, action);
        }

        public void Get<T>(string path, Func<dynamic, T> action)
        {
            AddRoute("GET", path, parameters => action(parameters));
        }

        public void Post(string path, Func<dynamic, object> action)
        {
            AddRoute("POST", path, action);
        }

        public void Post<T>(string path, Func<dynamic, T> action)
        {
            AddRoute("POST", path, parameters => action(parameters));
        }

        private void AddRoute(string method, string path, Func<dynamic, object> action)
        {
            Routes.Add(new Route { Method = method, Path = ModulePath + path, Action = action });
        }
    }
}
