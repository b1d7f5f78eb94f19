/*
 * Checks only whether Path.GetFullPath accepts a path string; nothing is opened or created, so
 * existence and permissions are not checked.
 */
using System;
using System.IO;

namespace GeneralPurpose
{
    static class FileControl
    {
        /// <summary>
        /// 指定したファイルパスにファイルが出力可能かを判定する
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public static bool CanWriteFilePath(string pathName)
        {
            try
            {
                System.IO.Path.GetFullPath(pathName);
            }
            catch (System.Exception ex)
            {
                // A null path raises ArgumentNullException, a subclass of ArgumentException, so it
                // also returns false.
                if (ex is ArgumentException)
                {
                    return false;
                }
                else if (ex is System.Security.SecurityException)
                {
                    return false;
                }
                else if (ex is NotSupportedException)
                {
                    return false;
                }
                else if (ex is PathTooLongException)
                {
                    return false;
                }
                else
                {
                    // Any other exception type is rethrown with its stack trace intact.
                    throw;
                }
            }

            return true;

        }
    }
}
