// Stand-in for the game's HTTP server and CDN: not the product's server; written from the client's
// requests in src/ (HttpManager, HttpDownloader, LazyBundleManager). On http://127.0.0.1:<port>/ only:
// a GET of a file under the folder serves that file; any request under /api/ is answered with JSON
// echoing its method, path and parameters (query and form); anything else is 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace GameServer {
	public class HttpServer {
		readonly HttpListener listener = new HttpListener();
		readonly string root;

		// port 0 takes a free one.
		public HttpServer(int port, string folder) {
			Port = port != 0 ? port : FreePort();
			root = Path.GetFullPath(folder);
			listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
		}

		public int Port { get; private set; }

		public void Start() {
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public void Stop() {
			listener.Close();
		}

		static int FreePort() {
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		void Accept() {
			try {
				while (true) {
					HttpListenerContext ctx = listener.GetContext();
					ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
				}
			} catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) {
			}
		}

		void Answer(HttpListenerContext ctx) {
			HttpListenerRequest req = ctx.Request;
			string path = Uri.UnescapeDataString(req.Url.AbsolutePath);
			string file = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
			int status = 200;
			string type = "application/octet-stream";
			byte[] body;
			if (path.StartsWith("/api/")) {
				body = Encoding.UTF8.GetBytes(Echo(req, path));
				type = "application/json";
			} else if (req.HttpMethod == "GET" && file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file)) {
				body = File.ReadAllBytes(file);
			} else {
				status = 404;
				body = Encoding.UTF8.GetBytes("not found: " + path);
				type = "text/plain";
			}
			Console.WriteLine("http: " + req.HttpMethod + " " + req.Url.PathAndQuery + " -> " + status);
			try {
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = type;
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			} catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException) {
			}
		}

		static string Echo(HttpListenerRequest req, string path) {
			Dictionary<string, string> fields = new Dictionary<string, string>();
			Add(fields, req.Url.Query);
			if (req.HasEntityBody) {
				using (StreamReader r = new StreamReader(req.InputStream, req.ContentEncoding)) {
					Add(fields, r.ReadToEnd());
				}
			}
			return JsonSerializer.Serialize(new Dictionary<string, object> { { "method", req.HttpMethod }, { "path", path }, { "params", fields } });
		}

		static void Add(Dictionary<string, string> into, string form) {
			var values = HttpUtility.ParseQueryString(form);
			foreach (string key in values.AllKeys) {
				if (key != null) {
					into[key] = values[key];
				}
			}
		}
	}
}
