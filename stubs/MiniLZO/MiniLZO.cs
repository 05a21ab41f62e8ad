// Stand-in for the miniLZO library, which no package registry serves. It keeps the library's
// calls (CompressData, DecompressData and the static Status event) and packs with the
// framework's Deflate instead of LZO, so its files are not LZO streams.
using System;
using System.IO;
using System.IO.Compression;

namespace LZO
{
    public class MiniLZO
    {
        const int BlockSize = 65536;

        public delegate void StatusEvent(int total, int current, string text);

        /// <summary>
        /// Raised after each block that is packed or unpacked.
        /// </summary>
        public static event StatusEvent Status;

        static void OnStatus(long total, long current, string text)
        {
            if (Status != null)
                Status((int)total, (int)current, text);
        }

        /// <summary>
        /// Writes the length of the data, then the data packed, to the stream.
        /// </summary>
        public void CompressData(Stream stream, byte[] data)
        {
            new BinaryWriter(stream).Write(data.Length);
            using (DeflateStream deflate = new DeflateStream(stream, CompressionMode.Compress, true))
            {
                for (int done = 0; done < data.Length; done += BlockSize)
                {
                    deflate.Write(data, done, Math.Min(BlockSize, data.Length - done));
                    OnStatus(data.Length, done + Math.Min(BlockSize, data.Length - done), "Komprimieren");
                }
            }
        }

        /// <summary>
        /// Reads what CompressData wrote; a stream that ends early throws.
        /// </summary>
        public byte[] DecompressData(Stream stream)
        {
            byte[] data = new byte[new BinaryReader(stream).ReadInt32()];
            using (DeflateStream deflate = new DeflateStream(stream, CompressionMode.Decompress, true))
            {
                for (int done = 0, read; done < data.Length; done += read)
                {
                    read = deflate.Read(data, done, Math.Min(BlockSize, data.Length - done));
                    if (read == 0)
                        throw new EndOfStreamException("Die Daten sind unvollständig.");
                    OnStatus(data.Length, done + read, "Dekomprimieren");
                }
            }
            return data;
        }
    }
}
