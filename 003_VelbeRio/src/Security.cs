/*
 * Builds and compares request signatures. Page_Load joins its byte arrays in argument order and
 * returns the MD5 of the joined bytes as 32 uppercase hex characters. HttpMgr signs outgoing
 * bodies and checks replies this way, with StrToByte turning the opcode, user id and key into
 * UTF-8 bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

public class Security
{
    /// <summary>
    /// Uses UTF-8, so each non-ASCII character takes more than one byte.
    /// </summary>
    public static byte[] StrToByte(string str)
    {
        return Encoding.UTF8.GetBytes(str.ToCharArray());
    }

    public static byte[] MergeByte(byte[] a, byte[] b,byte[] c,byte[] e)
    {
        // Example: lengths 3, 2, 4 and 1 give offsets 0, 3, 5 and 9 in a 10-byte result.
        byte[] d = new byte[a.Length + b.Length+c.Length+e.Length];
        
        a.CopyTo(d, 0);
        b.CopyTo(d, a.Length);
        c.CopyTo(d, a.Length + b.Length);
        e.CopyTo(d, a.Length + b.Length+c.Length);
        return d;
    }
    public static byte[] MergeByte(byte[] a, byte[] b, byte[] c)
    {
        byte[] d = new byte[a.Length + b.Length + c.Length];

        a.CopyTo(d, 0);
        b.CopyTo(d, a.Length);
        c.CopyTo(d, a.Length + b.Length);
        return d;
    }
    public static byte[] MergeByte(byte[] a, byte[] b)
    {
        byte[] d = new byte[a.Length + b.Length];

        a.CopyTo(d, 0);
        b.CopyTo(d, a.Length);
        return d;
    }

    public static string Page_Load(byte[] data1,byte[] data2, byte[] data3, byte[] data4)
    {
        byte[] c = MergeByte(data1,data2,data3,data4);
        
        MD5 md5 = new MD5CryptoServiceProvider();
        
        byte[] md5Data =md5.ComputeHash(c);

        string m = Encoding.UTF8.GetString(md5Data);

        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < md5Data.Length; i++)
        {
            // X2 writes each of the 16 hash bytes as two uppercase hex digits; for example, 10
            // becomes 0A.
            sb.Append(md5Data[i].ToString("X2"));

        }
        m = sb.ToString();

        return m;
    }
    public static string Page_Load(byte[] data1, byte[] data2, byte[] data3)
    {
        byte[] c = MergeByte(data1, data2, data3);

        MD5 md5 = new MD5CryptoServiceProvider();

        byte[] md5Data = md5.ComputeHash(c);

        string m = Encoding.UTF8.GetString(md5Data);

        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < md5Data.Length; i++)
        {
            sb.Append(md5Data[i].ToString("X2"));

        }
        m = sb.ToString();

        return m;
    }
    public static string Page_Load(byte[] data1, byte[] data2)
    {
        byte[] c = MergeByte(data1, data2);

        MD5 md5 = new MD5CryptoServiceProvider();

        byte[] md5Data = md5.ComputeHash(c);

        string m = Encoding.ASCII.GetString(md5Data);

        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < md5Data.Length; i++)
        {
            sb.Append(md5Data[i].ToString("X2"));

        }
        m = sb.ToString();

        return m;

    }

    public static Boolean Verification(String str1,String str2)
    {
        // Ordinal, case-sensitive comparison, so a lowercase hex signature would not match the
        // uppercase one built here.
        if (str1.Equals(str2))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    
    
    
}
