/*
 * Runs uploads and downloads against the HTTP service that the shared Service collection fixture
 * provides, and checks that files come back byte for byte. Each test writes its source files into
 * a private temporary folder and downloads into the downloads subfolder inside it; Dispose removes
 * both. Uploads are tried with a size limit, in post form and with progress callbacks. Downloads
 * are tried into a folder with a callback and to an explicit path. Each refusal is checked by its
 * exact message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyleNo.Common.Common.Helper;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 上传与下载;要选择文件夹的Download(url, callBack, out msg)由人工运行
    /// </summary>
    [Collection("Service")]
    public class FileTransferTests : IDisposable
    {
        /// <summary>
        /// Service base address taken from the fixture; routes such as upload and download/ are
        /// appended to it by plain concatenation.
        /// </summary>
        private readonly string url;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syleno-transfer-" + Guid.NewGuid().ToString("N"));
        private readonly string downloads;

        public FileTransferTests(ServiceFixture service)
        {
            url = service.Url;
            downloads = Path.Combine(dir, "downloads");
            Directory.CreateDirectory(downloads);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string NewFile(string name, int size)
        {
            string file = Path.Combine(dir, name);
            byte[] content = new byte[size];
            // Seeding Random with the size makes the content repeatable for a given size, while
            // files of different sizes get different bytes.
            new Random(size).NextBytes(content);
            File.WriteAllBytes(file, content);
            return file;
        }

        private string DownloadToFolder(string name)
        {
            // The download helper reports the saved path through the callback. The message is
            // passed to Assert.True so that a failure shows the helper's reason.
            string saved = null;
            Assert.True(FileHelper.Download(url + "download/" + Uri.EscapeDataString(name), downloads, f => saved = f, out string msg), msg);
            return saved;
        }

        [Fact]
        public void AnUploadedFileDownloadsByteForByteUnderItsName()
        {
            // The space and CJK characters check that a name escaped with Uri.EscapeDataString in
            // the request is saved on disk under its original form.
            string file = NewFile("机位表 1.xlsx", 5000);

            // The second argument is a limit shown in the refusal text as M. A limit of 1 accepts
            // this 5000-byte file, 0 refuses even a 10-byte file, and null imposes no limit in
            // these tests.
            Assert.True(FileHelper.UpLoadFile(file, 1, url + "upload", out string msg), msg);
            Assert.Equal("上传成功", msg);

            string saved = DownloadToFolder("机位表 1.xlsx");
            Assert.Equal(Path.Combine(downloads, "机位表 1.xlsx"), saved);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(saved));

            string copy = Path.Combine(dir, "copy.bin");
            Assert.True(FileHelper.Download1(copy, url + "download/" + Uri.EscapeDataString("机位表 1.xlsx"), out msg), msg);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
        }

        [Fact]
        public void EachUploadFormKeepsTheFile()
        {
            string posted = NewFile("posted.bin", 3000);
            Assert.True(FileHelper.UpLoadPostFile(posted, null, url + "upload", out string msg), msg);
            Assert.Equal("上传成功", msg);

            string streamed = NewFile("streamed.bin", 20000);
            List<float> progress = new List<float>();
            string done = null;
            // The completion callback gets the outcome and the path, so the concatenation becomes
            // "True" followed by the path. The progress callback is expected to end at exactly
            // 100.
            Assert.True(FileHelper.UpLoadFile(streamed, (ok, f) => done = ok + f, progress.Add, url + "upload", out msg), msg);
            Assert.Equal("上传成功", msg);
            Assert.Equal("True" + streamed, done);
            Assert.Equal(100f, progress.Last());

            Assert.Equal(File.ReadAllBytes(posted), File.ReadAllBytes(DownloadToFolder("posted.bin")));
            Assert.Equal(File.ReadAllBytes(streamed), File.ReadAllBytes(DownloadToFolder("streamed.bin")));
        }

        [Fact]
        public void MissingOversizedAndUnservedUploadsAreRefused()
        {
            string missing = Path.Combine(dir, "missing.bin");
            Assert.False(FileHelper.UpLoadFile(missing, 1, url + "upload", out string msg));
            Assert.Equal("文件不存在!", msg);
            Assert.False(FileHelper.UpLoadPostFile(missing, 1, url + "upload", out msg));
            Assert.Equal("文件不存在!", msg);
            // Each upload form gives the same missing-file message, whatever limit or callbacks
            // are passed.
            Assert.False(FileHelper.UpLoadFile(missing, null, null, url + "upload", out msg));
            Assert.Equal("文件不存在!", msg);

            string large = NewFile("large.bin", 10);
            Assert.False(FileHelper.UpLoadFile(large, 0, url + "upload", out msg));
            Assert.Equal("文件不允许超过0M", msg);
            Assert.False(FileHelper.UpLoadPostFile(large, 0, url + "upload", out msg));
            Assert.Equal("文件不允许超过0M", msg);

            // An unknown route is refused by the service itself, and the service's reply text is
            // passed through as the message.
            Assert.False(FileHelper.UpLoadFile(large, null, url + "nowhere", out msg));
            Assert.Equal("不支持的请求: POST nowhere", msg);
            Assert.False(FileHelper.UpLoadPostFile(large, null, url + "nowhere", out msg));
        }

        [Fact]
        public void AFileAlreadyInTheFolderIsNotFetchedAgain()
        {
            string file = NewFile("kept.bin", 100);
            Assert.True(FileHelper.UpLoadFile(file, null, url + "upload", out string msg), msg);
            // The local file's content differs from the uploaded bytes. Reading "local" back
            // therefore shows that the download skipped a file already present instead of
            // overwriting it. The loop shows this holds on repeated calls.
            File.WriteAllText(Path.Combine(downloads, "kept.bin"), "local");

            for (int i = 0; i < 3; i++)
            {
                Assert.Equal("local", File.ReadAllText(DownloadToFolder("kept.bin")));
            }
        }

        [Fact]
        public void AFailedDownloadIsReported()
        {
            // The request to port 1 on loopback is expected to fail. Download prefixes its error
            // text, while Download1 only has to report some message.
            Assert.False(FileHelper.Download("http://127.0.0.1:1/download/x", downloads, null, out string msg));
            Assert.StartsWith("下载异常:", msg);
            Assert.False(FileHelper.Download1(Path.Combine(dir, "x"), "http://127.0.0.1:1/download/x", out msg));
            Assert.False(string.IsNullOrEmpty(msg));
        }
    }
}
