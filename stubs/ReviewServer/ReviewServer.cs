/*
 * Stand-in for the review server that the viewer's ectd4:// and ectdx:// links name, written from the
 * viewer's calls alone (RiViewerApi and its Raacs annotation client). It serves one application folder
 * on localhost: the handshake, the backbone and study tagging files as zips, documents, checksum tasks
 * computed from the files, the reuse lookup, a sign-in answer with no accounts, and the review-status
 * SOAP service, which keeps in memory every status set through it.
 * Usage: ReviewServer.exe <application folder> <port>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace ReviewServer
{
    public class Server
    {
        private const string Servlet = "EctdDesktopServlet";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace XLink = "http://www.w3c.org/1999/xlink";
        private static readonly string[] Statuses = { "Not Reviewed", "Need Attention", "Q.C. Pass", "Approved" };
        private readonly string folder;
        private readonly string baseUrl;
        private readonly HttpListener listener = new HttpListener();
        private readonly List<XElement> reviewStatuses = new List<XElement>();
        private DateTime lastModified = DateTime.UtcNow;
        private Task<List<Dictionary<string, object>>> checksumTask;

        public Server(string folder, int port)
        {
            this.folder = Path.GetFullPath(folder).TrimEnd('/', '\\');
            baseUrl = "http://localhost:" + port + "/";
            listener.Prefixes.Add(baseUrl);
        }

        /// <summary>The review link that opens this server's application in the viewer.</summary>
        public string Link => "ectd4://" + baseUrl + Servlet + "?action=handshake";

        public static void Main(string[] args)
        {
            if (args.Length != 2 || !Directory.Exists(args[0]))
            {
                Console.WriteLine("Usage: ReviewServer.exe <application folder> <port>");
                Environment.Exit(2);
            }
            var server = new Server(args[0], int.Parse(args[1]));
            server.Start();
            Console.WriteLine("Serving " + server.folder + ", review link: " + server.Link);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return; // stopped
                    }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            string type = "text/xml; charset=utf-8";
            byte[] body;
            try
            {
                body = Answer(context.Request, ref type);
            }
            catch (Exception ex)
            {
                body = Encoding.UTF8.GetBytes(ex.Message);
                response.StatusCode = ex is FileNotFoundException ? 404 : 500;
                type = "text/plain; charset=utf-8";
            }
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + response.StatusCode);
            response.KeepAlive = false;
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private byte[] Answer(HttpListenerRequest request, ref string type)
        {
            string path = request.Url.AbsolutePath.Trim('/');
            var query = request.QueryString;
            if (path == "Raacs/AnnotationWSImplService")
            {
                return Encoding.UTF8.GetBytes(Annotation(XDocument.Load(request.InputStream)).ToString(SaveOptions.DisableFormatting));
            }
            if (path == "UserServlet" && query["action"] == "login")
            {
                // Sign-in stand-in: no accounts; every user may set review statuses.
                return Xml(new XElement("user", new XElement("name", query["username"]),
                    new XElement("privilege", new XElement("reviewNote", 0), new XElement("createTask", 0), new XElement("reviewStatus", 1))));
            }
            if (path != Servlet)
            {
                throw new FileNotFoundException(path);
            }
            switch (query["action"])
            {
                case "handshake":
                    return Xml(Handshake());
                case "get-toc":
                    type = "application/zip";
                    return Zip(BackboneFiles());
                case "get-stf":
                    type = "application/zip";
                    return Zip(StfFiles());
                case "keep-alive":
                    return Xml(new XElement("alive", DateTime.UtcNow.ToString("o")));
                case "get-document":
                    type = "application/octet-stream";
                    return File.ReadAllBytes(InFolder(query["path"]));
                case "get-document-by-uuid":
                    type = "application/octet-stream";
                    return File.ReadAllBytes(Documents().FirstOrDefault(d => d.Id == query["uuid"])?.File ?? throw new FileNotFoundException(query["uuid"]));
                case "find-document-info-by-uuids":
                    type = "application/json; charset=utf-8";
                    return Json(Documents().Where(d => d.Id != null && query["uuids"].Split(',').Contains(d.Id)).Select(d => d.Info(folder)).ToList());
                case "create-checksum-task":
                    type = "application/json; charset=utf-8";
                    lock (this)
                    {
                        checksumTask = Task.Run(() => Checksums());
                    }
                    return ChecksumStatus();
                case "get-checksum-task-status":
                    type = "application/json; charset=utf-8";
                    return ChecksumStatus();
                case "get-checksum-task-result":
                    type = "application/json; charset=utf-8";
                    return Json(checksumTask != null && checksumTask.IsCompleted ? checksumTask.Result : new List<Dictionary<string, object>>());
            }
            throw new FileNotFoundException(query["action"]);
        }

        /// <summary>The handshake: this server's address for every function the viewer reads, with its parameters.</summary>
        private XElement Handshake()
        {
            string servlet = baseUrl + Servlet + "?action=";
            XElement fn(string name, string url, params string[] parameters) => new XElement("fn", new XAttribute("name", name),
                new XElement("callback-fn", url),
                new XElement("parameters", Enumerable.Range(0, parameters.Length / 2).Select(i => new XElement("param", new XAttribute("name", parameters[2 * i]), parameters[2 * i + 1]))));
            List<string> backbone = BackboneFiles();
            string[] sequences = backbone.Where(f => IsUnit(f) && Path.GetDirectoryName(f) != folder).Select(f => Path.GetFileName(Path.GetDirectoryName(f))).Distinct().ToArray();
            return new XElement("ectdxhandshakemessage", new XElement("callbackfunctions",
                fn("get-toc", servlet + "get-toc", "application-number", Path.GetFileName(folder), "asType", "Application",
                    "toc-version", Version(backbone), "refSequences", string.Join(",", sequences)),
                fn("get-stf", servlet + "get-stf", "stf-version", Version(StfFiles())),
                fn("get-document", servlet + "get-document{0}&path={1}"),
                fn("get-document-by-uuid", servlet + "get-document-by-uuid{0}&uuid={1}"),
                fn("find-document-info-by-uuids", servlet + "find-document-info-by-uuids{0}&uuids={1}"),
                fn("create-checksum-task", servlet + "create-checksum-task"),
                fn("get-checksum-task-status", servlet + "get-checksum-task-status"),
                fn("get-checksum-task-result", servlet + "get-checksum-task-result"),
                fn("keep-alive", servlet + "keep-alive", "timeout", "60"),
                fn("get-user-servlet", baseUrl + "UserServlet?action=", "current-user", Environment.UserName),
                fn("get-raacs-webservice", baseUrl + "Raacs/AnnotationWSImplService", "ectd-path", Uri.EscapeDataString(folder))));
        }

        /// <summary>The review-status SOAP service: one call in, its answer in the request's namespace.</summary>
        private XDocument Annotation(XDocument request)
        {
            XElement call = request.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            string arg(string name) => call.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";
            string result = null;
            lock (reviewStatuses)
            {
                switch (call.Name.LocalName)
                {
                    case "test":
                        break;
                    case "getAllReviewStatusWS":
                        result = new XElement("reviewStatus", Statuses.Select(s => new XElement("name", s))).ToString();
                        break;
                    case "updateReviewStatusListWS":
                        foreach (XElement set in XElement.Parse(arg("arg0")).Elements("reviewStatus"))
                        {
                            SetReviewStatus(set);
                        }
                        break;
                    case "getSingleReviewStatus":
                        result = reviewStatuses.FirstOrDefault(r => Key(r.Element("annotatedObject")) == Key(XElement.Parse(arg("arg0"))))?.ToString() ?? "";
                        break;
                    case "getReviewStatusIndicationWS":
                        XElement application = XElement.Parse(arg("arg0"));
                        result = new XElement("status-indication", new XAttribute("lastModifiedTime", lastModified.ToString("o")),
                            reviewStatuses.Where(r => Same(r.Element("annotatedObject"), application, "ectdNum", "eCTDPath"))
                                .Select(r => new XElement("item", new XElement("userName", (string)r.Element("username")), r.Element("status"), r.Element("annotatedObject")))).ToString();
                        break;
                    default:
                        throw new NotSupportedException(call.Name.LocalName);
                }
            }
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                new XElement(call.Name.Namespace + (call.Name.LocalName + "Response"), result == null ? null : new XElement("return", result)))));
        }

        /// <summary>Stores one reviewStatus of an update: by its id where it has one, else by its annotated object.</summary>
        private void SetReviewStatus(XElement set)
        {
            XElement target = set.Element("annotatedObject");
            XElement stored = reviewStatuses.FirstOrDefault(r => set.Element("id") != null ? (string)r.Element("id") == (string)set.Element("id") : Key(r.Element("annotatedObject")) == Key(target));
            if (stored == null)
            {
                stored = new XElement("reviewStatus", new XElement("id", reviewStatuses.Count + 1), new XElement("username"), new XElement("status"), new XElement("annotatedObject"));
                reviewStatuses.Add(stored);
            }
            stored.Element("username").Value = (string)set.Element("username") ?? "";
            stored.Element("status").Value = (string)set.Element("status") ?? "";
            stored.Element("annotatedObject").ReplaceWith(new XElement(target));
            lastModified = DateTime.UtcNow;
        }

        private static string Key(XElement annotatedObject) => string.Join("|", new[] { "eCTDPath", "ectdNum", "ectdSeqNum", "leafId" }.Select(n => ((string)annotatedObject.Element(n) ?? "").Trim()));

        private static bool Same(XElement a, XElement b, params string[] names) => names.All(n => ((string)a.Element(n) ?? "").Trim() == ((string)b.Element(n) ?? "").Trim());

        private byte[] ChecksumStatus()
        {
            string status = checksumTask == null ? "none" : checksumTask.IsFaulted ? "ERROR" : checksumTask.IsCompleted ? "finished" : "processing";
            return Json(new Dictionary<string, object> { { "status", status } });
        }

        /// <summary>
        /// One entry a file: each sequence's submissionunit.xml (stated in sha256.txt) or index.xml
        /// (stated in index-md5.txt), and each document its backbone lists, its checksum computed from the file.
        /// </summary>
        private List<Dictionary<string, object>> Checksums()
        {
            var list = new List<Dictionary<string, object>>();
            void add(string file, string title, string stated, string algorithm, bool backbone)
            {
                string calculated = File.Exists(file) ? Hash(file, algorithm) : "";
                list.Add(new Dictionary<string, object>
                {
                    { "path", file }, { "title", title }, { "checksum", stated ?? "" }, { "calculatedChecksum", calculated },
                    { "isBackboneFile", backbone ? "true" : "false" },
                    { "checksumStatus", calculated == "" ? "FileNotFound" : string.Equals(calculated, stated, StringComparison.OrdinalIgnoreCase) ? "Pass" : "Fail" },
                });
            }
            List<string> backbone = BackboneFiles();
            foreach (string unit in backbone.Where(IsUnit))
            {
                bool v4 = Path.GetFileName(unit).ToLowerInvariant() == "submissionunit.xml";
                string stated = Path.Combine(Path.GetDirectoryName(unit), v4 ? "sha256.txt" : "index-md5.txt");
                add(unit, Path.GetFileName(unit), File.Exists(stated) ? File.ReadAllText(stated).Trim().Split(' ', '\t', '\r', '\n')[0] : "", v4 ? "SHA256" : "MD5", true);
            }
            foreach (Doc d in Documents())
            {
                add(d.File, d.Title, d.Stated, d.Algorithm, backbone.Contains(d.File));
            }
            return list;
        }

        private static string Hash(string file, string algorithm)
        {
            using (HashAlgorithm hash = algorithm.ToUpperInvariant().Replace("-", "") == "SHA256" ? (HashAlgorithm)SHA256.Create() : MD5.Create())
            using (FileStream stream = File.OpenRead(file))
            {
                return string.Concat(hash.ComputeHash(stream).Select(b => b.ToString("x2")));
            }
        }

        private static bool IsUnit(string file) => new[] { "submissionunit.xml", "index.xml" }.Contains(Path.GetFileName(file).ToLowerInvariant());

        /// <summary>
        /// The files the viewer opens an application from: each sequence's submissionunit.xml or
        /// index.xml with its checksum file, and the regional XML that an index.xml's module 1 names.
        /// </summary>
        private List<string> BackboneFiles()
        {
            var files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Where(f => IsUnit(f) || new[] { "sha256.txt", "index-md5.txt" }.Contains(Path.GetFileName(f).ToLowerInvariant())).ToList();
            foreach (string index in files.Where(f => Path.GetFileName(f).ToLowerInvariant() == "index.xml").ToList())
            {
                files.AddRange(Leaves(index).Where(l => l.Ancestors().Any(a => a.Name.LocalName.StartsWith("m1-")))
                    .Select(l => Resolve(index, (string)l.Attribute(XLink + "href"))).Where(f => f.EndsWith(".xml") && File.Exists(f)));
            }
            return files.Distinct().ToList();
        }

        /// <summary>The study tagging files: XML files whose root element is study.</summary>
        private List<string> StfFiles()
        {
            return Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories).Where(f =>
            {
                try
                {
                    using (XmlReader reader = XmlReader.Create(f, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                    {
                        return reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "study";
                    }
                }
                catch (XmlException)
                {
                    return false;
                }
            }).ToList();
        }

        /// <summary>The documents the backbone lists: v4.0 documents of each submissionunit.xml, v3.2.2 leaves of each index.xml and regional XML.</summary>
        private List<Doc> Documents()
        {
            var docs = new List<Doc>();
            foreach (string file in BackboneFiles().Where(f => f.EndsWith(".xml")))
            {
                XDocument xml = XDocument.Load(file);
                if (Path.GetFileName(file).ToLowerInvariant() == "submissionunit.xml")
                {
                    string seq = (string)xml.Descendants().FirstOrDefault(e => e.Name.LocalName == "sequenceNumber")?.Attribute("value") ?? Path.GetFileName(Path.GetDirectoryName(file));
                    foreach (XElement doc in xml.Descendants().Where(e => e.Name.LocalName == "document"))
                    {
                        XElement child(XElement e, string name) => e?.Elements().FirstOrDefault(c => c.Name.LocalName == name);
                        XElement text = child(doc, "text");
                        string reference = (string)child(text, "reference")?.Attribute("value") ?? "";
                        docs.Add(new Doc
                        {
                            Id = (string)child(doc, "id")?.Attribute("root"), Title = (string)child(doc, "title")?.Attribute("value") ?? "",
                            Algorithm = (string)text?.Attribute("integrityCheckAlgorithm") ?? "SHA256", Stated = child(text, "integrityCheck")?.Value ?? "",
                            Reference = reference, Sequence = seq, File = Resolve(file, reference), MediaType = (string)text?.Attribute("mediaType") ?? "",
                        });
                    }
                }
                else
                {
                    foreach (XElement leaf in Leaves(file))
                    {
                        string reference = (string)leaf.Attribute(XLink + "href") ?? "";
                        docs.Add(new Doc
                        {
                            Id = (string)leaf.Attribute("ID"), Title = (string)leaf.Elements().FirstOrDefault(e => e.Name.LocalName == "title") ?? "",
                            Algorithm = (string)leaf.Attribute("checksum-type") ?? "MD5", Stated = (string)leaf.Attribute("checksum") ?? "",
                            Reference = reference, File = Resolve(file, reference),
                        });
                    }
                }
            }
            return docs;
        }

        private static IEnumerable<XElement> Leaves(string file) => XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "leaf" && e.Attribute(XLink + "href") != null);

        private static string Resolve(string backbone, string reference) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(backbone), reference.Replace('\\', '/')));

        /// <summary>A file of the application folder by its path relative to the folder.</summary>
        private string InFolder(string relative)
        {
            string file = Path.GetFullPath(Path.Combine(folder, (relative ?? "").Replace('\\', '/')));
            if (!file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                throw new FileNotFoundException(relative);
            }
            return file;
        }

        /// <summary>Changes whenever one of the files is written.</summary>
        private static string Version(List<string> files) => files.Select(f => File.GetLastWriteTimeUtc(f).Ticks).DefaultIfEmpty(0).Max().ToString();

        private byte[] Zip(List<string> files)
        {
            using (var memory = new MemoryStream())
            {
                using (var zip = new ZipArchive(memory, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                    {
                        using (Stream entry = zip.CreateEntry(file.Substring(folder.Length + 1).Replace('\\', '/')).Open())
                        {
                            byte[] bytes = File.ReadAllBytes(file);
                            entry.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                return memory.ToArray();
            }
        }

        private static byte[] Xml(XElement xml) => Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml.ToString(SaveOptions.DisableFormatting));

        private static byte[] Json(object value) => Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(value));

        private class Doc
        {
            public string Id, Title, Algorithm, Stated, Reference, Sequence, File, MediaType;

            /// <summary>The fields the viewer's reuse lookup reads.</summary>
            public Dictionary<string, object> Info(string application) => new Dictionary<string, object>
            {
                { "documentRootId", Id }, { "title", Title }, { "integrityCheck", Stated }, { "integrityCheckAlgorithm", Algorithm },
                { "referencePath", Reference }, { "submissionUnit", Sequence ?? "" }, { "documentPath", File }, { "applicationPath", application },
                { "extensionAttrs", new Dictionary<string, object> { { "text_mediaType", MediaType ?? "" } } },
            };
        }
    }
}
