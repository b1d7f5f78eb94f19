/*
 * Runs a caller-supplied function repeatedly under a RetryPolicy until a predicate accepts its
 * result, waiting WaitTime milliseconds between attempts and rethrowing once the attempt limit is
 * reached. A rejected result is turned into a RetryOverException, so rejected values and
 * exceptions thrown by the function follow one catch-and-retry path. The async variants only move
 * the blocking loop onto a thread-pool thread. ExecuteCanCancel also lets a second predicate stop
 * retrying early.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace BRIVIRIO.IO
{
    public class RetryExecuter
    {
        /// <summary>
        /// Set once by the constructor; a null policy fails only when an Execute method first reads
        /// RetryCount.
        /// </summary>
        private RetryPolicy Policy { get; set; }

        public RetryExecuter(RetryPolicy policy)
        {
            this.Policy = policy;
        }

        /// <summary>
        /// Makes RetryCount + 1 attempts in all; with RetryCount 2 it tries at i = 0, 1 and 2, and
        /// a failure at i = 2 is rethrown. errorAction, when given, sees each rejected result
        /// before it becomes an exception.
        /// </summary>
        public T Execute<T>(Func<T> function, Predicate<T> predicate, Action<T> errorAction, Func<T> compleateAction = null)
        {
            for (int i = 0; i <= this.Policy.RetryCount; i++) //リトライ上限まで
            {
                try
                {

                    //IO処理の実行
                    T result = function();

                    //戻り値判定
                    if (predicate(result))
                    {
                        //正常値を返す
                        return result;
                    }
                    else
                    {
                        //エラー
                        if (errorAction != null) errorAction(result);
                        // Thrown only to reach the catch below, so rejected results count against
                        // the limit just like exceptions from function, predicate or errorAction.
                        throw new RetryOverException(result);
                    }
                }
                catch (System.Exception ex)
                {
                    //リトライ上限までいったら例外派生を返す
                    if (this.Policy.RetryCount <= i)
                    {
                        // A bare throw keeps the stack trace; the caller gets either the
                        // RetryOverException holding the last result or whatever the final attempt
                        // threw.
                        throw;
                    }

                    // Blocks the calling thread; no wait follows the final attempt because it has
                    // already rethrown.
                    System.Threading.Thread.Sleep(this.Policy.WaitTime);
                }
            }

            // Every iteration ends in a return or a throw, so this point is reached only when
            // RetryCount is negative and no attempt runs.
            if (compleateAction == null)
            {
                return default(T);
            }

            return compleateAction();
        }


        /// <summary>
        /// 非同期版の実行対象メソッドにリトライポリシーを適用させる
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="function"></param>
        /// <param name="predicate"></param>
        /// <param name="errorAction"></param>
        /// <param name="compleateAction"></param>
        /// <returns></returns>
        public async Task<T> ExecuteAsync<T>(Func<T> function, Predicate<T> predicate, Action<T> errorAction, Func<T> compleateAction = null)
        {
            // Task.Run moves the blocking retries and sleeps off the caller's thread; exceptions
            // from Execute surface when the task is awaited.
            return await Task.Run(() => Execute(function, predicate, errorAction, compleateAction));

        }

        /// <summary>
        /// 実行対象メソッドにリトライポリシーを適用させる
        /// </summary>
        public T Execute<T>(Func<T> function, Predicate<T> predicate, Func<T> compleateAction = null)
        {
            for (int i = 0; i <= this.Policy.RetryCount; i++) //リトライ上限まで
            {
                try
                {
                    //IO処理の実行
                    T result = function();

                    //戻り値判定
                    if (predicate(result))
                    {
                        //正常値を返す
                        return result;
                    }
                    else
                    {
                        //エラー
                        throw new RetryOverException(result);
                    }
                }
                catch (System.Exception ex)
                {
                    //リトライ上限までいったら例外派生を返す
                    if (this.Policy.RetryCount <= i)
                    {
                        throw;
                    }

                    System.Threading.Thread.Sleep(this.Policy.WaitTime);
                }

                // Reached only after a failed, non-final attempt and its wait, so with RetryCount
                // 2 it logs RetryCount:1 and RetryCount:2 before the third try.
                Trace.WriteLine("RetryCount:" + (i + 1).ToString());
            }

            if (compleateAction == null)
            {
                return default(T);
            }

            return compleateAction();
        }

        public async Task<T> ExecuteAsync<T>(Func<T> function, Predicate<T> predicate, Func<T> compleateAction = null)
        {
            return await Task.Run(() => Execute(function, predicate, compleateAction));

        }


        public T ExecuteCanCancel<T>(Func<T> function, Predicate<T> predicate, Predicate<T> GoOrNoGoPredicate, Func<T> compleateAction = null)
        {
            bool cancelFlag = false;

            for (int i = 0; i <= this.Policy.RetryCount; i++) //リトライ上限まで
            {
                try
                {
                    //IO処理の実行
                    T result = function();

                    //戻り値判定
                    if (predicate(result))
                    {
                        //正常値を返す
                        return result;
                    }
                    else
                    {
                        cancelFlag = GoOrNoGoPredicate(result);
                        //エラー
                        throw new RetryOverException(result);
                    }
                }
                catch (System.Exception ex)
                {
                    //リトライ上限までいったら例外派生を返す
                    if (this.Policy.RetryCount <= i)
                    {
                        throw;
                    }

                    // cancelFlag keeps the value from the last rejected result, so an exception
                    // thrown by function on the first attempt, while the flag is still false, is
                    // rethrown at once without waiting.
                    if (cancelFlag == false)
                    {
                        throw;
                    }

                    System.Threading.Thread.Sleep(this.Policy.WaitTime);
                }
            }

            if (compleateAction == null)
            {
                return default(T);
            }

            return compleateAction();
        }

    }

    /// <summary>
    /// Holds the retry limit and the wait in milliseconds; neither is checked, and both are fixed
    /// after construction.
    /// </summary>
    public class RetryPolicy
    {
        /// <summary>
        /// リトライ上限
        /// </summary>
        public int RetryCount { get; private set; }

        /// <summary>
        /// リトライ時待機時間
        /// </summary>
        public int WaitTime { get; private set; }

        public RetryPolicy(int retryCount, int waitTime)
        {
            this.RetryCount = retryCount;
            this.WaitTime = waitTime;
        }

    }

    /// <summary>
    /// Carries the rejected result as object so callers can inspect it after retries run out; no
    /// message is passed to the base Exception.
    /// </summary>
    public class RetryOverException : Exception
    {
        public object Result { get; private set; }

        public RetryOverException(object result)
        {
            this.Result = result;
        }



    }


}
