/*
 * Extension methods turn any numeric value type into a ByteSize by converting it to double and
 * pairing it with a ByteMultiple. The named helpers fix the multiple, while As takes it as an
 * argument.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting.IO
{
    public static class ByteSizeExtension
    {
        public static ByteSize As<T>(this T input, ByteMultiple multiple) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), multiple);
        }

        public static ByteSize Bytes<T>(this T input) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), ByteMultiple.Byte);
        }

        public static ByteSize Kibibytes<T>(this T input) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), ByteMultiple.Kibibyte);
        }

        public static ByteSize Mebibytes<T>(this T input) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), ByteMultiple.Mebibyte);
        }

        public static ByteSize Gibibytes<T>(this T input) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), ByteMultiple.Gibibyte);
        }

        public static ByteSize Tebibytes<T>(this T input) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), ByteMultiple.Tebibyte);
        }

        public static ByteSize Pebibytes<T>(this T input) where T : struct, IConvertible
        {
            return new ByteSize(Convert.ToDouble(input), ByteMultiple.Pebibyte);
        }
    }
}
