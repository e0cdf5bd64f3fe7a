/*
 * Converts text to and from a reversible 6-bit form. Encode splits the UTF-8 bits into 6-bit
 * groups, most significant first, and adds 60 to each. Decode subtracts 60 and packs four
 * characters back into three bytes, working out the unpadded tail from the length.
 */
using System;
using System.Collections;
/// <summary>
/// 加解密
/// </summary>
internal class __MD5Code 
{
    public static String Encode(String source)
    {
        byte[] sor = System.Text.Encoding.UTF8.GetBytes(source);
        byte[] result;
        // Output length is 4n/3 rounded up, with no padding: 3 bytes give 4, 1 byte gives 2, and 2
        // bytes give 3.
        if (sor.Length % 3 == 0) result = new byte[sor.Length * 4 / 3];
        else result = new byte[sor.Length * 4 / 3 + 1];
        byte[] temp = new byte[1];
        BitArray bitArr = new BitArray(sor);
        BitArray sixbit = new BitArray(6);
        BitArray newBitArr = new BitArray(bitArr.Length);
        for (int i = 0; i < bitArr.Length / 8; i++)
        {
            // BitArray stores each byte least significant bit first, so the bits are reversed
            // within each byte to read them in big-endian order.
            for (int j = 7; j >= 0; j--) newBitArr[i * 8 + j] = bitArr[i * 8 + 7 - j];
        }
        for (int i = 0; i < bitArr.Length / 6; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                sixbit[5 - j] = newBitArr[i * 6 + j];
            }
            sixbit.CopyTo(temp, 0);
            result[i] = temp[0];
        }
        // The 2 or 4 leftover bits move to the top of a 6-bit value. "A" (0x41) gives the groups
        // 16 and 16, so it encodes as "LL".
        if (sor.Length % 3 == 1) result[result.Length - 1] = (byte)((byte)(sor[sor.Length - 1] << 6) >> 2);
        else if (sor.Length % 3 == 2) result[result.Length - 1] = (byte)((byte)(sor[sor.Length - 1] << 4) >> 2);
        for (int i = 0; i < result.Length; i++) result[i] += 60;
        return System.Text.Encoding.UTF8.GetString(result);
    }

    public static String Decode(String source)
    {
        byte[] sor = System.Text.Encoding.UTF8.GetBytes(source);
        byte[] result = new byte[sor.Length * 3 / 4];
        for (int i = 0; i < sor.Length; i++) sor[i] -= 60;
        for (int i = 0; i < sor.Length / 4; i++)
        {
            result[i * 3] = (byte)((byte)(sor[i * 4] << 2) + (byte)(sor[i * 4 + 1] >> 4));
            result[i * 3 + 1] = (byte)((byte)(sor[i * 4 + 1] << 4) + (byte)(sor[i * 4 + 2] >> 2));
            result[i * 3 + 2] = (byte)((byte)(sor[i * 4 + 2] << 6) + (sor[i * 4 + 3]));
        }
        // The last two result bytes come from the last three characters, or the single last byte
        // from the last two.
        if (result.Length % 3 == 2)
        {
            result[result.Length - 2] = (byte)((byte)(sor[sor.Length - 3] << 2) + (byte)(sor[sor.Length - 2] >> 4));
            result[result.Length - 1] = (byte)((byte)(sor[sor.Length - 2] << 4) + (byte)(sor[sor.Length - 1] >> 2));
        }
        else if (result.Length % 3 == 1) result[result.Length - 1] = (byte)((byte)(sor[sor.Length - 2] << 2) + (byte)(sor[sor.Length - 1] >> 4));
        return System.Text.Encoding.UTF8.GetString(result);
    }
}
