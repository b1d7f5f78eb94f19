/*
 * Checks whether a string can serve as a file or folder name by asking System.IO.Path.GetFullPath
 * to resolve it, turning its failure exceptions into false. Both methods run the same logic, and
 * neither checks that the path exists.
 */
using System;

namespace BRIVIRIO.IO {

    //----------------------------------------------------------------------
    // ファイル名とフォルダー名に関するメソッドを定義した静的クラスです。
    public static class FileHelper {

        //----------------------------------------------------------------------
        // ファイル名として有効か調べます。
        public static bool IsValidFileName(string fileName) {
            // A null name throws ArgumentNullException, which derives from ArgumentException, so
            // null returns false. A relative name resolves against the current directory and
            // counts as valid.
            try {
                System.IO.Path.GetFullPath(fileName);
                return true;
            } catch (ArgumentException) {
                return false;
            } catch (System.Security.SecurityException) {
                return false;
            } catch (NotSupportedException) {
                return false;
            } catch (System.IO.PathTooLongException) {
                return false;
            }
        }

        //----------------------------------------------------------------------
        // フォルダー名として有効か調べます。
        public static bool IsValidFolderName(string folderName) {
            try {
                // Same resolution as IsValidFileName, so both methods give the same answer for any
                // string.
                System.IO.Path.GetFullPath(folderName);
                return true;
            } catch (ArgumentException) {
                return false;
            } catch (System.Security.SecurityException) {
                return false;
            } catch (NotSupportedException) {
                return false;
            } catch (System.IO.PathTooLongException) {
                return false;
            }
        }

    }

}
