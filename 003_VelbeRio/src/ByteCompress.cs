/*
 * Gzips and un-gzips byte arrays in memory with System.IO.Compression and hands back the
 * MemoryStream holding the result. Both methods return the stream with its position at the end of
 * the written data, so a caller must rewind it or use ToArray before reading.
 */
using System.IO;
using System.IO.Compression;

public class ByteCompress
{
    public static MemoryStream Compress(byte[] inputBytes)
    {
        MemoryStream outStream = new MemoryStream();
        {
            // leaveOpen true lets Close finish the gzip data without closing outStream, which is
            // then returned.
            using (GZipStream tinyStream = new GZipStream(outStream, CompressionMode.Compress, true))
            {
                tinyStream.Write(inputBytes, 0, inputBytes.Length);
                tinyStream.Close();
                return outStream;
            }
        }
    }

    public static MemoryStream Decompress(byte[] inputBytes)
    {
        using (MemoryStream inputStream = new MemoryStream(inputBytes))
        {
            MemoryStream outStream = new MemoryStream();
            {
                using (GZipStream tinyStream = new GZipStream(inputStream, CompressionMode.Decompress))
                {
                    BinaryReader br = new BinaryReader(tinyStream);
                    while (true)
                    {
                        // Reads up to 100 bytes per pass; an empty array means the gzip data is
                        // used up.
                        byte[] readCount = br.ReadBytes(100);
                        if (readCount == null || readCount.Length < 1)
                            break;
                        outStream.Write(readCount, 0, readCount.Length);
                    }
                    tinyStream.Close();
                    outStream.Flush();
                    return outStream;
                }
            }
        }
    }
}
