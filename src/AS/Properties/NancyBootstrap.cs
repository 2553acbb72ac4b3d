using Nancy;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.TinyIoc;
using AS.Utils;

namespace AS.Properties
{
    /// <summary>
    /// Nancy setup for the local HTTP server.
    /// </summary>
    public class NancyBootstrap : DefaultNancyBootstrapper
    {
        protected override void ConfigureConventions(NancyConventions nancyConventions)
        {
            base.ConfigureConventions(nancyConventions);
            // Serves files under the "public" folder at the site root, because the request path
            // prefix is empty.
            nancyConventions.StaticContentsConventions.Add(StaticContentConventionBuilder.AddDirectory("", @"public"));
        }

        protected override void ApplicationStartup(TinyIoCContainer container, IPipelines pipelines)
        {
            // Added at the start of the pipeline so OPTIONS requests get a 200 from
            // Common.WithCors before any route runs. Returning null lets every other request
            // continue.
            pipelines.BeforeRequest.AddItemToStartOfPipeline((ctx) =>
            {
                if (ctx.Request.Method.Equals("OPTIONS"))
                {
                    Response response = new Response
                    {
                        StatusCode = HttpStatusCode.OK
                    };
                    Common.WithCors(response);
                    return response;
                }

                return null;
            });
        }
    }
}
