// Stand-in for the vendor's hosts that PriviTec Manager (002_JalmeZa) and PriviTec (001_PriviTec)
// reach over HTTP. It runs as the programs' HTTP proxy (http_proxy=http://127.0.0.1:8119/), so their
// URLs stay as written, and answers by host and path:
//   www.evalkeys.example, www.checklist-vendor.example  /cgi-bin/PriviTecAdmin/ReqEvalKey.pl:
//       the licence server; it always refuses (and notes each request in keyrequests.log).
//   www.support-vendor.example  /cgi-bin/PriviTecAdmin/ReqSupport.pl:
//       the support desk; keeps each posted report in reports/, refuses a report without an email.
//   downloads.example  /netcf/<.NET Compact Framework CAB file>: a blank placeholder file.
//   any other host: forwarded as a plain proxy would.
// Usage: VendorHosts.exe [port] [data folder]; the data folder is the program's own by default
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace VendorHosts
{
	public class VendorHostsServer
	{
		public const string KEY_SCRIPT = "/cgi-bin/PriviTecAdmin/ReqEvalKey.pl";
		public const string SUPPORT_SCRIPT = "/cgi-bin/PriviTecAdmin/ReqSupport.pl";

		private HttpListener listener = new HttpListener();
		private string dataDir;
		private int reportCount = 0;

		public VendorHostsServer(int port, string dataDir)
		{
			this.dataDir = dataDir;
			Directory.CreateDirectory(Path.Combine(dataDir, "reports"));
			listener.Prefixes.Add("http://*:" + port + "/");
		}

		public string getReportsDir()
		{
			return Path.Combine(dataDir, "reports");
		}

		public string getKeyRequestsLog()
		{
			return Path.Combine(dataDir, "keyrequests.log");
		}

		public void start()
		{
			listener.Start();
			Thread thread = new Thread(serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void stop()
		{
			listener.Close();
		}

		private void serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { answer(context); });
			}
		}

		private void answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			// a proxy request names the whole address; the listener's Url has the listener's port instead
			Uri target = request.RawUrl.StartsWith("http://") ? new Uri(request.RawUrl) : new Uri("http://" + request.Headers["Host"] + request.RawUrl);
			string host = target.Host.ToLower();
			string path = target.AbsolutePath;
			try
			{
				if ((host == "www.evalkeys.example" || host == "www.checklist-vendor.example") && path == KEY_SCRIPT)
					answerKeyRequest(context);
				else if (host == "www.support-vendor.example" && path == SUPPORT_SCRIPT)
					answerSupportRequest(context);
				else if (host == "downloads.example")
					answerDownload(context, path);
				else if (host == "www.evalkeys.example" || host == "www.checklist-vendor.example" || host == "www.support-vendor.example")
					write(context.Response, 404, "text/plain", Encoding.ASCII.GetBytes("Not found"));
				else
					forward(context, target);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(target + ": " + e.Message);
				try { write(context.Response, 502, "text/plain", Encoding.ASCII.GetBytes(e.Message)); }
				catch (Exception) { }
			}
		}

		private NameValueCollection readParameters(HttpListenerRequest request)
		{
			NameValueCollection parameters = HttpUtility.ParseQueryString(request.Url.Query);
			if (request.HasEntityBody)
			{
				string body = new StreamReader(request.InputStream, Encoding.ASCII).ReadToEnd();
				parameters.Add(HttpUtility.ParseQueryString(body));
			}
			return parameters;
		}

		private void answerKeyRequest(HttpListenerContext context)
		{
			NameValueCollection parameters = readParameters(context.Request);
			lock (this)
			{
				File.AppendAllText(getKeyRequestsLog(), context.Request.Headers["Host"] + " " + parameters + Environment.NewLine);
			}
			writeResponse(context.Response, "failure", "No evaluation key was issued for " + parameters["email"] + ": this licence server is a stand-in and issues no keys.");
		}

		private void answerSupportRequest(HttpListenerContext context)
		{
			NameValueCollection parameters = readParameters(context.Request);
			string email = parameters["email"];
			if (email == null || email.Trim().Length == 0)
			{
				writeResponse(context.Response, "failure", "An email address is required.");
				return;
			}
			string file;
			lock (this)
			{
				reportCount++;
				file = Path.Combine(getReportsDir(), DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + reportCount + ".txt");
			}
			File.WriteAllText(file, "email: " + email + Environment.NewLine + Environment.NewLine + parameters["report"]);
			writeResponse(context.Response, "success", "Report received.");
		}

		private void answerDownload(HttpListenerContext context, string path)
		{
			if (Regex.IsMatch(path, @"^/netcf/netcf\.[\w.]+\.cab$", RegexOptions.IgnoreCase))
				write(context.Response, 200, "application/octet-stream", new byte[0]);
			else
				write(context.Response, 404, "text/plain", Encoding.ASCII.GetBytes("Not found"));
		}

		private void forward(HttpListenerContext context, Uri target)
		{
			HttpListenerRequest request = context.Request;
			HttpWebRequest outgoing = (HttpWebRequest) WebRequest.Create(target);
			outgoing.Proxy = null;
			outgoing.Method = request.HttpMethod;
			outgoing.AllowAutoRedirect = false;
			outgoing.UserAgent = request.UserAgent;
			if (request.ContentType != null)
				outgoing.ContentType = request.ContentType;
			if (request.HasEntityBody)
			{
				using (Stream body = outgoing.GetRequestStream())
					request.InputStream.CopyTo(body);
			}

			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse) outgoing.GetResponse();
			}
			catch (WebException e)
			{
				if (e.Response == null)
					throw;
				response = (HttpWebResponse) e.Response;
			}
			using (response)
			{
				MemoryStream content = new MemoryStream();
				response.GetResponseStream().CopyTo(content);
				if (response.Headers["Location"] != null)
					context.Response.RedirectLocation = response.Headers["Location"];
				write(context.Response, (int) response.StatusCode, response.ContentType, content.ToArray());
			}
		}

		private void writeResponse(HttpListenerResponse response, string status, string message)
		{
			string xml = "<response status=\"" + status + "\" message=\"" + SecurityElementEscape(message) + "\"/>";
			write(response, 200, "text/xml", Encoding.UTF8.GetBytes(xml));
		}

		private static string SecurityElementEscape(string text)
		{
			return System.Security.SecurityElement.Escape(text);
		}

		private void write(HttpListenerResponse response, int status, string contentType, byte[] content)
		{
			response.StatusCode = status;
			if (contentType != null && contentType.Length > 0)
				response.ContentType = contentType;
			response.ContentLength64 = content.Length;
			response.OutputStream.Write(content, 0, content.Length);
			response.OutputStream.Close();
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8119;
			string dataDir = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory;
			VendorHostsServer server = new VendorHostsServer(port, dataDir);
			server.start();
			Console.WriteLine("Vendor hosts stand-in on port " + port + ", data in " + Path.GetFullPath(dataDir));
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
