// Stand-in for Owin / Microsoft.Owin hosting and static files (Microsoft.Owin.Hosting,
// Microsoft.Owin.FileSystems, Microsoft.Owin.StaticFiles): WebApp.Start runs the app's
// middlewares over an HttpListener, and UseFileServer serves the files of a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.StaticFiles;

namespace Owin
{
    public interface IAppBuilder
    {
        IAppBuilder Use(Func<IOwinContext, Func<Task>, Task> handler);
    }

    public static class FileServerExtensions
    {
        public static IAppBuilder UseFileServer(this IAppBuilder builder, FileServerOptions options) =>
            builder.Use((context, next) => options.Serve(context) ? Task.CompletedTask : next());
    }
}

namespace Microsoft.Owin
{
    public struct PathString
    {
        public static readonly PathString Empty = new PathString("");
        /// <summary>
        /// Any value is taken here, while Microsoft.Owin's PathString throws on a non-empty value
        /// that does not start with '/'.
        /// </summary>
        public PathString(string value) { Value = value; }
        public string Value { get; }
    }

    public interface IHeaderDictionary : IDictionary<string, string> { }

    internal class HeaderDictionary : Dictionary<string, string>, IHeaderDictionary
    {
        public HeaderDictionary() : base(StringComparer.OrdinalIgnoreCase) { }
    }

    public interface IOwinRequest { IHeaderDictionary Headers { get; } string Path { get; } }
    public interface IOwinResponse { IHeaderDictionary Headers { get; } }
    public interface IOwinContext { IOwinRequest Request { get; } IOwinResponse Response { get; } HttpListenerResponse Raw { get; } }

    internal class OwinContext : IOwinContext, IOwinRequest, IOwinResponse
    {
        private readonly HeaderDictionary _requestHeaders = new HeaderDictionary(), _responseHeaders = new HeaderDictionary();
        public OwinContext(HttpListenerContext context)
        {
            foreach (string key in context.Request.Headers) _requestHeaders[key] = context.Request.Headers[key];
            Path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            Raw = context.Response;
        }
        public IOwinRequest Request => this;
        public IOwinResponse Response => this;
        public HttpListenerResponse Raw { get; }
        public string Path { get; }
        IHeaderDictionary IOwinRequest.Headers => _requestHeaders;
        IHeaderDictionary IOwinResponse.Headers => _responseHeaders;
    }
}

namespace Microsoft.Owin.FileSystems
{
    public interface IFileSystem { string Root { get; } }

    public class PhysicalFileSystem : IFileSystem
    {
        public PhysicalFileSystem(string root) { Root = Path.GetFullPath(root); }
        public string Root { get; }
    }
}

namespace Microsoft.Owin.StaticFiles
{
    using Microsoft.Owin.FileSystems;

    public class DefaultFilesOptions { public IList<string> DefaultFileNames { get; set; } = new List<string> { "index.html" }; }
    public class StaticFileOptions { public IFileSystem FileSystem { get; set; } public bool ServeUnknownFileTypes { get; set; } }

    public class FileServerOptions
    {
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { ".html", "text/html" }, { ".htm", "text/html" }, { ".js", "application/javascript" }, { ".css", "text/css" }, { ".json", "application/json" },
            { ".png", "image/png" }, { ".jpg", "image/jpeg" }, { ".svg", "image/svg+xml" }, { ".ico", "image/x-icon" }, { ".txt", "text/plain" } };

        public bool EnableDefaultFiles { get; set; }
        public bool EnableDirectoryBrowsing { get; set; }
        public PathString RequestPath { get; set; }
        public IFileSystem FileSystem { get; set; }
        public DefaultFilesOptions DefaultFilesOptions { get; } = new DefaultFilesOptions();
        public StaticFileOptions StaticFileOptions { get; } = new StaticFileOptions();

        /// <summary>Writes the file (or default file / listing) the request names; false when there is none.</summary>
        internal bool Serve(IOwinContext context)
        {
            // This stub serves a file for any request method and sets no Content-Length, ETag or
            // Last-Modified header and handles no ranges, while Katana's static file middleware
            // serves only GET and HEAD and sets those headers.
            string path = context.Request.Path;
            string prefix = RequestPath.Value ?? "";
            // A plain prefix test, so a RequestPath of "/app" also matches "/apple";
            // Microsoft.Owin's StartsWithSegments matches only whole path segments.
            if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) return false;
            string root = FileSystem.Root;
            string full = Path.GetFullPath(Path.Combine(root, path.Substring(prefix.Length).TrimStart('/')));
            if (!full.StartsWith(root)) return false;
            if (Directory.Exists(full) && EnableDefaultFiles)
            {
                string def = DefaultFilesOptions.DefaultFileNames.Select(n => Path.Combine(full, n)).FirstOrDefault(File.Exists);
                if (def != null) full = def;
            }
            var response = context.Raw;
            foreach (var header in context.Response.Headers) response.Headers[header.Key] = header.Value;
            byte[] body;
            if (File.Exists(full))
            {
                // Only these ten extensions have a type in this stub; Katana's content type
                // provider maps many more, so other files are served here only with
                // ServeUnknownFileTypes.
                if (!Types.TryGetValue(Path.GetExtension(full), out string type))
                {
                    if (!StaticFileOptions.ServeUnknownFileTypes) return false;
                    type = "application/octet-stream";
                }
                response.ContentType = type;
                body = File.ReadAllBytes(full);
            }
            else if (Directory.Exists(full) && EnableDirectoryBrowsing)
            {
                response.ContentType = "text/html";
                body = System.Text.Encoding.UTF8.GetBytes(string.Join("<br>", Directory.GetFileSystemEntries(full)
                    .Select(e => $"<a href=\"{path.TrimEnd('/')}/{Path.GetFileName(e)}\">{WebUtility.HtmlEncode(Path.GetFileName(e))}</a>")));
            }
            else return false;
            response.OutputStream.Write(body, 0, body.Length);
            return true;
        }
    }
}

namespace Microsoft.Owin.Hosting
{
    using IAppBuilder = global::Owin.IAppBuilder;

    public static class WebApp
    {
        public static IDisposable Start(string url, Action<IAppBuilder> startup)
        {
            var app = new App();
            startup(app);
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext raw;
                    try { raw = await listener.GetContextAsync(); } catch { return; }
                    _ = Task.Run(async () =>
                    {
                        try { await app.Run(new OwinContext(raw), 0); }
                        catch { raw.Response.StatusCode = 500; }
                        finally { raw.Response.Close(); }
                    });
                }
            });
            return listener;
        }

        private class App : IAppBuilder
        {
            private readonly List<Func<IOwinContext, Func<Task>, Task>> _middlewares = new List<Func<IOwinContext, Func<Task>, Task>>();
            public IAppBuilder Use(Func<IOwinContext, Func<Task>, Task> handler) { _middlewares.Add(handler); return this; }

            public Task Run(IOwinContext context, int index)
            {
                if (index == _middlewares.Count) { context.Raw.StatusCode = 404; return Task.CompletedTask; }
                return _middlewares[index](context, () => Run(context, index + 1));
            }
        }
    }
}
