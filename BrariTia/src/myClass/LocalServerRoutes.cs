/*
 * Routes requests of the local server by path and runs their handlers. HandleRoute fills in the
 * partial method that ListenAsync calls for each request: if it leaves handled null, ListenAsync
 * answers 404. RunRouteAsync reads the body, calls the handler and writes its JSON, while
 * ListenAsync logs any exception as a 500 and closes the response. SendToPosAndWaitAsync turns a
 * missing driver into a failed Pos rather than an exception.
 */
using BrariTia.Model;
using BrariTia.myClass.POS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace BrariTia.myClass
{
    /// <summary>One request as a route handler sees it: the body read as text, the request, the server.</summary>
    internal class RouteContext
    {
        public string Body { get; set; }
        public HttpListenerRequest Request { get; set; }
        public LocalServer Server { get; set; }
    }

    /// <summary>The JSON text a route answers with.</summary>
    internal class RouteResult
    {
        public RouteResult(string json) { Json = json; }
        public string Json { get; }
    }

    /// <summary>The route table of the local server: one path per handler of RouteHandlers.</summary>
    internal partial class LocalServer
    {
        /// <summary>
        /// Lookup ignores case, so "/CallerId" reaches the same handler as "/callerID".
        /// </summary>
        internal static readonly Dictionary<string, RouteHandler> Routes = new Dictionary<string, RouteHandler>(StringComparer.OrdinalIgnoreCase)
        {
            { "/callerID", RouteHandlers.HandleCallerIdRoute },
            { "/callerid-event", RouteHandlers.HandleCallerIdEventRoute },
            { "/checkOtherApp", RouteHandlers.HandleCheckOtherAppRoute },
            { "/saveorder", RouteHandlers.HandleSaveOrderRoute },
            { "/saveorder2", RouteHandlers.HandleSaveOrder2Route },
            { "/getdata", RouteHandlers.HandleGetDataRoute },
            { "/posbank", RouteHandlers.HandlePosBankRoute },
        };

        partial void HandleRoute(HttpListenerContext context, ref Task handled)
        {
            string path = context.Request.Url.AbsolutePath;
            // Drops trailing slashes so "/getdata/" matches "/getdata", while the root "/" keeps
            // its one character.
            if (path.Length > 1) path = path.TrimEnd('/');
            // The secretary panel calls from the browser (another port): answer its preflight.
            context.Response.AddHeader("Access-Control-Allow-Origin", "*");
            if (context.Request.HttpMethod == "OPTIONS")
            {
                context.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Authorization");
                context.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, OPTIONS");
                // A completed task stops ListenAsync from setting 404, so the preflight gets an
                // empty answer with the default status.
                handled = Task.CompletedTask;
            }
            else if (Routes.TryGetValue(path, out RouteHandler handler))
                handled = RunRouteAsync(handler, context);
        }

        private async Task RunRouteAsync(RouteHandler handler, HttpListenerContext http)
        {
            string body = null;
            if (http.Request.HasEntityBody)
                using (var reader = new StreamReader(http.Request.InputStream, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();
            // An exception thrown by the handler is not caught here and reaches ListenAsync, which
            // logs it and sets 500.
            RouteResult result = await handler(new RouteContext { Body = body, Request = http.Request, Server = this });
            // A null result or null Json gives an empty body of length 0.
            byte[] bytes = Encoding.UTF8.GetBytes(result?.Json ?? "");
            http.Response.ContentType = "application/json; charset=utf-8";
            // Length is the UTF-8 byte count, not the character count: Persian text takes two
            // bytes per letter.
            http.Response.ContentLength64 = bytes.Length;
            await http.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
        }

        /// <summary>Sends the amount to the terminal through its psp's driver and waits for its result.</summary>
        public async Task<Pos> SendToPosAndWaitAsync(SendInfoToPos stp, PosTerminal terminal)
        {
            AllPosInterFace driver = terminal.GetPspDriver();
            if (driver == null)
                return new Pos { orderCode = stp.orderCode, status = false, message = brarifen.GlobalString.pos_terminal_not_found };
            return await driver.SendAmountAndWaitAsync(stp, terminal);
        }
    }
}
