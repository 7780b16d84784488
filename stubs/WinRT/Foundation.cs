// Stand-in for the WinRT asynchronous operations (Windows.Foundation), with their AsTask, and the .NET bridge AsStream
// that 006's FileIO calls: each operation runs its work on a task.
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public interface IAsyncAction
    {
        Task AsTask();
    }

    public interface IAsyncOperation<TResult>
    {
        Task<TResult> AsTask();
    }

    internal sealed class AsyncAction : IAsyncAction
    {
        readonly Task m_task;
        public AsyncAction(Action work) { m_task = Task.Run(work); }
        public Task AsTask() { return m_task; }
    }

    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        readonly Task<TResult> m_task;
        public AsyncOperation(Func<TResult> work) { m_task = Task.Run(work); }
        public Task<TResult> AsTask() { return m_task; }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStream(this IRandomAccessStream windowsRuntimeStream) { return windowsRuntimeStream.AsStreamForRandomAccess(); }
    }
}
