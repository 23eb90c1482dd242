/*
 * Stub: a small working replacement of the airport system's JSON web service, for tests and the
 * example on this machine only. It listens with HttpListener on the loopback address that
 * SystemConfig/ServerSetting.json names (ServerUrl.Server_Path), or on the prefix given as the
 * first argument, and keeps the records of each resource in memory. Paths:
 *   POST <resource>/list    condition {} or {"Field":value,...}: dataInfo is the array of stored
 *                           records whose fields equal every given one
 *   POST <resource>/get     the same condition: dataInfo is the first matching record, or null
 *   POST <resource>/save    one record or an array of records: each replaces the stored record
 *                           whose key field has the same value, or is added; dataInfo is what
 *                           was posted. A record's key field is Id when it has one, else Name,
 *                           else its first field
 *   POST <resource>/delete  {"datas":[keys]} (a record matches a key when its key field equals
 *                           it) or {"Field":value}: removes the matches; dataInfo is null
 *   POST upload             multipart/form-data: keeps the file under its file name
 *   GET  download/<name>    the file's bytes with Content-Disposition: attachment;
 *                           filename=<url-encoded name>; a JSON error when there is no such file
 * Every JSON reply is {"returnCode":...,"message":...,"dataInfo":...}: 1000 on success, 1004 with
 * the exception's message when the request can't be handled. Values compare as text: a string by
 * its content, anything else by its JSON text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyleNo.Common.Stubs
{
    /// <summary>
    /// Web服务的替代
    /// </summary>
    public static class ApiServer
    {
        private static readonly Dictionary<string, List<JObject>> records = new Dictionary<string, List<JObject>>();
        private static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        private static readonly object sync = new object();

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : SystemConfig.Instance.SystemServerInfo.ServerUrl.Server_Path;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("ApiServer stub listening on " + prefix + " (Ctrl+C to stop)");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            try
            {
                if (context.Request.HttpMethod == "GET" && path.StartsWith("download/"))
                {
                    Download(context, Uri.UnescapeDataString(path.Substring("download/".Length)));
                    return;
                }
                byte[] body;
                using (MemoryStream stream = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(stream);
                    body = stream.ToArray();
                }
                int slash = path.LastIndexOf('/');
                if (path == "upload")
                {
                    Reply(context, 1000, "上传成功", Upload(context.Request, body));
                }
                else if (context.Request.HttpMethod == "POST" && slash > 0)
                {
                    JToken data = JToken.Parse(Encoding.UTF8.GetString(body));
                    Reply(context, 1000, "操作成功", Records(path.Substring(0, slash), path.Substring(slash + 1), data));
                }
                else
                {
                    throw new NotSupportedException("不支持的请求: " + context.Request.HttpMethod + " " + path);
                }
            }
            catch (Exception ex)
            {
                Reply(context, 1004, ex.Message, null);
            }
        }

        private static JToken Records(string resource, string action, JToken data)
        {
            lock (sync)
            {
                List<JObject> list;
                if (!records.TryGetValue(resource, out list))
                {
                    list = records[resource] = new List<JObject>();
                }
                switch (action)
                {
                    case "list":
                        return new JArray(list.Where(r => Matches(r, (JObject)data)));
                    case "get":
                        return list.FirstOrDefault(r => Matches(r, (JObject)data));
                    case "save":
                        foreach (JObject record in data is JArray ? data.Children<JObject>().ToList() : new List<JObject> { (JObject)data })
                        {
                            string key = Text(Key(record));
                            int index = list.FindIndex(r => Text(Key(r)) == key);
                            if (index >= 0)
                            {
                                list[index] = record;
                            }
                            else
                            {
                                list.Add(record);
                            }
                        }
                        return data;
                    case "delete":
                        JArray keys = data["datas"] as JArray;
                        list.RemoveAll(r => keys == null ? Matches(r, (JObject)data) : keys.Any(k => Text(Key(r)) == Text(k)));
                        return null;
                    default:
                        throw new NotSupportedException("不支持的操作: " + action);
                }
            }
        }

        /// <summary>
        /// 记录的主键值: Id, 没有时Name, 再没有时第一个字段
        /// </summary>
        private static JToken Key(JObject record)
        {
            return record["Id"] ?? record["Name"] ?? record.Properties().First().Value;
        }

        private static bool Matches(JObject record, JObject condition)
        {
            return condition.Properties().All(c => record[c.Name] != null && Text(record[c.Name]) == Text(c.Value));
        }

        private static string Text(JToken value)
        {
            return value.Type == JTokenType.String ? (string)value : value.ToString(Formatting.None);
        }

        private static string Upload(HttpListenerRequest request, byte[] body)
        {
            string contentType = request.ContentType ?? "";
            if (!contentType.StartsWith("multipart/form-data"))
            {
                throw new InvalidDataException("上传须为 multipart/form-data");
            }
            // ISO-8859-1 maps each byte to one char, so indexes in the text are indexes in the body.
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string text = latin1.GetString(body);
            string boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + "boundary=".Length).Trim('"');
            int nameAt = text.IndexOf("filename=\"") + "filename=\"".Length;
            string name = Encoding.UTF8.GetString(latin1.GetBytes(text.Substring(nameAt, text.IndexOf('"', nameAt) - nameAt)));
            int start = text.IndexOf("\r\n\r\n", nameAt) + 4;
            byte[] content = new byte[text.IndexOf("\r\n" + boundary, start) - start];
            Buffer.BlockCopy(body, start, content, 0, content.Length);
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidDataException("没有上传文件名");
            }
            name = Path.GetFileName(name);
            lock (sync)
            {
                files[name] = content;
            }
            return name;
        }

        private static void Download(HttpListenerContext context, string name)
        {
            byte[] content;
            lock (sync)
            {
                files.TryGetValue(name, out content);
            }
            if (content == null)
            {
                Reply(context, 1004, "文件不存在: " + name, null);
                return;
            }
            context.Response.ContentType = "application/octet-stream";
            context.Response.AddHeader("Content-Disposition", "attachment; filename=" + Uri.EscapeDataString(name));
            Write(context, content);
        }

        private static void Reply(HttpListenerContext context, int code, string message, JToken dataInfo)
        {
            JObject reply = new JObject
            {
                ["returnCode"] = code,
                ["message"] = message,
                ["dataInfo"] = dataInfo ?? JValue.CreateNull()
            };
            context.Response.ContentType = "application/json;charset=utf-8";
            Write(context, new UTF8Encoding(false).GetBytes(reply.ToString(Formatting.None)));
        }

        private static void Write(HttpListenerContext context, byte[] content)
        {
            context.Response.ContentLength64 = content.Length;
            context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }
    }
}
