/*
 * Serializes a list with BinaryFormatter through a GZip stream into a byte array, and turns such
 * bytes back into a list; the list's elements must be serializable types.
 */
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 列表的序列化和GZip压缩，用于把对象列表存入二进制字段
    /// </summary>
    public static class ZipTools
    {
        public static byte[] CompressionArrayList(IList list)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen is true so that ms stays usable after the GZip stream is disposed;
                // disposing it first writes the compressed tail, which is why ToArray comes after
                // the inner using block.
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    new BinaryFormatter().Serialize(zip, list);
                }
                return ms.ToArray();
            }
        }

        public static IList DecompressionArrayList(byte[] data)
        {
            // Null or empty data gives an empty ArrayList instead of a decompression error.
            if (data == null || data.Length == 0) return new ArrayList();
            using (MemoryStream ms = new MemoryStream(data))
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress))
            {
                return (IList)new BinaryFormatter().Deserialize(zip);
            }
        }
    }
}
