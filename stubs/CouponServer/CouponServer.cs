// Stand-in for the game's coupon server. It listens on 127.0.0.1 at the port it is given and honours the coupons
// on its command line (CODE=itemtype:itemcount). The game's POST carries reqdata, encrypted with RequestServer's
// cipher, key and IV; the answer is encrypted the same way: {"error":-1,"itemtype":T,"itemcount":N} on a coupon's
// first use, {"error":2} when it is used again, {"error":1} for an unknown code. A proxied request names the game's
// host, so any Host is accepted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

public class CouponServer
{
	readonly TcpListener _listener;
	readonly Dictionary<string, int[]> _coupons = new Dictionary<string, int[]>();
	readonly HashSet<string> _used = new HashSet<string>();
	readonly RequestServer _cipher = (RequestServer)Activator.CreateInstance(typeof(RequestServer), true);

	public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

	// coupons: CODE=itemtype:itemcount
	public CouponServer(int port, IEnumerable<string> coupons)
	{
		foreach (string coupon in coupons)
		{
			string[] parts = coupon.Split('=', ':');
			_coupons[parts[0]] = new[] { int.Parse(parts[1]), int.Parse(parts[2]) };
		}
		_listener = new TcpListener(IPAddress.Loopback, port);
	}

	public void Start()
	{
		_listener.Start();
		new Thread(() =>
		{
			try
			{
				while (true) _serve(_listener.AcceptTcpClient());
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}) { IsBackground = true }.Start();
	}

	public void Stop() { _listener.Stop(); }

	string _call(string method, string text)
	{
		return (string)typeof(RequestServer).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_cipher, new object[] { text });
	}

	public string Answer(string reqdata)
	{
		string code = (string)JObject.Parse(_call("decript", reqdata))["coupon"];
		string json;
		lock (_used)
		{
			if (!_coupons.ContainsKey(code)) json = "{\"error\":1}";
			else if (!_used.Add(code)) json = "{\"error\":2}";
			else json = "{\"error\":-1,\"itemtype\":" + _coupons[code][0] + ",\"itemcount\":" + _coupons[code][1] + "}";
		}
		Console.WriteLine("[coupon server] " + code + " -> " + json);
		return _call("encrypt", json);
	}

	void _serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			int length = 0;
			string line = reader.ReadLine();
			while (!string.IsNullOrEmpty(line = reader.ReadLine()))
			{
				if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
			}
			char[] body = new char[length];
			for (int read = 0; read < length; ) read += reader.Read(body, read, length - read);

			string reqdata = string.Empty;
			foreach (string field in new string(body).Split('&'))
			{
				if (field.StartsWith("reqdata=")) reqdata = Uri.UnescapeDataString(field.Substring(8).Replace('+', ' '));
			}
			byte[] answer = Encoding.ASCII.GetBytes(Answer(reqdata));
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(answer, 0, answer.Length);
		}
	}

	public static int Main(string[] args)
	{
		CouponServer server = new CouponServer(int.Parse(args[0]), new List<string>(args).GetRange(1, args.Length - 1));
		server.Start();
		Console.WriteLine("[coupon server] listening on 127.0.0.1:" + server.Port);
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}
}
