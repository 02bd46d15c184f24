// Stand-in for the Exceptionless client (telemetry service): what is submitted is queued
// and written to a local log file (exceptionless.log beside the program) instead of the service.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;

namespace Exceptionless
{
    public class ExceptionlessClient
    {
        public static ExceptionlessClient Default { get; } = new ExceptionlessClient();

        private readonly ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();

        public string LogPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exceptionless.log");

        public void SubmitLog(string message) => Enqueue("log", message);

        public void SubmitException(Exception exception) => Enqueue("exception", exception?.ToString());

        private void Enqueue(string type, string text)
        {
            _queue.Enqueue($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{type}] {text}");
            ProcessQueueAsync();
        }

        public Task ProcessQueueAsync()
        {
            lock (_queue)
            {
                while (_queue.TryDequeue(out string line))
                    File.AppendAllText(LogPath, line + Environment.NewLine);
            }
            return Task.CompletedTask;
        }
    }
}
