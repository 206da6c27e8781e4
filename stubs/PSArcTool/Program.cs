// Stand-in for the archive tool that the program carries as its resource PSArcTool, which can't be had:
// `decompile.exe "<archive>"` unpacks a PSARC mod archive (.pak) into the archive's own folder, each
// entry under its inner folders. Input that is not such an archive: one line on standard error, exit
// code 1, nothing written. Each unpacked file gets one line on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace PSArcTool
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: decompile.exe \"<archive>\"");
                return 2;
            }
            List<KeyValuePair<string, byte[]>> entries;
            try
            {
                entries = Read(File.ReadAllBytes(args[0]));
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is ArgumentException || ex is UnauthorizedAccessException)
            {
                Console.Error.WriteLine(args[0] + ": " + ex.Message);
                return 1;
            }
            string root = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            foreach (KeyValuePair<string, byte[]> entry in entries)
            {
                string target = Path.Combine(root, entry.Key);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.WriteAllBytes(target, entry.Value);
                Console.WriteLine("unpacked " + target);
            }
            return 0;
        }

        // Reads the whole archive before anything is written, so that a broken one writes nothing.
        static List<KeyValuePair<string, byte[]>> Read(byte[] pak)
        {
            if (pak.Length < 32 || Encoding.ASCII.GetString(pak, 0, 4) != "PSAR" || Encoding.ASCII.GetString(pak, 8, 4) != "zlib")
            {
                throw new InvalidDataException("not a PSARC archive with zlib compression");
            }
            long tocLength = Number(pak, 12, 4), entrySize = Number(pak, 16, 4), count = Number(pak, 20, 4), blockSize = Number(pak, 24, 4);
            long tableStart = 32 + count * entrySize;
            if (count < 1 || entrySize < 30 || blockSize < 1 || tableStart > tocLength || tocLength > pak.Length)
            {
                throw new InvalidDataException("broken table of contents");
            }
            int width = blockSize <= 0x10000 ? 2 : blockSize <= 0x1000000 ? 3 : 4;
            var blocks = new List<long>();
            for (long at = tableStart; at + width <= tocLength; at += width)
            {
                blocks.Add(Number(pak, at, width));
            }

            string[] names = Encoding.UTF8.GetString(Entry(pak, 32, blocks, blockSize)).Split('\n');
            if (names.Length != count - 1)
            {
                throw new InvalidDataException("the manifest names " + names.Length + " files, the archive holds " + (count - 1));
            }
            var entries = new List<KeyValuePair<string, byte[]>>();
            for (int i = 1; i < count; i++)
            {
                entries.Add(new KeyValuePair<string, byte[]>(names[i - 1].TrimStart('/'), Entry(pak, 32 + i * entrySize, blocks, blockSize)));
            }
            return entries;
        }

        // An entry: 16 bytes of MD5, the index of its first block, its length and its offset.
        static byte[] Entry(byte[] pak, long at, List<long> blocks, long blockSize)
        {
            int block = (int)Number(pak, at + 16, 4);
            long length = Number(pak, at + 20, 5), offset = Number(pak, at + 25, 5);
            var data = new MemoryStream();
            while (data.Length < length)
            {
                if (block >= blocks.Count)
                {
                    throw new InvalidDataException("an entry runs past the block table");
                }
                long full = Math.Min(blockSize, length - data.Length);
                long stored = blocks[block++];
                if (stored == 0)
                {
                    stored = blockSize;
                }
                if (offset + stored > pak.Length)
                {
                    throw new InvalidDataException("an entry runs past the end of the archive");
                }
                if (stored == full)
                {
                    data.Write(pak, (int)offset, (int)stored);
                }
                else
                {
                    // A zlib stream: two bytes of header before the deflate data.
                    using (var inflate = new DeflateStream(new MemoryStream(pak, (int)offset + 2, (int)stored - 2), CompressionMode.Decompress))
                    {
                        inflate.CopyTo(data);
                    }
                }
                offset += stored;
            }
            return data.ToArray();
        }

        // A big-endian number of the given width.
        static long Number(byte[] pak, long at, int width)
        {
            if (at + width > pak.Length)
            {
                throw new InvalidDataException("the archive ends too early");
            }
            long value = 0;
            for (int i = 0; i < width; i++)
            {
                value = (value << 8) | pak[at + i];
            }
            return value;
        }
    }
}
