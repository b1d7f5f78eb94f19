/*
 * Deep-copies an object by serializing it into memory with BinaryFormatter and reading it back, so
 * its type must be serializable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CmdEditProgram.GeneralPurposeClass
{
    internal static class CloneFactory
    {
        public static T Clone<T>(T target)
        {
            var formatter = new BinaryFormatter();

            var stream = new MemoryStream();

            formatter.Serialize(stream, target);

            stream.Position = 0;

            return (T)formatter.Deserialize(stream);
        }
    }
}
