/*
 * Compares two delegates by their runtime delegate type, the return type of their Invoke method
 * and its parameters.
 */
using System;
using System.Linq;

namespace GeneralPurpose
{
    class DelegateExtension
    {
        /// <summary>
        /// Delegateを比較し、同じ型同じ引数かを判定する
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="Base"></param>
        /// <returns></returns>
        public bool MatchSignature(Delegate Target, Delegate Base)
        {
            // A null argument throws here, and reflection over Invoke runs before any comparison.
            Type targetType = Target.GetType();
            Type baseType = Base.GetType();

            string targetReturnType = targetType.GetMethod("Invoke").ReturnType.Name;
            string baseReturnType = baseType.GetMethod("Invoke").ReturnType.Name;
            var targetParams = targetType.GetMethod("Invoke").GetParameters();
            var baseParams = baseType.GetMethod("Invoke").GetParameters();

            // The exact delegate type must match first, so Func<int> and a custom delegate of the
            // same shape count as different.
            if (targetType != baseType) return false;
            if (targetReturnType != baseReturnType) return false;
            if (!targetParams.SequenceEqual(baseParams)) return false;

            return true;

        }

    }
}
