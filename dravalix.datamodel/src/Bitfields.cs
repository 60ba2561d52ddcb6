using System;
using System.Linq;
using System.Reflection;

namespace dravalix.datamodel
{
    /// <summary>
    /// Marks a field of a flag struct as a bit field of the given width. The fields of such a
    /// struct are packed in declaration order, the first one into the lowest bits.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class BitfieldLengthAttribute : Attribute
    {
        public BitfieldLengthAttribute(uint bitcount)
        {
            Length = bitcount;
        }

        public uint Length { get; private set; }
    }

    /// <summary>
    /// Packs a flag struct (fields marked BitfieldLength) into the integer a packet carries, and
    /// back.
    /// </summary>
    internal static class Bitfields
    {
        private static FieldInfo[] Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.IsDefined(typeof(BitfieldLengthAttribute), false))
                .OrderBy(f => f.MetadataToken)
                .ToArray();
        }

        private static int Width(FieldInfo f)
        {
            return (int)((BitfieldLengthAttribute)f.GetCustomAttributes(typeof(BitfieldLengthAttribute), false)[0]).Length;
        }

        public static ulong Pack(object flags)
        {
            ulong result = 0;
            int offset = 0;
            foreach (FieldInfo f in Fields(flags.GetType()))
            {
                int bits = Width(f);
                ulong mask = (1UL << bits) - 1;
                result |= (Convert.ToUInt64(f.GetValue(flags)) & mask) << offset;
                offset += bits;
            }
            return result;
        }

        public static T Unpack<T>(ulong value) where T : struct
        {
            object flags = new T();
            int offset = 0;
            foreach (FieldInfo f in Fields(typeof(T)))
            {
                int bits = Width(f);
                ulong mask = (1UL << bits) - 1;
                f.SetValue(flags, Convert.ChangeType((value >> offset) & mask, f.FieldType));
                offset += bits;
            }
            return (T)flags;
        }
    }
}
