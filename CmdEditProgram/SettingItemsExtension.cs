/*
 * Null-guarded wrappers around the setting and checking methods of ISettingItems.
 */
namespace CmdEditProgram
{
    static class SettingItemsExtension
    {
        public static bool IfCanTrySetValue<T>(this ISettingItems<T> target, T value)
        {
            if(target == null)
            {
                return false;
            }

            // For a value-type T this comparison is never true, so the guard matters only for
            // reference types such as string.
            if (value == null)
            {
                return false;
            }

            target.TrySetValue(value);

            // Returns true whenever target and value are non-null, whether or not TrySetValue
            // accepted the value.
            return true;
        }

        public static bool IfCanTryCanSetValue<T>(this ISettingItems<T> target, T value)
        {
            if (target == null)
            {
                return false;
            }

            if (value == null)
            {
                return false;
            }

            return target.CanSetValue(value);
        }
    }
}
