// Stand-in for the ad server (not the real one): serves, on the loopback address only, the files of
// a folder by the last part of the requested path, to requests sent through the http_proxy setting,
// so the game's own address stays as it is. Usage: AdServer FOLDER [PORT] (port 8080 by default).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class AdServer
{
	public static void Main(string[] args)
	{
		int port = Start(args[0], args.Length > 1 ? int.Parse(args[1]) : 8080);
		Console.WriteLine("serving " + args[0] + " on 127.0.0.1:" + port);
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>Starts serving the folder in the background and returns the port (0 picks a free one).</summary>
	public static int Start(string folder, int port)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(() => {
			while (true)
				using (TcpClient client = listener.AcceptTcpClient())
					try {
						Answer(client.GetStream(), folder);
					} catch (IOException) {
					}
		}) { IsBackground = true }.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	static void Answer(NetworkStream stream, string folder)
	{
		StreamReader reader = new StreamReader(stream, Encoding.ASCII);
		string[] request = (reader.ReadLine() ?? "").Split(' ');
		while (!string.IsNullOrEmpty(reader.ReadLine())) {
		}
		string path = request.Length > 1 ? Path.Combine(folder, Path.GetFileName(request[1].Split('?')[0])) : null;
		byte[] body = path != null && File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
		string status = path != null && File.Exists(path) ? "200 OK" : "404 Not Found";
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(body, 0, body.Length);
	}
}
