/*
 * Converts a ushort to two bytes with the most significant byte first on any machine, so 0x1234
 * gives {0x12, 0x34}.
 */
namespace Ixdalin.ST.RPS.CrossCutting
{
	using System;

	public static class BigEndian
	{
		public static byte[] GetBytes(ushort value)
		{
			var result = BitConverter.GetBytes(value);

			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(result);
			}

			return result;
		}
	}
}
