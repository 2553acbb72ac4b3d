/*
 * Base class for Nancy modules that mounts every route under "/api" and registers request hooks,
 * which share state through ctx.Parameters. Before stores a request ID and start time there and
 * logs the merged request parameters. After adds CORS, buffers the response body and logs the
 * whole exchange. OnError turns exceptions into a JSON error result. Subclasses use the helpers to
 * read the current user from the Authorization header and build result strings.
 */
using AS.Exceptions;
using AS.Model;
using AS.Service;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using Nancy;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AS.Http
{
    public abstract class BaseApi : NancyModule
    {
        public BaseApi(string basePath) : base("/api" + basePath)
        {
            Before += OnRequestBefore;
            After += OnRequestAfter;
            OnError += OnRequestError;
        }

        /// <summary>
        /// Only BizException carries its own code; any other exception falls back to the fixed code
        /// below.
        /// </summary>
        private Response OnRequestError(NancyContext ctx, Exception ex)
        {
            int code = -10086;
            if (ex is BizException)
                code = (ex as BizException).Code;

            string result = Utils.Result.Error(code, ex.Message);

            Response resp = Response.AsJson(result).WithCors();
            resp.ContentType = "application/json";
            // Writes the result text as it is, rather than letting AsJson serialize the string a
            // second time.
            resp.Contents = stream =>
            {
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(result);
                    writer.Flush();
                }
            };
            return resp;
        }

        private Response OnRequestBefore(NancyContext ctx)
        {
            Dictionary<string, string> requestParams = new Dictionary<string, string>();
            var reqId = Guid.NewGuid().ToString();
            // The ID goes into ctx.Parameters as well, so OnRequestAfter can log the same ID.
            requestParams["request_id"] = ctx.Parameters["request_id"] = reqId;
            ctx.Parameters["start_at"] = HttpLog.GetCurTime();

            // The merge runs after request_id is set, and merging skips existing keys, so a
            // client-sent "request_id" cannot replace the generated one.
            mergeParams(requestParams, ctx);

            HttpLog.Log($"{ctx.Request.Method} {ctx.Request.Url}\n{MaskParams(requestParams)}\n");
            // Returning null lets Nancy go on to the route handler.
            return null;
        }

        private void OnRequestAfter(NancyContext ctx)
        {
            ctx.Response.WithCors();
            MemoryStream ms = new MemoryStream();
            // Renders the body into a buffer for logging; MemoryStream.ToArray still works after a
            // StreamWriter closes the stream.
            ctx.Response.Contents(ms);
            var requestParams = new Dictionary<string, string>();
            mergeParams(requestParams, ctx);

            HttpLog.Log($"接口调用完成 {ctx.Request.Method} {ctx.Request.Url}\n请求ID: {ctx.Parameters["request_id"]}\n" +
                $"开始时间: {ctx.Parameters["start_at"]}\n" +
                $"结束时间: {HttpLog.GetCurTime()}\n" +
                $"请求参数: {MaskParams(requestParams)}\n" +
                $"返回结果: {Encoding.UTF8.GetString(ms.ToArray())}\n");
        }

        private static string MaskParams(Dictionary<string, string> requestParams)
        {
            // Matches any key that contains "pass" in any case, so "userPassword" is logged as
            // "******".
            var masked = requestParams.ToDictionary(p => p.Key, p =>
                p.Key.IndexOf("pass", StringComparison.OrdinalIgnoreCase) >= 0 ? "******" : p.Value);
            return JsonConvert.SerializeObject(masked);
        }

        protected Dictionary<string, string> mergeParams(Dictionary<string, string> requestParams, NancyContext ctx)
        {
            DynamicDictionary formData = ctx.Request.Form;
            DynamicDictionary queryData = ctx.Request.Query;

            //合并json和queryString的数据
            foreach (var key in formData)
            {
                // Existing keys win, and form data is read before the query, so if both send "id"
                // the form value is kept.
                if (!requestParams.ContainsKey(key))
                    requestParams[key] = formData[key];
            }
            foreach (var key in queryData)
            {
                if (!requestParams.ContainsKey(key))
                    requestParams[key] = queryData[key];
            }

            return requestParams;
        }

        protected User GetCurrentUser()
        {
            var tokens = Request.Headers["Authorization"];

            // With no header this throws -1000, which OnRequestError returns as an error response.
            if (tokens.Count() == 0)
            {
                throw new BizException(-1000, "未授权，请检查Authorization字段是否添加");
            }

            var token = tokens.First();

            // The service is resolved from the app-wide provider on each call.
            var userService = App.ServiceProvider.GetService<IUserService>();
            return userService.GetUserByToken(token);
        }

        protected string Success(object data = null, string msg = "操作成功")
        {
            return Result.Success(data, msg);
        }

        protected string Failure(int code, string msg = "")
        {
            return Result.Failure(code, msg, null);
        }

        protected string Failure(int code, string msg = "", object data = null)
        {
            return Result.Failure(code, msg, data);
        }

        protected string Error(int code, string msg = "")
        {
            return Result.Error(code, msg);
        }
    }
}
