/*
 * Gzips and un-gzips byte arrays in memory with SharpZipLib; only the static methods do the work,
 * so the MonoBehaviour base plays no part. HttpMgr sends Compress output for bodies over 100 bytes
 * and calls Decompress when a reply's COMPRESS header is not 0.
 */
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

public class ByteCompress2 : MonoBehaviour
{
    /// <summary>
    /// 数据压缩
    /// </summary>
    /// <param name="inputBytes">压缩前的byte数组</param>
    /// <returns>返回压缩数据流</returns>
    public static MemoryStream Compress(byte[] inputBytes)
    {
        MemoryStream outStream = new MemoryStream();
        GZipOutputStream zipStream = new GZipOutputStream(outStream);
        // Lets Close write the gzip trailer without closing outStream.
        zipStream.IsStreamOwner = false;
        zipStream.Write(inputBytes, 0, inputBytes.Length);
        zipStream.Close();
        
        return outStream;
    }
    
    /// <summary>
    /// 数据解压缩
    /// </summary>
    /// <param name="inputBytes">压缩后的byte数组</param>
    /// <returns>返回解压数据流</returns>
    public static MemoryStream Decompress(byte[] inputBytes)
    {
        GZipInputStream zipStream = new GZipInputStream(new MemoryStream(inputBytes));
        MemoryStream outStream = new MemoryStream();
        int size = 0;
        byte[] writeData = new byte[4096]; 

        // Copies in 4096-byte blocks until Read returns 0, leaving the result positioned at its
        // end.
        while ((size = zipStream.Read(writeData, 0, writeData.Length)) != 0)
        {
            outStream.Write(writeData, 0, size); 
        }
        return outStream;
    }
}
