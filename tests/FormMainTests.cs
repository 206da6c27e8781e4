using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace NMS_Conflict_Checker.Tests
{
    // The form is shown under a display (Xvfb), so that its designer-wired Load and FormClosing run;
    // the working folder is made in a fresh current directory for each test.
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// A new Guid per test instance keeps runs from sharing or colliding on a folder.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "conflict-checker-" + Guid.NewGuid().ToString("N"));
        readonly string mods;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the directory
        /// before the constructor changes it.
        /// </summary>
        readonly string previous = Environment.CurrentDirectory;

        public FormMainTests()
        {
            mods = Path.Combine(root, "mods");
            Directory.CreateDirectory(mods);
            Directory.CreateDirectory(Path.Combine(root, "work"));
            Environment.CurrentDirectory = Path.Combine(root, "work");
            Properties.Settings.Default.modpath = mods;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            // Deletes recursively, including anything the form left behind.
            Directory.Delete(root, true);
        }

        static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            // Pumps messages still queued after Show, so the form has settled before the asserts
            // read it.
            Application.DoEvents();
            return form;
        }

        static List<string> Items(Form form, string name)
        {
            // Controls[name] finds only direct children by their Name; sorting makes the
            // comparison independent of listing order.
            return ((ListBox)form.Controls[name]).Items.Cast<string>().OrderBy(s => s).ToList();
        }

        [Fact]
        public void StartListsAndCopiesTheModsAndClosingRemovesTheWorkingFolder()
        {
            File.WriteAllText(Path.Combine(mods, "a.pak"), "a");
            File.WriteAllText(Path.Combine(mods, "my mod.pak"), "b");
            Directory.CreateDirectory(Path.Combine(mods, "sub"));
            File.WriteAllText(Path.Combine(mods, "sub", "a.pak"), "c");
            // A working folder left by a run that was killed.
            Directory.CreateDirectory("modValidation");
            File.WriteAllText(Path.Combine("modValidation", "decompile.exe"), "old");
            File.WriteAllText(Path.Combine("modValidation", "old.pak"), "old");

            FormMain form = Start();

            // The copy in sub is listed too, so the listing reaches subfolders and shows bare file
            // names.
            Assert.Equal(new[] { "a.pak", "a.pak", "my mod.pak" }, Items(form, "listBoxMain"));
            // old.pak is gone, so the stale folder was cleared; the space became an underscore and
            // the second a.pak got an underscore prefix.
            Assert.Equal(new[] { "_a.pak", "a.pak", "decompile.exe", "my_mod.pak" },
                Directory.GetFiles("modValidation").Select(Path.GetFileName).OrderBy(s => s));
            form.Close();
            Assert.False(Directory.Exists("modValidation"));
        }

        [Fact]
        public void StartAsksForTheModsFolderAgainWhenTheSavedOneIsGone()
        {
            Properties.Settings.Default.modpath = Path.Combine(root, "gone");
            var asked = new List<string>();
            // A Windows Forms timer ticks on the UI message loop, so it still fires while a modal
            // dialog's own loop runs inside Start.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies OpenForms first, because closing a dialog changes the collection
                // being enumerated.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is FormMain)).ToList())
                {
                    asked.Add(dialog.Text);
                    dialog.Close();
                }
            };
            timer.Start();

            FormMain form = Start();
            timer.Dispose();

            Assert.NotEmpty(asked);
            Assert.False(Directory.Exists("modValidation"));
            Assert.False(form.Visible);
        }

        [Fact]
        public void ConflictCheckNamesEachPairOfModsThatShipTheSameFile()
        {
            WritePak(Path.Combine(mods, "a.pak"), "METADATA/SHARED.MBIN", "METADATA/A.MBIN");
            // The leading slash is trimmed by the tool, so this path matches a.pak's shared file.
            WritePak(Path.Combine(mods, "b.pak"), "/METADATA/SHARED.MBIN");
            WritePak(Path.Combine(mods, "c.pak"), "MODELS/C.MBIN");
            FormMain form = Start();

            ((Button)form.Controls["buttonCC"]).PerformClick();

            Assert.Equal(new[] { "conflict between: a.pak and b.pak" }, Items(form, "listBoxConflict"));
            ProgressBar bar = (ProgressBar)form.Controls["progressBarMain"];
            Assert.Equal(bar.Maximum, bar.Value);
            form.Close();
        }

        [Fact]
        public void ConflictCheckReportsNoConflictWhenTheModsShareNothingAndSkipsAModThatIsNoArchive()
        {
            // Enough files that the tool's output outgrows a pipe's buffer.
            WritePak(Path.Combine(mods, "a.pak"), Enumerable.Range(0, 2000).Select(i => "METADATA/A" + i + ".MBIN").ToArray());
            WritePak(Path.Combine(mods, "b.pak"), "METADATA/B.MBIN");
            // The tool rejects this with exit code 1 and writes nothing, so the check must go on
            // without it.
            File.WriteAllText(Path.Combine(mods, "broken.pak"), "not an archive");
            FormMain form = Start();

            ((Button)form.Controls["buttonCC"]).PerformClick();

            Assert.Equal(new[] { "No conflict found" }, Items(form, "listBoxConflict"));
            form.Close();
        }

        // A PSARC archive: the manifest and each named file, each in one zlib-compressed block.
        static void WritePak(string path, params string[] names)
        {
            // Entry 0 is the manifest; joining with '\n' matches the tool's split, which needs
            // exactly one name per remaining entry.
            var entries = new List<byte[]> { Encoding.ASCII.GetBytes(string.Join("\n", names)) };
            // The 200 dots make each entry compress well below its length, so no block size equals
            // the raw length, which the tool would read as stored uncompressed.
            entries.AddRange(names.Select(n => Encoding.ASCII.GetBytes("data of " + n + new string('.', 200))));
            List<byte[]> blocks = entries.Select(Zlib).ToList();
            // Header 32 bytes, then per entry 30 table bytes plus one 2-byte block size; three
            // names give 4 entries and 32 + 4 × 32 = 160.
            long toc = 32 + entries.Count * (30 + 2);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("PSAR\0\x01\0\x04zlib"));
                // Table length, entry size, entry count, block size and flags fill bytes 12 to 31;
                // a block size of 65536 makes the tool read 2-byte block sizes, and each entry
                // must stay within one such block.
                foreach (long value in new long[] { toc, 30, entries.Count, 65536, 0 })
                {
                    BigEndian(w, value, 4);
                }
                long offset = toc;
                for (int i = 0; i < entries.Count; i++)
                {
                    // Entry i's single block has index i; offsets start right after the table of
                    // contents and advance by each compressed block's length.
                    w.Write(i == 0 ? new byte[16] : MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(names[i - 1])));
                    BigEndian(w, i, 4);
                    BigEndian(w, entries[i].Length, 5);
                    BigEndian(w, offset, 5);
                    offset += blocks[i].Length;
                }
                // The tool reads these from 32 + count × 30 up to the table's end, one per entry.
                blocks.ForEach(b => BigEndian(w, b.Length, 2));
                blocks.ForEach(w.Write);
            }
        }

        static byte[] Zlib(byte[] data)
        {
            var output = new MemoryStream();
            output.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            // leaveOpen keeps output usable; disposing the deflater flushes its final block before
            // the checksum is appended.
            using (var deflate = new DeflateStream(output, CompressionMode.Compress, true))
            {
                deflate.Write(data, 0, data.Length);
            }
            // Adler-32 of the uncompressed data, the trailer the zlib format ends with.
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            var writer = new BinaryWriter(output);
            BigEndian(writer, (b << 16) | a, 4);
            return output.ToArray();
        }

        static void BigEndian(BinaryWriter w, long value, int width)
        {
            // Most significant byte first; 160 at width 5 gives 00 00 00 00 A0.
            for (int i = width - 1; i >= 0; i--)
            {
                w.Write((byte)(value >> (8 * i)));
            }
        }
    }
}
