// Stand-in for the game's score server: serves addplayer.php, login.php, score.php, GETscore.php
// and Clear.php from memory on 127.0.0.1 at the given port. It takes plain and proxy-style
// requests alike (the game's host is pointed here by http_proxy), routing by the path's file name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class ScoreServer
{
	readonly TcpListener listener;
	readonly Dictionary<string, string> players = new Dictionary<string, string>();
	readonly List<string[]> scores = new List<string[]>(); // name, difficulty, score

	public ScoreServer(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
	}

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	public static void Main(string[] args)
	{
		ScoreServer server = new ScoreServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
		Console.WriteLine("score server on 127.0.0.1:" + server.Port);
		server.Serve();
	}

	public void Start() { new Thread(Serve) { IsBackground = true }.Start(); }

	public void Serve()
	{
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				try { Handle(client.GetStream()); }
				catch (Exception) { }
			}
		}
	}

	void Handle(Stream stream)
	{
		StreamReader reader = new StreamReader(stream, Encoding.UTF8);
		string[] request = (reader.ReadLine() ?? "").Split(' ');
		int length = 0;
		for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
			if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
		char[] body = new char[length];
		for (int read = 0; read < length;) read += reader.Read(body, read, length - read);
		Dictionary<string, string> form = new string(body).Split('&').Where(p => p.Contains('='))
			.ToDictionary(p => WebUtility.UrlDecode(p.Split('=')[0]), p => WebUtility.UrlDecode(p.Split('=')[1]));
		string path = request.Length > 1 ? request[1].Split('?')[0] : "";
		byte[] answer = Encoding.UTF8.GetBytes(Answer(path.Substring(path.LastIndexOf('/') + 1), form));
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(answer, 0, answer.Length);
	}

	string Answer(string page, Dictionary<string, string> form)
	{
		string name, password;
		form.TryGetValue("playerName", out name);
		form.TryGetValue("password", out password);
		lock (players)
		{
			switch (page)
			{
				case "addplayer.php":
					if (string.IsNullOrEmpty(name) || players.ContainsKey(name)) return "Player exists";
					players[name] = password;
					return "OK";
				case "login.php":
					if (name == null || !players.ContainsKey(name)) return "keyz3";
					return players[name] == password ? "keyx1" : "keyy2";
				case "score.php":
					scores.Add(new[] { name, form.ContainsKey("difficulty") ? form["difficulty"] : "", form.ContainsKey("score") ? form["score"] : "0" });
					return "OK";
				case "GETscore.php":
					return string.Concat(scores.OrderByDescending(s => int.Parse(s[2])).Select(s => s[0] + "\t" + s[1] + "\t" + s[2] + "\n"));
				case "Clear.php":
					scores.Clear();
					return "OK";
			}
		}
		return "";
	}
}
