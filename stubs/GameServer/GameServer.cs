// Plain stand-in of the game's server: no game rules, it prints each request and answers from a reply file.
// Usage: GameServer PORT REPLYFILE
// Reply file lines: REQUEST_CODE REPLY_CODE HEX_BODY ("*" as request code: sent right after a client
// connects; several lines for one request are sent in order; blank lines and # lines are skipped).
// Codes are decimal or 0x hex. A frame is an int32 LE length of what follows, a MSG_HEAD byte, the body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public static class GameServer
{
	// Every request seen, as "CODE: HEX", for a caller in the same process (the tests)
	public static readonly List<string> Requests = new List<string>();
	// the connections still being read: a closed client's last requests are in Requests once it is 0
	public static int Clients;

	const byte MSG_EXCHANGE_KEY = 1;
	const byte MSG_DATA = 4;
	const byte GAME_CMD_HEAD = 6;

	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: GameServer PORT REPLYFILE");
			return 2;
		}
		TcpListener listener = Listen(int.Parse(args[0]));
		Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		AcceptLoop(listener, ReadReplies(File.ReadAllLines(args[1])));
		return 0;
	}

	// Starts serving the reply lines on a free loopback port in the background; gives the port.
	public static int Start(IEnumerable<string> reply_lines)
	{
		TcpListener listener = Listen(0);
		Dictionary<string, List<byte[]>> replies = ReadReplies(reply_lines);
		Thread thread = new Thread(() => AcceptLoop(listener, replies));
		thread.IsBackground = true;
		thread.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	static TcpListener Listen(int port)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		return listener;
	}

	static void AcceptLoop(TcpListener listener, Dictionary<string, List<byte[]>> replies)
	{
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				Interlocked.Increment(ref Clients);
				Console.WriteLine("client connected");
				try
				{
					Serve(client.GetStream(), replies);
				}
				catch (IOException e)
				{
					Console.WriteLine("connection error: " + e.Message);
				}
				Console.WriteLine("client gone");
				Interlocked.Decrement(ref Clients);
			}
		}
	}

	static void Serve(NetworkStream stream, Dictionary<string, List<byte[]>> replies)
	{
		SendReplies(stream, replies, "*");
		byte[] frame;
		while ((frame = ReadFrame(stream)) != null)
		{
			if (frame.Length == 0 || frame[0] != MSG_DATA)
			{
				Console.WriteLine("frame head " + (frame.Length > 0 ? frame[0] : 0) + " (" + (frame.Length - 1) + " bytes) ignored");
				continue;
			}
			if (frame.Length < 6)
			{
				Console.WriteLine("short request: " + Convert.ToHexString(frame, 1, frame.Length - 1));
				continue;
			}
			uint code = BitConverter.ToUInt32(frame, 2);
			string request = code + ": " + Convert.ToHexString(frame, 1, frame.Length - 1);
			lock (Requests)
				Requests.Add(request);
			Console.WriteLine("request " + request);
			SendReplies(stream, replies, code.ToString());
		}
	}

	static void SendReplies(NetworkStream stream, Dictionary<string, List<byte[]>> replies, string key)
	{
		List<byte[]> list;
		if (!replies.TryGetValue(key, out list))
			return;
		foreach (byte[] body in list)
		{
			byte[] frame = new byte[5 + body.Length];
			BitConverter.TryWriteBytes(new Span<byte>(frame, 0, 4), 1 + body.Length);
			frame[4] = MSG_DATA;
			body.CopyTo(frame, 5);
			stream.Write(frame, 0, frame.Length);
			Console.WriteLine("reply " + BitConverter.ToUInt32(body, 1) + ": " + Convert.ToHexString(body));
		}
	}

	// The frame after its length (head byte first), or null when the client has closed.
	static byte[] ReadFrame(NetworkStream stream)
	{
		byte[] len = new byte[4];
		if (!ReadAll(stream, len))
			return null;
		byte[] frame = new byte[BitConverter.ToInt32(len, 0)];
		return ReadAll(stream, frame) ? frame : null;
	}

	static bool ReadAll(NetworkStream stream, byte[] buff)
	{
		int got = 0;
		while (got < buff.Length)
		{
			int n = stream.Read(buff, got, buff.Length - got);
			if (n == 0)
				return false;
			got += n;
		}
		return true;
	}

	// Request key ("*" or the decimal code) -> reply bodies: byte 6, uint32 LE reply code, HEX_BODY.
	static Dictionary<string, List<byte[]>> ReadReplies(IEnumerable<string> lines)
	{
		Dictionary<string, List<byte[]>> replies = new Dictionary<string, List<byte[]>>();
		foreach (string raw in lines)
		{
			string line = raw.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			string key = parts[0] == "*" ? "*" : ParseCode(parts[0]).ToString();
			byte[] hex = parts.Length > 2 ? Convert.FromHexString(string.Join("", parts, 2, parts.Length - 2)) : new byte[0];
			byte[] body = new byte[5 + hex.Length];
			body[0] = GAME_CMD_HEAD;
			BitConverter.TryWriteBytes(new Span<byte>(body, 1, 4), ParseCode(parts[1]));
			hex.CopyTo(body, 5);
			if (!replies.ContainsKey(key))
				replies[key] = new List<byte[]>();
			replies[key].Add(body);
		}
		return replies;
	}

	static uint ParseCode(string s)
	{
		return s.StartsWith("0x") ? Convert.ToUInt32(s.Substring(2), 16) : uint.Parse(s);
	}
}
