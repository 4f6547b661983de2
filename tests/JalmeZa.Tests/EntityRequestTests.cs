/*
 * Runs Entity calls against a one-request HttpListener on a random local port. serve starts the
 * listener and a thread that answers once, then hands the test the loader URL. It then waits for
 * that thread, so the received query can be returned and checked along with how the reply's status
 * attribute became success or an exception.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	/// <summary>
	/// Entity.sendRequest against a small listener that answers each request with the reply it is given
	/// and keeps the query it was asked.
	/// </summary>
	public class EntityRequestTests
	{
		private static string serve(string reply, Action<string> request)
		{
			// The upper bound of Next is exclusive, so the port lies between 20000 and 29999.
			int port = new Random().Next(20000, 30000);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			string query = null;
			Thread thread = new Thread(() => {
				HttpListenerContext context = listener.GetContext();
				query = context.Request.Url.Query;
				byte[] body = Encoding.UTF8.GetBytes(reply);
				context.Response.ContentType = "text/xml";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			});
			thread.Start();
			try
			{
				request("http://127.0.0.1:" + port + "/privitec_db_loader.pl");
			}
			finally
			{
				// Join waits up to 10 seconds for the answering thread so the query it stored is
				// visible here, and Stop runs whether or not the request threw.
				thread.Join(10000);
				listener.Stop();
			}
			return query;
		}

		[Fact]
		public void ASuccessReplyPassesAndTheActionGoesAsAQueryParameter()
		{
			string query = serve("<?xml version=\"1.0\"?><response status=\"success\"/>", url => new Entity().checkDbExists(url));
			// Url.Query keeps its leading question mark, so the expected text starts with one.
			Assert.Equal("?action=checkDbExists", query);
		}

		[Fact]
		public void AFailureReplyThrowsWithTheServersMessage()
		{
			Exception e = null;
			serve("<response status=\"failure\" message=\"table oc_user already exists\"/>",
				url => e = Record.Exception(() => new UserTable().create(url)));
			Assert.NotNull(e);
			Assert.Equal("Request failed: table oc_user already exists", e.Message);
		}
	}
}
