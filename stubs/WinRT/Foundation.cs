// Stand-in for the WinRT asynchronous operations (Windows.Foundation), with their AsTask, and the .NET bridge AsStream
// that 006's FileIO calls: each operation runs its work on a task. Also their Completed handlers, results and error codes,
// and the await bridge, that 007's Xbox Live and store plug-in uses.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public enum AsyncStatus { Started, Completed, Canceled, Error }

    public delegate void AsyncActionCompletedHandler(IAsyncAction asyncInfo, AsyncStatus asyncStatus);
    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public interface IAsyncAction
    {
        Task AsTask();
        AsyncActionCompletedHandler Completed { get; set; }
        Exception ErrorCode { get; }
    }

    public interface IAsyncOperation<TResult>
    {
        Task<TResult> AsTask();
        AsyncOperationCompletedHandler<TResult> Completed { get; set; }
        Exception ErrorCode { get; }
        TResult GetResults();
    }

    // Completed runs at once when the work is already done (as WinRT does), else when it ends.
    internal sealed class AsyncAction : IAsyncAction
    {
        readonly Task m_task;
        AsyncActionCompletedHandler m_completed;
        public AsyncAction(Action work) { m_task = Task.Run(work); }
        public AsyncAction(Task task) { m_task = task; }
        public Task AsTask() { return m_task; }
        public Exception ErrorCode { get { return m_task.Exception == null ? null : m_task.Exception.InnerException; } }
        public AsyncActionCompletedHandler Completed
        {
            get { return m_completed; }
            set { m_completed = value; AsyncStatusOf.WhenDone(m_task, t => value(this, AsyncStatusOf.Task(t))); }
        }
    }

    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        readonly Task<TResult> m_task;
        AsyncOperationCompletedHandler<TResult> m_completed;
        public AsyncOperation(Func<TResult> work) { m_task = Task.Run(work); }
        public AsyncOperation(Task<TResult> task) { m_task = task; }
        public Task<TResult> AsTask() { return m_task; }
        public TResult GetResults() { return m_task.GetAwaiter().GetResult(); }
        public Exception ErrorCode { get { return m_task.Exception == null ? null : m_task.Exception.InnerException; } }
        public AsyncOperationCompletedHandler<TResult> Completed
        {
            get { return m_completed; }
            set { m_completed = value; AsyncStatusOf.WhenDone(m_task, t => value(this, AsyncStatusOf.Task(t))); }
        }
    }

    internal static class AsyncStatusOf
    {
        public static void WhenDone(Task _task, Action<Task> _handler)
        {
            if (_task.IsCompleted) _handler(_task);
            else _task.ContinueWith(_handler, TaskContinuationOptions.ExecuteSynchronously); // on the thread that ends the work
        }


        public static AsyncStatus Task(Task _task)
        {
            return _task.IsFaulted ? AsyncStatus.Error : _task.IsCanceled ? AsyncStatus.Canceled : _task.IsCompleted ? AsyncStatus.Completed : AsyncStatus.Started;
        }
    }
}

namespace System
{
    // Stand-in for the .NET bridge that lets C# await WinRT operations.
    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter GetAwaiter(this IAsyncAction source) { return source.AsTask().GetAwaiter(); }
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) { return source.AsTask().GetAwaiter(); }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStream(this IRandomAccessStream windowsRuntimeStream) { return windowsRuntimeStream.AsStreamForRandomAccess(); }
    }
}
