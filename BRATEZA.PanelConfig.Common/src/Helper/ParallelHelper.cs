using System;
using System.Threading;
using System.Threading.Tasks;

namespace BRATEZA.PanelConfig.Common.Helper
{
    /// <summary>Helper to run a parallel Thread.</summary>
    /// <remarks>
    /// Runs a Thread and exposes its result as a Task.
    /// </remarks>
    public static class ParallelHelper
    {
        /// <remarks>
        /// Execute this asynchronously.
        /// </remarks>
        private static Thread CreateThread<T>(Func<T> action, TaskCompletionSource<T> taskCompletionSource)
        {
            // Exceptions from the function fault the task instead of escaping the thread, where
            // they would terminate the process.
            return new Thread(() =>
            {
                try
                {
                    taskCompletionSource.SetResult(action());
                }
                catch (Exception ex)
                {
                    taskCompletionSource.SetException(ex);
                }
            });
        }

        /// <summary>
        /// Runs a thread and returns the task.
        /// </summary>
        /// <typeparam name="T">The type returned by the function.</typeparam>
        /// <param name="action">The function to evaluate asynchronously.</param>
        /// <param name="apartmentState">The COM threading model for the task.</param>
        /// <returns>A task object that represents the function call.</returns>
        public static Task<T> RunThread<T>(Func<T> action, ApartmentState apartmentState)
        {
            var taskCompletionSource = new TaskCompletionSource<T>();

            var t = CreateThread(action, taskCompletionSource);

            // The apartment state must be set before Start, because changing it afterwards throws.
            t.SetApartmentState(apartmentState);
            t.Start();

            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Runs a thread and returns the task.
        /// </summary>
        /// <typeparam name="T">The type returned by the function.</typeparam>
        /// <param name="action">The function to evaluate asynchronously.</param>
        /// <returns>A task object that represents the function call.</returns>

        public static Task<T> RunThread<T>(Func<T> action)
        {
            var taskCompletionSource = new TaskCompletionSource<T>();

            // The thread gets the default apartment state, so use the other overload when the work
            // needs STA, for example COM or clipboard work.
            CreateThread(action, taskCompletionSource).Start();

            return taskCompletionSource.Task;
        }
    }
}
