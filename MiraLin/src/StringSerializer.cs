using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MiraLin
{
    /// <summary>
    /// The string form of the DSP library's byte protocol: a string serialized with the binary
    /// formatter, as the library's own SerializeString/UserializeString write and read it.
    /// </summary>
    public static class StringSerializer
    {
        public static byte[] SerializeString(string str)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();
            binaryFormatter.Serialize(memoryStream, str);
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Reads length bytes from pos. Only a serialized string is accepted: a payload that names
        /// any type fails with SerializationException, one of another kind with InvalidCastException.
        /// </summary>
        public static string UnserializeString(byte[] data, int pos, int length)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Binder = new StringOnlyBinder();
            MemoryStream memoryStream = new MemoryStream(data, pos, length);
            return (string)binaryFormatter.Deserialize(memoryStream);
        }

        private sealed class StringOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new SerializationException("Only serialized strings are accepted.");
            }
        }
    }
}
