// Stands in for the game's stats server (register, login, SetToBase, log) and for the remote switch DeleteDame asks.
// An HTTP server on 127.0.0.1 that the game reaches through http_proxy: it answers whatever absolute URL is asked,
// by the path's file name, or by the form field "test" for the switch. Ids and values are kept in files in its folder.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class StatsServer
{
	// Usage: StatsServer [port, default 8080] [switch value for DeleteDame, default 0]; data in the working folder.
	static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		Start(port, args.Length > 1 ? args[1] : "0", Directory.GetCurrentDirectory());
		Console.WriteLine("StatsServer on 127.0.0.1:" + port + " (data in " + Directory.GetCurrentDirectory() + ")");
		Thread.Sleep(Timeout.Infinite);
	}

	public static TcpListener Start(int port, string switchValue, string folder)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				TcpClient client;
				try { client = await listener.AcceptTcpClientAsync(); }
				catch (Exception) { return; }
				_ = Task.Run(() => Serve(client, switchValue, folder));
			}
		});
		return listener;
	}

	static readonly object fileLock = new object();

	static void Serve(TcpClient client, string switchValue, string folder)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.Latin1);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			int length = 0;
			for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
				if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
					length = int.Parse(header.Substring(15).Trim());
			char[] body = new char[length];
			for (int read = 0; read < length; )
				read += reader.Read(body, read, length - read);
			string path = request.Length > 1 ? new Uri(new Uri("http://stats/"), request[1]).AbsolutePath : "";
			NameValueCollection form = HttpUtility.ParseQueryString(new string(body));
			string answer;
			lock (fileLock)
				answer = Answer(Path.GetFileName(path), form, switchValue, folder);
			Console.WriteLine(request[0] + " " + path + " " + new string(body) + " -> " + (answer ?? "404"));
			byte[] text = Encoding.UTF8.GetBytes(answer ?? "Not Found");
			byte[] head = Encoding.ASCII.GetBytes((answer == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK")
				+ "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + text.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head);
			stream.Write(text);
		}
	}

	// The answer from what is stored; null for a request this server does not know.
	static string Answer(string file, NameValueCollection form, string switchValue, string folder)
	{
		string idsFile = Path.Combine(folder, "ids.txt");
		List<string> ids = File.Exists(idsFile) ? File.ReadAllLines(idsFile).ToList() : new List<string>();
		string id = form["IdGame"] ?? "";
		if (form["test"] != null)
			return switchValue;
		if (file == "register.php")
		{
			if (ids.Contains(id))
				return "A IdGame with this name already exists, please choose another one!";
			File.AppendAllLines(idsFile, new[] { id });
			return "IdGame has been created!";
		}
		if (file == "login.php")
			return ids.Contains(id) ? "login-SUCCESS" : "login-FAILED: no IdGame " + id;
		if (file == "SetToBase.php")
		{
			if (!ids.Contains(id))
				return "No IdGame " + id;
			File.AppendAllLines(Path.Combine(folder, "values.txt"), new[] { id + "\t" + form["kategoria"] + "\t" + form["wartoscZmiennej"] });
			return form["kategoria"] + " = " + form["wartoscZmiennej"] + " for " + id;
		}
		if (file == "log.php")
		{
			string logFile = Path.Combine(folder, "log.txt");
			File.AppendAllLines(logFile, new[] { string.Join("\t", form.AllKeys.Select(k => k + "=" + form[k])) });
			return "log " + File.ReadAllLines(logFile).Count(l => l.EndsWith("\tid=" + form["id"])) + " for " + form["id"];
		}
		return null;
	}
}
