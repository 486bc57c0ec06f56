using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Drarario;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    /// <summary>
    /// Dispose deletes dir, so every test must create it. WriteContent creates the missing parent
    /// directories.
    /// </summary>
    public class FileUtilTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "fileutil-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WritesReadsAndMeasuresAFile()
        {
            string file = Path.Combine(dir, "sub", "a.txt");
            FileUtil.WriteContent(file, "hello");

            Assert.True(FileUtil.IsExist(file));
            Assert.Equal("hello", FileUtil.GetContent(file));
            Assert.Equal(Encoding.UTF8.GetBytes("hello"), FileUtil.ReadFile(file));
            Assert.Equal(5, FileUtil.GetSize(file));
            // The MD5 comes back as 32 uppercase hex characters.
            Assert.Equal("5D41402ABC4B2A76B9719D911017C592", FileUtil.GetMD5(file));
            Assert.True(FileUtil.DelFile(file));
            // A missing file gives null, size 0 and an empty MD5 rather than an exception.
            Assert.Null(FileUtil.ReadFile(file));
            Assert.Equal(0, FileUtil.GetSize(file));
            Assert.Equal("", FileUtil.GetMD5(file));
        }

        [Fact]
        public void DecompressKeepsEntriesInsideTheTarget()
        {
            Directory.CreateDirectory(dir);
            string zip = Path.Combine(dir, "pack.zip");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                Write(archive, "lua/main.lua", "return 1");
                Write(archive, "top.txt", "top");
                // This entry's name climbs out of the target with "..".
                Write(archive, "../evil.txt", "evil");
            }
            string dest = Path.Combine(dir, "out");

            FileUtil.Decompress(zip, dest);

            Assert.Equal("return 1", File.ReadAllText(Path.Combine(dest, "lua", "main.lua")));
            Assert.Equal("top", File.ReadAllText(Path.Combine(dest, "top.txt")));
            // dir is the parent of dest, so the "../" entry would land here if Decompress followed
            // it.
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
        }

        static void Write(ZipArchive archive, string name, string text)
        {
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry(name).Open()))
            {
                writer.Write(text);
            }
        }
    }
}
