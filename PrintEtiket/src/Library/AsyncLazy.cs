using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PrintEtiket.Library
{
    /// <summary>
    /// A value made once by an async factory; awaiting it waits for that one run.
    /// </summary>
    public class AsyncLazy<T> : Lazy<Task<T>>
    {
        public AsyncLazy(Func<Task<T>> taskFactory) : base(() => Task.Run(taskFactory))
        {
        }

        public TaskAwaiter<T> GetAwaiter() => Value.GetAwaiter();
    }
}
