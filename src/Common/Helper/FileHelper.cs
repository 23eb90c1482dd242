/*
 * Static helpers for local files and HTTP transfers. They map extensions to content types and
 * download a response body into a folder, either one the user picks or one that is passed in. They
 * upload a file through WebClient or as a hand-built multipart POST with progress reporting, and
 * wrap File and FileInfo for create, append, read, copy, move, delete and inspect. The transfer
 * methods report their outcome through a bool return plus an out message instead of throwing. The
 * upload methods read the server's JSON reply to decide success. Downloaded files are named from
 * the Content-Disposition header where present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyleNo.Common.Http;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    [Description("文件帮助类")]
    public static class FileHelper
    {
        /// <summary>
        /// 文件格式和内容类型
        /// </summary>
        /// <value>The type of the file suffix.</value>
        static public Dictionary<string, string> FileSuffixType
        {
            get
            {
                // A new dictionary is built on every get, so changes a caller makes to it never
                // reach later lookups. Keys are lowercase and keep the leading dot, matching how
                // GetContentType looks them up.
                return new Dictionary<string, string>{
                                {".txt","text/plain" },
                                {".pdf", "application/pdf"},
                                {".doc", "application/vnd.ms-word"},
                                {".docx", "application/vnd.ms-word"},
                                {".xls","application/vnd.ms-excel"},
                                {".png","image/png"},
                                {".jpg","image/jpeg"},
                                {".jpeg","image/jpeg"},
                                {".gif","image/gif"},
                                {".csv","text/csv"}
                            };
            }
        }

        /// <summary>
        /// 拷贝流
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <returns>Stream.</returns>
        static private Stream CopyStream(Stream inputStream)
        {
            byte[] buffer = new byte[1024];
            // Reads the whole input into memory in 1 KB chunks until Read returns 0.
            MemoryStream outStream = new MemoryStream();

            int count = inputStream.Read(buffer, 0, 1024);
            while (count > 0)
            {
                outStream.Write(buffer, 0, count);
                count = inputStream.Read(buffer, 0, 1024);
            }
            // Rewinds the copy so the caller reads it from the start.
            outStream.Position = 0;

            return outStream;
        }

        /// <summary>
        /// 获取文件的ContentType,下载以指定的扩展名命名的文件时有用。
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>System.String.</returns>
        static public string GetContentType(string path)
        {
            try
            {
                // GetExtension keeps the dot, and lowercasing lets "REPORT.PDF" match ".pdf". An
                // unlisted extension such as ".zip" makes the indexer throw KeyNotFoundException,
                // and a null path fails on ToLowerInvariant.
                string extension = Path.GetExtension(path).ToLowerInvariant();
                return FileSuffixType[extension];
            }
            catch (Exception e)
            {
                // Every failure, including an unlisted extension, leaves as a plain Exception
                // whose message embeds the original exception text.
                throw new Exception("Exception occured at getting content type of the File : " + e.ToString());
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        static public bool Download1(string fileName, string url, out string msg)
        {
            msg = "";
            bool flag = true;
            // Any exception from the web calls or file writes is caught; the method then returns
            // false and msg holds the exception message.
            try
            {
                var wc = new WebClient();
                using (Stream stream = new MemoryStream(wc.DownloadData(url)))
                {
                    StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("GB2312"));
                    sw.Write(stream);
                    sw.Flush();
                    sw.Close();
                }
                wc.DownloadFile(url, fileName);
            }
            catch (Exception ex)
            {
                flag = false;
                msg = ex.Message;
            }

            return flag;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        static public bool Download(string url, Action<string> callBack, out string msg)
        {
            msg = "";
            bool flag = true;
            try
            {
                //文件下载
                FolderBrowserDialog FD = new FolderBrowserDialog();
                FD.Description = "请选择文件路径";
                // ShowDialog needs an STA thread, such as a WinForms UI thread. Cancelling the
                // dialog returns false with msg still empty.
                if (FD.ShowDialog() == DialogResult.OK)
                {
                    string path = FD.SelectedPath;
                    if (!Directory.Exists(path))
                    {
                        msg = "文件夹不存在!";
                        return false;
                    }
                    //创建一个HTTP请求
                    HttpWebResponse response = WebRequest.Create(url).GetResponse() as HttpWebResponse;

                    string fileNme = response.Headers.Get("Content-Disposition");
                    // Without a Content-Disposition header, a fixed default .xlsx name is used.
                    if (string.IsNullOrEmpty(fileNme))
                        fileNme = "没有计划名称的数据.xlsx";
                    else
                        fileNme = fileNme.Remove(0, (fileNme.IndexOf("filename=") + 9));
                    // UrlDecode turns %-escapes and '+' into characters, so "report%20v1.xlsx"
                    // becomes "report v1.xlsx".
                    fileNme = HttpUtility.UrlDecode(fileNme);
                    var fileFullName = Path.Combine(path, fileNme);
                    using (Stream stream = response.GetResponseStream())
                    {
                        long responseLength = response.ContentLength;
                        // A JSON content type means the server sent an error body instead of the
                        // file, and only its first line is parsed. A false ResultFlg returns the
                        // server's message; any other JSON reply returns a generic export error.
                        // Either way the method returns false and writes no file.
                        if (response.Headers["Content-Type"].Contains("application/json"))
                        {
                            //处理返回json错误消息
                            var resultMsg = JsonConvert.DeserializeObject<HttpResponse<object>>(new StreamReader(stream).ReadLine()).ConvertResultEnt();
                            if (resultMsg != null)
                            {
                                if (!(resultMsg?.ResultFlg == true))
                                {
                                    msg = resultMsg?.ResultMsg;
                                    return false;
                                }
                            }
                            msg = "导出数据错误!";
                            return false;
                        }
                        // FileMode.Create overwrites an existing file of the same name in the
                        // chosen folder.
                        using (Stream saveFileStream = new FileStream(fileFullName, FileMode.Create))
                        {
                            //用于读取服务器返回的文件流       
                            int size = 0;
                            byte[] buffer = new byte[1024];
                            // Copies the body in 1 KB chunks until Read returns 0.
                            while ((size = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                saveFileStream.Write(buffer, 0, size);
                            }
                            // The callback runs inside the using block, so it receives the full
                            // path while the file stream is still open.
                            if (callBack != null)
                                callBack(fileFullName);
                        }
                        msg = "下载成功";
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                flag = false;
                // The declaring type name, method name and exception message go to
                // ExceptionHelper.Intance.FailOperation, and the user-facing msg gets the
                // exception message.
                var message = string.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message);
                ExceptionHelper.Intance.FailOperation(message, ex);
                msg = "下载异常:" + ex.Message + "!";
            }

            return flag;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        static public bool Download(string url, string file, Action<string> callBack, out string msg)
        {
            msg = "";
            bool flag = true;
            try
            {
                //创建一个HTTP请求
                HttpWebResponse response = WebRequest.Create(url).GetResponse() as HttpWebResponse;

                var fileNme = response.Headers.Get("Content-Disposition");

                // Without Content-Disposition, the last segment of the final response URI is used,
                // so ".../files/a.zip" gives "a.zip". ResponseUri reflects any redirects.
                if (string.IsNullOrEmpty(fileNme))
                    fileNme = response.ResponseUri.Segments[response.ResponseUri.Segments.Length - 1];
                else
                    fileNme = fileNme.Remove(0, (fileNme.IndexOf("filename=") + 9));
                fileNme = HttpUtility.UrlDecode(fileNme);
                var fileFullName = Path.Combine(file, fileNme);
                // An existing file with the target name counts as already downloaded. The response
                // is closed unread, the callback still runs, and the method returns true with msg
                // empty.
                if (IsExistFile(fileFullName))
                {
                    response.Close();
                    if (callBack != null)
                        callBack(fileFullName);
                    return flag;
                }

                using (Stream stream = response.GetResponseStream())
                {
                    long responseLength = response.ContentLength;
                    // The file was just found missing, so this normally resolves to Create. Append
                    // applies only if the file appears in between.
                    using (Stream saveFileStream = new FileStream(fileFullName, IsExistFile(fileFullName) ? FileMode.Append : FileMode.Create))
                    {
                        //用于读取服务器返回的文件流       
                        int size = 0;
                        byte[] buffer = new byte[1024];
                        while ((size = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            saveFileStream.Write(buffer, 0, size);
                        }
                        // As in the dialog variant, the callback gets the path before the file
                        // stream is closed.
                        if (callBack != null)
                            callBack(fileFullName);
                    }
                    msg = "下载成功";
                }
            }
            catch (Exception ex)
            {
                flag = false;
                var message = string.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message);
                ExceptionHelper.Intance.FailOperation(message, ex);
                msg = "下载异常:" + ex.Message + "!";
            }
            return flag;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        static public bool UpLoadFile(string fileName, int? maxSize, string url, out string msg)
        {
            var serverfileName = $"{Path.GetDirectoryName(fileName)}\\{DateTime.Now.ToString("yyMMddhhmmss")}{Path.GetExtension(fileName)}";
            msg = "";
            bool flag = false;
            try
            {
                // A missing local file returns false before any network call.
                if (!IsExistFile(fileName))
                {
                    msg = "文件不存在!";
                    return false;
                }
                var fileInfo = new FileInfo(fileName);
                if (maxSize != null)
                {
                    long fileLength = fileInfo.Length;
                    // maxSize is in megabytes, and a null maxSize skips the check. For maxSize 5
                    // the limit is 5 × 1048576 = 5242880 bytes. The product is unchecked int
                    // arithmetic, so a maxSize of 2048 or more wraps to a negative limit and every
                    // file is rejected.
                    if (fileLength > 1048576 * maxSize)
                    {
                        msg = string.Format("文件不允许超过{0}M", maxSize.Value);
                        return false;
                    }
                }
                WebClient client = new WebClient();
                client.Credentials = CredentialCache.DefaultCredentials;
                client.Headers.Add("Content-Type", "application/form-data");
                // The local path is also sent as the "name" query parameter.
                client.QueryString["name"] = fileName;
                byte[] result = client.UploadFile(new Uri(url), "POST", fileName);
                // The reply must be JSON. Only a returnCode of "1000" counts as success, and msg
                // takes the server's "message" field, which is null when that field is absent.
                JObject jo = JObject.Parse(Encoding.UTF8.GetString(result));
                if (jo["returnCode"]?.ToString() == "1000")
                {
                    flag = true;
                }
                var dataInfo = jo["dataInfo"]?.ToString();
                var message = jo["message"]?.ToString();
                msg = message;
            }
            catch (Exception ex)
            {
                // Network, file or JSON parse errors become false with the exception message.
                msg = ex.Message;
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 上传文件-post
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        static public bool UpLoadPostFile(string fileName, int? maxSize, string url, out string msg)
        {
            var serverfileName = $"{Path.GetDirectoryName(fileName)}\\{DateTime.Now.ToString("yyMMddhhmmss")}{Path.GetExtension(fileName)}";
            msg = "";
            bool flag = false;
            try
            {
                if (!IsExistFile(fileName))
                {
                    msg = "文件不存在!";
                    return false;
                }
                var fileInfo = new FileInfo(fileName);
                if (maxSize != null)
                {
                    long fileLength = fileInfo.Length;
                    if (fileLength > 1048576 * maxSize)
                    {
                        msg = string.Format("文件不允许超过{0}M", maxSize.Value);
                        return false;
                    }
                }
                // The flow matches the UpLoadFile overload above, except that no "name" query
                // parameter is added.
                WebClient client = new WebClient();
                client.Credentials = CredentialCache.DefaultCredentials;
                client.Headers.Add("Content-Type", "application/form-data");
                byte[] result = client.UploadFile(new Uri(url), "POST", fileName);
                JObject jo = JObject.Parse(Encoding.UTF8.GetString(result));
                if (jo["returnCode"]?.ToString() == "1000")
                {
                    flag = true;
                }
                var dataInfo = jo["dataInfo"]?.ToString();
                var message = jo["message"]?.ToString();
                msg = message;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName">文件路径名</param>
        /// <param name="callBack">回调函数(成功与否,文件路径名)的方法</param>
        /// <param name="prossBarAc">进度条显示的方法</param>
        /// <param name="url">上传地址</param>
        /// <returns></returns>
        static public bool UpLoadFile(string fileName, Action<bool, string> callBack, Action<float> prossBarAc, string url, out string msg)
        {
            bool flag = true;
            msg = "";
            try
            {
                if (!IsExistFile(fileName))
                {
                    msg = "文件不存在!";
                    return false;
                }
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fileStream);
                // The boundary comes from the current tick count in hex, which keeps it unlikely
                // to occur inside the file bytes.
                string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "\r\n"); //开始分隔符
                byte[] endbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n"); //结束分隔符
                //请求头部信息
                StringBuilder sbHeader = new StringBuilder();
                // The part header consists of the boundary line, a Content-Disposition naming form
                // field "file" and the file's own name, an octet-stream content type, then the
                // blank line that must come before the bytes.
                sbHeader.Append("--");
                sbHeader.Append(boundary);
                sbHeader.Append("\r\n");
                sbHeader.Append("Content-Disposition: form-data; name=\"");
                sbHeader.Append("file");
                sbHeader.Append("\"; filename=\"");
                sbHeader.Append(Path.GetFileName(fileName));
                sbHeader.Append("\"");
                sbHeader.Append("\r\n");
                sbHeader.Append("Content-Type: ");
                sbHeader.Append("application/octet-stream");
                sbHeader.Append("\r\n");
                sbHeader.Append("\r\n");
                string strPostHeader = sbHeader.ToString();
                byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(strPostHeader);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                request.Method = "POST";
                request.KeepAlive = true;
                // With write buffering off, ContentLength must be set before GetRequestStream, and
                // exactly that many bytes must then be written.
                request.AllowWriteStreamBuffering = false;
                request.Accept = "*/*";
                request.Headers.Add("Accept-Language", "zh-cn");
                request.Headers.Add("Accept-Encoding", "gzip, deflate, br");
                request.Credentials = CredentialCache.DefaultCredentials;
                // Five minutes, in milliseconds.
                request.Timeout = 5 * 60 * 1000;
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                // The body is the part header plus the file bytes plus the closing boundary. A
                // 10000-byte file with a 180-byte header and a 50-byte trailer gives 10230.
                long length = fileStream.Length + postHeaderBytes.Length + endbytes.Length;
                long fileLength = fileStream.Length;
                request.ContentLength = length;

                try
                {
                    int bufferLength = 4096;//每次上传4k
                    byte[] buffer = new byte[bufferLength];
                    long offset = 0;
                    DateTime startTime = DateTime.Now;
                    // The first chunk is read before the loop so the loop can test size up front.
                    int size = r.Read(buffer, 0, bufferLength);
                    Stream postStream = request.GetRequestStream();
                    //发送请求头部消息
                    postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
                    while (size > 0)
                    {
                        postStream.Write(buffer, 0, size);
                        offset += size;
                        // Progress is the percentage of file bytes sent: 4096 of 10000 gives
                        // 40.96. An empty file never enters the loop, so no progress is reported
                        // and the division never runs.
                        prossBarAc?.Invoke(offset * 100.0f / fileLength);
                        size = r.Read(buffer, 0, bufferLength);
                        
                    }
                    //添加尾部的分隔符
                    postStream.Write(endbytes, 0, endbytes.Length);
                    postStream.Close();
                    WebResponse webResponse = null;
                    //读取返回消息
                    try
                    {
                        webResponse = request.GetResponse();
                        Stream s = webResponse.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        // Only the first line of the reply is parsed as an HttpResponse and
                        // converted through ConvertResultEnt.
                        var resultMsg = JsonConvert.DeserializeObject<HttpResponse<object>>(sr.ReadLine()).ConvertResultEnt();
                        s.Close();
                        sr.Close();
                        // A null result counts as failure. Success and failure both pass the file
                        // path to the callback, and msg falls back to fixed texts when the server
                        // gives none.
                        if (resultMsg?.ResultFlg ?? false)
                        {
                            flag = true;
                            msg = resultMsg?.ResultMsg ?? "导入成功!";
                            callBack?.Invoke(true, fileName);
                        }
                        else
                        {
                            flag = false;
                            msg = resultMsg?.ResultMsg ?? "导入失败!";
                            callBack?.Invoke(false, fileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed or unreadable response becomes a failure carrying the exception
                        // message.
                        msg = ex.Message;
                        flag = false;
                        callBack?.Invoke(false, fileName);
                    }
                    finally
                    {
                        if (webResponse != null)
                        {
                            webResponse.Close();
                            webResponse = null;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Errors while writing the body are reported the same way, with the callback
                    // told of the failure.
                    msg = ex.Message;
                    flag = false;
                    callBack?.Invoke(false, fileName);
                }
                finally
                {
                    // Runs whatever happened above: releases the file and reader and aborts the
                    // request.
                    fileStream.Close();
                    r.Close();
                    request.Abort();
                }
            }
            catch (Exception ex)
            {
                // Errors before the transfer starts, such as opening the file or creating the
                // request, return false without invoking the callback.
                msg = ex.Message;
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        static public bool IsExistFile(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// 创建文件,并可使用默认字符串初始化内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="defaultStr"></param>
        static public void CreateFile(string filePath, string defaultStr = "")
        {
            // File.Create truncates an existing file, so the content always starts empty.
            // defaultStr is then written in UTF-8 with a trailing newline.
            var fs = File.Create(filePath);
            fs.Close();
            fs.Dispose();

            if (!string.IsNullOrEmpty(defaultStr))
            {
                StreamWriter writer = new StreamWriter(filePath, true, Encoding.UTF8);
                writer.WriteLine(defaultStr);
                writer.Close();
                writer.Dispose();
            }
        }

        /// <summary>
        /// 写文本文件
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="Strings"></param>
        static public void WriteFile(string Path, string Strings)
        {
            if (!File.Exists(Path))
            {
                var fs = File.Create(Path);
                fs.Close();
                fs.Dispose();
            }
            // Appends Strings plus a newline in UTF-8 and keeps the existing content.
            StreamWriter writer = new StreamWriter(Path, true, System.Text.Encoding.UTF8);
            writer.WriteLine(Strings);
            writer.Close();
            writer.Dispose();
        }

        /// <summary>
        /// 读文本文件
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        static public string ReadFile(string Path)
        {
            string s = "";
            if (!File.Exists(Path))
            {
                s = "不存在相应的目录";
            }
            else
            {
                // Reads using GB2312. A missing file returns a fixed message text instead of
                // throwing.
                StreamReader reader = new StreamReader(Path, System.Text.Encoding.GetEncoding("gb2312"));
                s = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
            }
            return s;
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="strings"></param>
        static public void FileAdd(string Path, string strings)
        {
            // AppendText creates the file if it is missing and writes UTF-8 without adding a
            // newline.
            StreamWriter sw = File.AppendText(Path);
            sw.Write(strings);
            sw.Flush();
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// 文件拷贝
        /// </summary>
        /// <param name="OrignFile"></param>
        /// <param name="NewFile"></param>
        static public void FileCoppy(string OrignFile, string NewFile)
        {
            // Overwrites NewFile if it already exists.
            File.Copy(OrignFile, NewFile, true);
        }

        /// <summary>
        /// 文件删除
        /// </summary>
        /// <param name="Path"></param>
        static public void FileDel(string Path)
        {
            File.Delete(Path);
        }

        /// <summary>
        /// 文件剪切
        /// </summary>
        /// <param name="OrignFile"></param>
        /// <param name="NewFile"></param>
        static public void FileMove(string OrignFile, string NewFile)
        {
            // File.Move throws if NewFile already exists; FileMove1 avoids that by deleting the
            // target first.
            File.Move(OrignFile, NewFile);
        }

        /// <summary>
        /// 移动文件:将指定文件移动到新目录,并替换原来的文件
        /// </summary>
        /// <param name="sourceFilePath">源文件路径</param>
        /// <param name="descDirectoryPath">目的地目录</param>
        static public void FileMove1(string sourceFilePath, string descDirectoryPath)
        {
            // Nothing happens when DirFileHelper.IsExistDirectory reports the destination missing.
            // Otherwise, a same-named file already there is deleted so that Move does not fail.
            var fileName = GetFileName(sourceFilePath);
            if (DirFileHelper.IsExistDirectory(descDirectoryPath))
            {
                if (IsExistFile(descDirectoryPath + "\\" + fileName))
                {
                    //如果目的地已经存在文件,在删除之
                    DeleteFile(descDirectoryPath + "\\" + fileName);
                }
                File.Move(sourceFilePath, descDirectoryPath + "\\" + fileName);
            }
        }

        /// <summary> 
        /// 获取指定文件的文件名，包括后缀名
        /// </summary>
        static public string GetFileName(string filePath)
        {
            // Empty input, or any exception from FileInfo such as illegal path characters, yields
            // an empty string.
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    return string.Empty;
                }
                FileInfo fi = new FileInfo(filePath);
                return fi.Name;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取文件后缀名-带.
        /// </summary>
        /// <param name="filename">文件名</param> 
        static public string GetPostfixStr(string filename)
        {
            // Takes everything from the last dot to the end, so "a.tar.gz" gives ".gz" and a name
            // without a dot gives empty. A dot in a directory name also counts: "dir.v2\file"
            // gives ".v2\file".
            int start = filename.LastIndexOf(".");
            if (start < 0)
                return string.Empty;

            int length = filename.Length;

            string postfix = filename.Substring(start, length - start);

            return postfix;
        }

        /// <summary>
        /// 获取扩展名
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        static public string GetExtension(string filename)
        {
            return Path.GetExtension(filename);
        }

        /// <summary> 
        /// 得到文件的大小（单位B）
        /// </summary>
        /// <param name="filePath">文件路径</param> 
        static public int GetFileSize(string filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            // The cast keeps only the low 32 bits of Length, so files of 2 GiB or more come out
            // wrong.
            return (int)fi.Length;
        }

        /// <summary> 
        /// 获取指定文件详细属性
        /// </summary>
        /// <param name="filePath">文件详细路径</param> 
        /// <returns></returns> 
        static public string GetFileAttibe(string filePath)
        {
            string str = "";

            FileInfo objFI = new FileInfo(filePath);

            // Builds an HTML fragment separated by <br>. For a missing file, reading Length throws
            // FileNotFoundException.
            str += "详细路径:" + objFI.FullName + "<br>文件名称:" + objFI.Name + "<br>文件长度:" + objFI.Length.ToString() + "字节<br>创建时间" + objFI.CreationTime.ToString() + "<br>最后访问时间:" + objFI.LastAccessTime.ToString() + "<br>修改时间:" + objFI.LastWriteTime.ToString() + "<br>所在目录:" + objFI.DirectoryName + "<br>扩展名:" + objFI.Extension;

            return str;
        }

        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        static public FileInfo GetFileInfo(string filePath)
        {
            return new FileInfo(filePath);
        }

        /// <summary>
        /// 获取文本行数
        /// </summary>
        /// <param name="filePath"></param>
        static public int GetLineCount(string filePath)
        {
            // Loads every line into memory just to count them.
            return File.ReadAllLines(filePath).Length;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="file"></param>
        static public void DeleteFile(string file)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 文件->Json
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        static public string GetJsonFromFile(string fileName)
        {
            // The encoding comes from FileEncoding.EncodingType.GetType, evaluated before the
            // reader opens. The catch covers only the read, so a missing file still throws from
            // the constructor.
            using (StreamReader reader = new StreamReader(fileName, FileEncoding.EncodingType.GetType(fileName)))
            {
                try
                {
                    return reader.ReadToEnd();
                }
                catch { return null; }
            }
        }

        /// <summary>
        /// 写json到文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="json"></param>
        static public void WriteJsonFile(string path,string json)
        {
            if (!File.Exists(path))
            {
                var fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
                fs.Dispose();
            }
                
            // WriteAllText replaces the whole file content with json, encoded as UTF-8.
            File.WriteAllText(path, json, Encoding.UTF8);
        }

        /// <summary>
        /// 文件->Json
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        static public string GetJsonFromFile(string fileName, Encoding encoding)
        {
            // Same as the overload above, but the caller chooses the encoding.
            using (StreamReader reader = new StreamReader(fileName, encoding))
            {
                try
                {
                    return reader.ReadToEnd();
                }
                catch { return null; }
            }
        }

    }
}
