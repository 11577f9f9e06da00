using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.DriverCommon.Interfaces
{
    /// <summary>
    /// Implements the Begin/End asynchronous pattern (<see cref="IAsyncResult"/>) on top of tasks.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Starts running a method off the caller's thread.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Called with the result once the method has finished, if not null.</param>
        /// <param name="state">The state object of the result.</param>
        /// <returns>The <see cref="IAsyncResult"/> to pass to <see cref="EndMethod(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            // The action is wrapped as a function returning null so that every overload shares one
            // path. The result is a Task<object>, and the non-generic EndMethod accepts it as a
            // plain Task.
            return BeginMethod<object>(() => { method(); return null; }, callback, state);
        }

        /// <summary>
        /// Starts running a method with one argument off the caller's thread.
        /// </summary>
        /// <typeparam name="T">Type of the argument.</typeparam>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument to pass to the method.</param>
        /// <param name="callback">Called with the result once the method has finished, if not null.</param>
        /// <param name="state">The state object of the result.</param>
        /// <returns>The <see cref="IAsyncResult"/> to pass to <see cref="EndMethod(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            // The argument is captured when BeginMethod is called, not when the method runs.
            // Because method returns void, this call binds to the Action overload.
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Starts running a method that returns a value off the caller's thread.
        /// </summary>
        /// <typeparam name="TResult">Type of the returned value.</typeparam>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Called with the result once the method has finished, if not null.</param>
        /// <param name="state">The state object of the result.</param>
        /// <returns>The <see cref="IAsyncResult"/> to pass to <see cref="EndMethod{TResult}(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            // The state object is handed to StartNew so that the returned task reports it as
            // IAsyncResult.AsyncState. TaskScheduler.Default is named explicitly so that the work
            // never runs on whatever scheduler happens to be current for the caller.
            Task<TResult> task = Task.Factory.StartNew(_ => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            if (callback != null)
            {
                // ContinueWith without options runs after success, fault or cancellation alike,
                // and passes the same task that is returned below. If the method finishes quickly,
                // the callback may run before the caller has received the IAsyncResult. An
                // exception thrown by the callback is not seen by EndMethod.
                task.ContinueWith(finished => callback(finished), TaskScheduler.Default);
            }

            // The task itself is the IAsyncResult, so callers can also wait on its AsyncWaitHandle
            // or check IsCompleted.
            return task;
        }

        /// <summary>
        /// Starts running a method with one argument that returns a value off the caller's thread.
        /// </summary>
        /// <typeparam name="T">Type of the argument.</typeparam>
        /// <typeparam name="TResult">Type of the returned value.</typeparam>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument to pass to the method.</param>
        /// <param name="callback">Called with the result once the method has finished, if not null.</param>
        /// <param name="state">The state object of the result.</param>
        /// <returns>The <see cref="IAsyncResult"/> to pass to <see cref="EndMethod{TResult}(IAsyncResult)"/>.</returns>
        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T argument, AsyncCallback callback, object state)
        {
            // The argument is captured at call time, and the call binds to the Func<TResult>
            // overload, so the returned value reaches EndMethod<TResult>.
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Waits for a method started by BeginMethod to finish.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginMethod.</param>
        /// <exception cref="Exception">The exception that the method threw, if any.</exception>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits for a method started by BeginMethod to finish and returns its value.
        /// </summary>
        /// <typeparam name="TResult">Type of the returned value.</typeparam>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginMethod.</param>
        /// <returns>The value that the method returned.</returns>
        /// <exception cref="Exception">The exception that the method threw, if any.</exception>
        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            // GetResult rethrows the method's own exception rather than an AggregateException. The
            // cast requires the IAsyncResult from BeginMethod with a matching TResult; any other
            // object or result type throws InvalidCastException.
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }
    }
}
