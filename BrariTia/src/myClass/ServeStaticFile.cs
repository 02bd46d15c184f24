/*
 * Runs a self-hosted OWIN web server that serves the files under Program.savedNuxtServer on the
 * configured local port and adds no-cache headers to every response. The server handle is a static
 * field, so all instances share one server. Start does nothing more while the handle is set, and
 * Stop disposes and clears it so a later Start builds a new one. Start logs and returns false when
 * the folder is missing or the server fails to start. A missing folder also sets
 * is_run_owin_server to false.
 */
using System;
using System.IO;
using Microsoft.Owin.FileSystems;
using Microsoft.Owin.Hosting;
using Microsoft.Owin.StaticFiles;
using Owin;

namespace BrariTia.myClass
{
    class ServeStaticFile
    {
        /// <summary>
        /// Null means no server is running; Start and Stop use this field as the running flag.
        /// </summary>
        public static IDisposable webapp;

        // تاریخ شروع سرور
        private static readonly DateTime StartupDate = DateTime.UtcNow;

        public ServeStaticFile()
        {
        }

        private string GetBaseAddress()
        {
            string port = Program.RnadSetting.local_server_offline_port;

            if (string.IsNullOrEmpty(port))
                port = "60019"; // پورت پیش‌فرض

            // شماره پورت همیشه به عنوان رشته است
            return "http://+:" + port + "/";
        }

        public bool Start()
        {
            if (!Directory.Exists(Program.savedNuxtServer))
            {
                Helper.saveLog($"OWIN Server: savedNuxtServer directory not found: {Program.savedNuxtServer}", TypeExceptionless.WARNING);
                Program.RnadSetting.is_run_owin_server = false;
                return false;
            }

            if (webapp == null)
            {
                FileServerOptions fileSystemOptions = ConfigureFileSystem(Program.savedNuxtServer);

                try
                {
                    webapp = WebApp.Start(GetBaseAddress(), builder =>
                    {
                        // Cache-disabling middleware
                        builder.Use(async (context, next) =>
                        {
                            context.Response.Headers["Cache-Control"] = "no-cache, no-store, must-revalidate";
                            context.Response.Headers["Pragma"] = "no-cache";
                            context.Response.Headers["Expires"] = "0";
                            context.Response.Headers["ETag"] = Guid.NewGuid().ToString();

                            // The same headers are also written onto the request before the next
                            // middleware runs.
                            context.Request.Headers["Cache-Control"] = "no-cache, no-store, must-revalidate";
                            context.Request.Headers["Pragma"] = "no-cache";
                            context.Request.Headers["Expires"] = "0";
                            context.Request.Headers["ETag"] = Guid.NewGuid().ToString();

                            await next.Invoke();
                        });

                        // Serve static files
                        builder.UseFileServer(fileSystemOptions);
                    });

                    return true;
                }
                catch (Exception ex)
                {
                    Helper.saveLog($"OWIN Server Start failed on {GetBaseAddress()}", TypeExceptionless.EXCEPTION, ex);
                    // webapp is assigned only when WebApp.Start returns, so after a throw it is
                    // still null and a later Start tries again.
                    Stop();
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public void Stop()
        {
            try
            {
                if (webapp != null)
                {
                    webapp.Dispose();
                    // Cleared after disposing so that Start creates a new server instead of
                    // reporting the old one as running.
                    webapp = null;
                }
            }
            catch (Exception ex)
            {
                Helper.saveLog($"OWIN Server Stop error", TypeExceptionless.EXCEPTION, ex);
            }
        }

        private FileServerOptions ConfigureFileSystem(string path)
        {
            PhysicalFileSystem phyFileSystem = new PhysicalFileSystem(path);
            // Serves the folder at the site root, with index.html as the default document,
            // directory listings enabled and files of any extension served.
            FileServerOptions fileSystemOptions = new FileServerOptions
            {
                EnableDefaultFiles = true,
                RequestPath = Microsoft.Owin.PathString.Empty,
                EnableDirectoryBrowsing = true,
                FileSystem = phyFileSystem,
                DefaultFilesOptions =
                {
                    DefaultFileNames = new[]
                    {
                        @"index.html"
                    }
                },
                StaticFileOptions =
                {
                    FileSystem = phyFileSystem,
                    ServeUnknownFileTypes = true
                }
            };

            return fileSystemOptions;
        }
    }
}
