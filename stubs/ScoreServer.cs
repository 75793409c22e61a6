// Stand-in for the game's score server, which is not here: it keeps the posted player records
// (one a nickname, the newest wins) in a file and answers them ranked by score or by coins. It
// listens on loopback only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

public class ScoreServer
{
	readonly HttpListener listener = new HttpListener();
	readonly string file;

	public string Address { get; private set; }

	/// <summary>address: a loopback prefix such as http://localhost:8731/; file: where records live.</summary>
	public ScoreServer(string address, string file)
	{
		if (!new Uri(address).IsLoopback) throw new ArgumentException("the score server listens on loopback only");
		Address = address;
		this.file = file;
		listener.Prefixes.Add(address);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (HttpListenerException) { return; }
			string answer;
			lock (this) answer = Answer(context.Request);
			byte[] body = System.Text.Encoding.UTF8.GetBytes(answer ?? "not found");
			context.Response.StatusCode = answer == null ? 404 : 200;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	string Answer(HttpListenerRequest request)
	{
		if (request.Url.AbsolutePath != "/scores") return null;
		Dictionary<string, string[]> records = new Dictionary<string, string[]>();
		if (File.Exists(file))
			foreach (string line in File.ReadAllLines(file)) records[line.Split('\t')[1]] = line.Split('\t');
		if (request.HttpMethod == "POST")
		{
			string form = new StreamReader(request.InputStream).ReadToEnd();
			Dictionary<string, string> f = form.Split('&').Select(p => p.Split('=')).ToDictionary(p => WebUtility.UrlDecode(p[0]), p => WebUtility.UrlDecode(p.Length > 1 ? p[1] : ""));
			string[] record = { Clean(f["country"]), Clean(f["name"]), int.Parse(f["score"]).ToString(), int.Parse(f["coins"]).ToString() };
			records[record[1]] = record;
			File.WriteAllLines(file, records.Values.Select(r => string.Join("\t", r)));
			return "ok";
		}
		int column = request.QueryString["order"] == "coins" ? 3 : 2;
		return string.Join("\n", records.Values.OrderByDescending(r => int.Parse(r[column])).Take(24).Select(r => string.Join("\t", r)));
	}

	static string Clean(string s) { return s.Replace("\t", " ").Replace("\n", " "); }
}
