// Plain stand-in of the game's online high-score web service (a game server, not rebuilt),
// written from how HSController.cs calls it. For use on this machine only (127.0.0.1).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

public class ScoreService
{
	class Entry { public string Name; public int Score; public int Time; }

	readonly string key;
	readonly HttpListener listener = new HttpListener();
	readonly List<Entry> entries = new List<Entry>();
	Thread thread;

	public ScoreService(int port, string key)
	{
		this.key = key ?? "";
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
	}

	public int Count { get { lock (entries) return entries.Count; } }

	public void Start()
	{
		listener.Start();
		thread = new Thread(Loop) { IsBackground = true, Name = "ScoreService" };
		thread.Start();
	}

	public void Stop()
	{
		if (!listener.IsListening) return;
		listener.Stop();
		listener.Close();
		thread?.Join(2000);
	}

	void Loop()
	{
		while (true)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); }
			catch (Exception) { return; } // listener stopped
			try { Handle(ctx); }
			catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
		}
	}

	void Handle(HttpListenerContext ctx)
	{
		NameValueCollection q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
		int status = 400;
		string body = "bad request";
		if (ctx.Request.HttpMethod == "GET" && q["webservice"] == "true")
		{
			if (q["addScore"] == "true") status = Add(q, out body);
			else if (q["getScore"] == "true") { status = 200; body = List(); }
		}
		byte[] bytes = Encoding.UTF8.GetBytes(body);
		ctx.Response.StatusCode = status;
		ctx.Response.ContentType = "text/plain; charset=utf-8";
		ctx.Response.ContentLength64 = bytes.Length;
		ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
		ctx.Response.Close();
	}

	int Add(NameValueCollection q, out string body)
	{
		string name = q["aname"] ?? "";
		string scoreText = q["score"];
		int score, time = 0;
		body = "bad request";
		// A ';' or line break in the name would break the name;score;time lines.
		if (!int.TryParse(scoreText, out score) || name.IndexOfAny(new[] { ';', '\n', '\r' }) >= 0)
			return 400;
		if (q["time"] != null && !int.TryParse(q["time"], out time))
			return 400;
		string hash = q["hash"];
		if (hash == null || !string.Equals(hash, Md5(name + scoreText + key), StringComparison.OrdinalIgnoreCase))
		{
			body = "refused";
			return 403;
		}
		lock (entries) entries.Add(new Entry { Name = name, Score = score, Time = time });
		body = "stored";
		return 200;
	}

	string List()
	{
		StringBuilder sb = new StringBuilder();
		lock (entries)
			foreach (Entry e in entries.OrderByDescending(e => e.Score)) // stable: ties keep storage order
				sb.Append(e.Name).Append(';').Append(e.Score).Append(';').Append(e.Time).Append('\n');
		return sb.ToString();
	}

	static string Md5(string text)
	{
		byte[] digest = MD5.HashData(Encoding.UTF8.GetBytes(text));
		return Convert.ToHexString(digest).ToLowerInvariant();
	}
}
