/*
 * Exercises the static file helpers against real files: creating, appending, reading, naming,
 * copying, moving and deleting, plus detecting encoding from file bytes and looking up content
 * types. xUnit builds a new instance of the class for each test. The constructor therefore gives
 * each test its own empty folder, and Dispose deletes that folder with everything in it. Each test
 * builds only the files it checks.
 */
using System;
using System.IO;
using System.Text;
using FileEncoding;
using SyleNo.Common.Common.Helper;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class FileHelperTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID in the folder name keeps parallel test classes and leftovers from earlier
        /// runs from sharing a folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syleno-files-" + Guid.NewGuid().ToString("N"));

        public FileHelperTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FilesAreWrittenReadCopiedMovedAndRemoved()
        {
            string file = Path.Combine(dir, "plan.txt");
            // CreateFile, WriteFile and FileAdd each add one line, so the file ends with three.
            // The read-back replaces CRLF with LF, so the check holds whichever line ending the
            // helpers write.
            FileHelper.CreateFile(file, "第一行");
            FileHelper.WriteFile(file, "第二行");
            FileHelper.FileAdd(file, "尾");

            Assert.True(FileHelper.IsExistFile(file));
            Assert.Equal("第一行\n第二行\n尾", FileHelper.GetJsonFromFile(file).Replace("\r\n", "\n"));
            Assert.Equal(3, FileHelper.GetLineCount(file));
            Assert.Equal("plan.txt", FileHelper.GetFileName(file));
            Assert.Equal(".txt", FileHelper.GetPostfixStr(file));
            // A name with no dot gives an empty postfix rather than an error.
            Assert.Equal("", FileHelper.GetPostfixStr("README"));
            Assert.Equal(".txt", FileHelper.GetExtension(file));
            Assert.Equal("text/plain", FileHelper.GetContentType(file));
            Assert.Contains("文件名称:plan.txt", FileHelper.GetFileAttibe(file));

            string copy = Path.Combine(dir, "copy.txt");
            // The copy is moved straight after it is made. The move's source must then be gone,
            // and the moved file must keep the original's size.
            FileHelper.FileCoppy(file, copy);
            string moved = Path.Combine(dir, "moved.txt");
            FileHelper.FileMove(copy, moved);
            Assert.False(FileHelper.IsExistFile(copy));
            Assert.Equal(FileHelper.GetFileSize(file), FileHelper.GetFileInfo(moved).Length);

            FileHelper.FileDel(moved);
            FileHelper.DeleteFile(file);
            // The second DeleteFile runs on a file that is already gone, and the test passes only
            // if that call does not throw.
            FileHelper.DeleteFile(file);
            Assert.False(FileHelper.IsExistFile(moved));
            Assert.False(FileHelper.IsExistFile(file));
            // Reading a missing file returns a fixed message string instead of throwing.
            Assert.Equal("不存在相应的目录", FileHelper.ReadFile(file));
        }

        [Fact]
        public void WriteJsonFileReplacesTheContent()
        {
            string file = Path.Combine(dir, "config.json");
            // Both writes go to the same path and only the second text is read back, so
            // WriteJsonFile replaces the content rather than appending to it.
            FileHelper.WriteJsonFile(file, "{\"A\":1}");
            FileHelper.WriteJsonFile(file, "{\"B\":2}");
            Assert.Equal("{\"B\":2}", FileHelper.GetJsonFromFile(file, Encoding.UTF8));
        }

        [Fact]
        public void EncodingIsDetectedFromTheBytes()
        {
            string utf8 = Path.Combine(dir, "utf8.json");
            // UTF-8 with no byte order mark makes detection look at the content bytes. Both UTF-16
            // files have a mark; one starts with an ASCII character and the other holds only CJK
            // characters.
            File.WriteAllText(utf8, "{\"名称\":\"跑道\"}", new UTF8Encoding(false));
            string utf16 = Path.Combine(dir, "utf16.json");
            File.WriteAllText(utf16, "A跑道", Encoding.Unicode);
            string chinese16 = Path.Combine(dir, "chinese16.txt");
            File.WriteAllText(chinese16, "跑道", Encoding.Unicode);
            string gb2312 = Path.Combine(dir, "gb2312.txt");
            File.WriteAllBytes(gb2312, Encoding.GetEncoding("GB2312").GetBytes("机场跑道"));

            Assert.Equal(Encoding.UTF8, EncodingType.GetType(utf8));
            Assert.Equal(Encoding.Unicode, EncodingType.GetType(utf16));
            Assert.Equal(Encoding.Unicode, EncodingType.GetType(chinese16));
            // GB2312 bytes, which are neither UTF-8 nor UTF-16, are reported as Encoding.Default.
            // Both ReadFile and the explicit-encoding reader still decode the text correctly.
            Assert.Equal(Encoding.Default, EncodingType.GetType(gb2312));

            Assert.Equal("{\"名称\":\"跑道\"}", FileHelper.GetJsonFromFile(utf8));
            Assert.Equal("A跑道", FileHelper.GetJsonFromFile(utf16));
            Assert.Equal("机场跑道", FileHelper.ReadFile(gb2312));
            Assert.Equal("机场跑道", ReadFileHelper.GetJsonFromFile(gb2312, Encoding.GetEncoding("GB2312")));
            Assert.Equal("{\"名称\":\"跑道\"}", ReadFileHelper.GetJsonFromFile(utf8));
        }

        [Fact]
        public void FileMove1ReplacesTheFileInTheTargetFolder()
        {
            string target = Path.Combine(dir, "target");
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(target, "a.txt"), "old");
            string source = Path.Combine(dir, "a.txt");
            File.WriteAllText(source, "new");

            // FileMove1 takes a target folder, not a file path, and replaces a file of the same
            // name already in it. Afterwards the folder lists exactly that one file, given as a
            // full path.
            FileHelper.FileMove1(source, target);

            Assert.False(File.Exists(source));
            Assert.Equal("new", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal(new[] { Path.Combine(target, "a.txt") }, DirFileHelper.GetFileNames(target));
        }

        [Fact]
        public void AnUnknownContentTypeIsRefused()
        {
            // Assert.Throws matches the exact type, so the helper must throw a plain Exception for
            // an extension it has no mapping for.
            Assert.Throws<Exception>(() => FileHelper.GetContentType("plan.unknown"));
        }
    }
}
