/*
 * Checks values against a ValueMap's Start and Last only, never its Map, and a null map accepts
 * any value. TrySetValue writes target only when the check passes. With Start 0 and Last 10, a
 * value of 11 returns false and leaves target unchanged.
 */
namespace CmdEditProgram {
    internal static class ValueMapExtension {

        //値を設定する。
        //このメソッドは、適切な値が設定された場合にtrueを返す。
        public static bool TrySetValue(this ValueMap valueMap, ref int target, int value) {

            if (valueMap != default) {

                if (value < valueMap.Start || valueMap.Last < value) {
                    return false;
                }
            }

            target = value;
            return true;

        }

        //設定できる値の範囲内かを取得する。
        //設定できる場合はtrueを返す。
        public static bool CanSetValue(this ValueMap valueMap, int value) {

            if (valueMap != default) {

                if (value < valueMap.Start || valueMap.Last < value) {
                    return false;
                }
            }

            return true;

        }
    }
}
