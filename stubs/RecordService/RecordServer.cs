// Stand-in for the remote record service, which can't be had here. It keeps companies, persons and
// projects in memory and answers the requests of RorWebClient on System.Net.HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace RecordService
{
	/// <summary>
	/// Serves login, lookup, create and patch requests on one prefix until it is disposed.
	/// </summary>
	public class RecordServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly string username;
		private readonly string password;
		private readonly HashSet<string> tokens = new HashSet<string>();
		private readonly Dictionary<string, List<JsonObject>> lists = new Dictionary<string, List<JsonObject>>();

		/// <summary>
		/// Holds each company given as Name=OrgNumber from the start and listens on the prefix.
		/// </summary>
		public RecordServer(string prefix, string username, string password, IEnumerable<string> companies)
		{
			this.username = username;
			this.password = password;
			foreach (string[] company in companies.Select(c => c.Split('=', 2)))
			{
				Add("Firmas", new JsonObject { ["Name"] = company[0], ["CompanyName"] = company[0], ["OrgNumber"] = company[1] });
			}
			listener.Prefixes.Add(prefix);
			listener.Start();
			Task.Run(ServeAsync);
		}

		/// <summary>
		/// Arguments: prefix, user name, password, then the companies held as Name=OrgNumber.
		/// </summary>
		public static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
			using (new RecordServer(prefix, args.Length > 1 ? args[1] : "user", args.Length > 2 ? args[2] : "password", args.Skip(3)))
			{
				Console.WriteLine("Record service stand-in listening on " + prefix);
				Thread.Sleep(Timeout.Infinite);
			}
		}

		/// <summary>
		/// The records of a list, an empty one where the list is new.
		/// </summary>
		public List<JsonObject> Records(string list)
		{
			if (!lists.ContainsKey(list))
			{
				lists[list] = new List<JsonObject>();
			}
			return lists[list];
		}

		public void Dispose()
		{
			listener.Close();
		}

		private JsonObject Add(string list, JsonObject record)
		{
			record["RorWebGuid"] = Guid.NewGuid().ToString();
			Records(list).Add(record);
			return record;
		}

		private async Task ServeAsync()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception) when (!listener.IsListening)
				{
					return;
				}
				Answer(context);
			}
		}

		/// <summary>
		/// Answers one request, each in turn, so the lists need no lock.
		/// </summary>
		private void Answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string body = new StreamReader(request.InputStream).ReadToEnd();
			string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
			int status = 200;
			JsonNode reply = null;
			if (path[0] == "token" && request.HttpMethod == "POST")
			{
				JsonNode login = JsonNode.Parse(body);
				if ((string)login["username"] == username && (string)login["password"] == password)
				{
					string access = Guid.NewGuid().ToString();
					tokens.Add(access);
					reply = new JsonObject { ["access"] = access, ["refresh"] = Guid.NewGuid().ToString() };
				}
				else
				{
					status = 401;
				}
			}
			else if (!tokens.Any(token => request.Headers["Authorization"] == "Bearer " + token))
			{
				status = 401;
			}
			else if (request.HttpMethod == "GET")
			{
				string field = request.QueryString.AllKeys.FirstOrDefault();
				JsonNode[] results = Records(path[0])
					.Where(record => field == null || record[field]?.ToString() == request.QueryString[field])
					.Select(record => record.DeepClone())
					.ToArray();
				reply = new JsonObject { ["d"] = new JsonObject { ["__count"] = results.Length, ["results"] = new JsonArray(results) } };
			}
			else if (request.HttpMethod == "POST")
			{
				// The body holds one object, such as {"Company":{...}}; that object is the record.
				JsonObject record = JsonNode.Parse(body).AsObject().Single().Value.DeepClone().AsObject();
				if (record.ContainsKey("ContactName"))
				{
					record["Name"] = record["ContactName"]?.DeepClone();
				}
				reply = new JsonObject { ["d"] = Add(path[0], record).DeepClone() };
			}
			else if (request.HttpMethod == "PATCH")
			{
				JsonObject record = Records(path[0]).FirstOrDefault(r => r["RorWebGuid"]?.ToString() == path.ElementAtOrDefault(1));
				if (record == null)
				{
					status = 404;
				}
				else
				{
					foreach (KeyValuePair<string, JsonNode> field in JsonNode.Parse(body.Substring("models=".Length))[0].AsObject())
					{
						record[field.Key] = field.Value?.DeepClone();
					}
					reply = new JsonObject { ["d"] = record.DeepClone() };
				}
			}
			else
			{
				status = 405;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(reply?.ToJsonString() ?? "");
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(bytes);
			context.Response.Close();
		}
	}
}
