using System;
using System.Collections.Generic;
using System.Threading;
using GAMECMD;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as the start does, against the server stand-in in this process.
/// </summary>
internal static class TestGame
{
	public static void Start(params string[] reply_lines)
	{
		TcpMsger.Close();
		// the last test's requests still on their way are counted before the list is cleared
		for (int i = 0; i < 500 && GameServer.Clients > 0; i++)
			Thread.Sleep(1);
		Engine.Reset();
		CommonData.player_online_info = new PlayerOnlineInfo();
		lock (GameServer.Requests)
			GameServer.Requests.Clear();
		GameStart.Start("127.0.0.1", GameServer.Start(reply_lines));
	}

	// A reply-file line: when REQUEST comes, answer REPLY with the structs' bytes
	public static string Reply(object request, GAME_MSG reply, params object[] structs)
	{
		string hex = "";
		foreach (object s in structs)
			hex += s is byte[] ? Convert.ToHexString((byte[])s) : Convert.ToHexString(Bytes(s));
		return (request is GAME_MSG ? ((uint)(GAME_MSG)request).ToString() : request) + " " + (uint)reply + " " + hex;
	}

	public static byte[] Bytes(object obj)
	{
		return (byte[])typeof(DataConvert).GetMethod("StructToByte").MakeGenericMethod(obj.GetType()).Invoke(null, new object[] { obj });
	}

	public static bool RunUntil(Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			Thread.Sleep(10);
			Engine.RunFrame(1f / 30);
		}
		return done();
	}

	// The bodies of the requests with that code that the server got so far
	public static List<byte[]> Requests(GAME_MSG code)
	{
		List<byte[]> list = new List<byte[]>();
		lock (GameServer.Requests)
		{
			foreach (string r in GameServer.Requests)
			{
				if (r.StartsWith((uint)code + ": "))
					list.Add(Convert.FromHexString(r.Substring(r.IndexOf(' ') + 1)));
			}
		}
		return list;
	}

	public static T Sent<T>(GAME_MSG code)
	{
		Assert.True(RunUntil(() => Requests(code).Count > 0), "no request " + code);
		List<byte[]> list = Requests(code);
		return DataConvert.ByteToStruct<T>(list[list.Count - 1]);
	}

	public static string Run(string command)
	{
		string text = Program.Run(command);
		Engine.RunFrame(1f / 30);
		return text;
	}
}
