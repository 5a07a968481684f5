// Stand-in for the third-party BigInteger class (global namespace) used by RSAPrivateKeyCrypto:
// only the members the till calls, computed with System.Numerics.BigInteger.
using System;

/// <summary>
/// 非负大整数：由大端字节数组构造，做模幂运算，再取回大端字节。
/// </summary>
public class BigInteger
{
    private readonly System.Numerics.BigInteger _value;

    private BigInteger(System.Numerics.BigInteger value)
    {
        _value = value;
    }

    /// <summary>
    /// 把大端字节数组当作无符号整数
    /// </summary>
    public BigInteger(byte[] inData)
    {
        var littleEndian = new byte[inData.Length + 1];
        for (int i = 0; i < inData.Length; i++)
        {
            littleEndian[i] = inData[inData.Length - 1 - i];
        }
        _value = new System.Numerics.BigInteger(littleEndian);
    }

    /// <summary>
    /// this 的 exp 次方对 n 取模
    /// </summary>
    public BigInteger modPow(BigInteger exp, BigInteger n)
    {
        return new BigInteger(System.Numerics.BigInteger.ModPow(_value, exp._value, n._value));
    }

    /// <summary>
    /// 大端字节，去掉前导零（0 为一个零字节）
    /// </summary>
    public byte[] getBytes()
    {
        byte[] littleEndian = _value.ToByteArray();
        int length = littleEndian.Length;
        while (length > 1 && littleEndian[length - 1] == 0)
        {
            length--;
        }
        var bigEndian = new byte[length];
        for (int i = 0; i < length; i++)
        {
            bigEndian[i] = littleEndian[length - 1 - i];
        }
        return bigEndian;
    }
}
