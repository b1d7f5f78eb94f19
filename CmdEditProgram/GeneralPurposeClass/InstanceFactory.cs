/*
 * Makes one object of each class in the given type's assembly that derives from it, through its
 * parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CmdEditProgram.GeneralPurposeClass
{
    internal static class InstanceFactory
    {
        public static List<object> GetSubClassInstanceList(Type type)
        {
            var instanceList = new List<object>();

            var myAssembly = Assembly.GetAssembly(type);

            foreach (var t in myAssembly.GetTypes().Where(t => t.IsSubclassOf(type)))
            {
                // An abstract subclass or one lacking a public parameterless constructor makes
                // this call throw.
                var instance = Activator.CreateInstance(t);

                if (instance.GetType().IsSubclassOf(type))
                {
                    instanceList.Add(instance);
                }
            }

            return instanceList;
        }
    }
}
