using System;
using System.Linq;
using System.Reflection;
using dravalix.datamodel;

namespace dravalix.common
{
    /// <summary>
    /// Packs a flag struct into the byte a packet carries: each field marked [BitfieldLength(n)]
    /// takes n bits, the first declared field the lowest ones.
    /// </summary>
    public static class PrimitiveConversion
    {
        public static byte ToByte<T>(T value) where T : struct
        {
            long result = 0;
            int offset = 0;
            foreach (FieldInfo field in typeof(T).GetFields().OrderBy(f => f.MetadataToken))
            {
                var attribute = (BitfieldLengthAttribute)Attribute.GetCustomAttribute(field, typeof(BitfieldLengthAttribute));
                if (attribute == null)
                    continue;
                int bits = (int)attribute.Length;
                result |= (Convert.ToInt64(field.GetValue(value)) & ((1L << bits) - 1)) << offset;
                offset += bits;
            }
            return (byte)result;
        }
    }
}
