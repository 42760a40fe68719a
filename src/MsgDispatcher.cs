using System;
using System.Collections.Generic;
using UnityEngine;
using GAMECMD;
using STCCMD;
//主线程上分发服务器的回应: 按 GAME_MSG 调用登记的处理函数, 传入消息头之后的数据
public class MsgDispatcher : MonoBehaviour
{
	static readonly Dictionary<uint, Action<byte[]>> mHandlers = new Dictionary<uint, Action<byte[]>>();

	static MsgDispatcher()
	{
		Register(GAME_MSG.GAMECMD_GET_MAIL, b => MessageManager.instance.ReqMailListRst(b));
		Register(GAME_MSG.GAMECMD_DELETE_MAIL, b => MessageManager.instance.ReqDeleteMailRst(b));
	}

	static void Register(GAME_MSG code, Action<byte[]> handler)
	{
		mHandlers[(uint)code] = handler;
	}

	void Update()
	{
		int head = U3dCmn.GetSizeofSimpleStructure<TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T>();
		byte[] body;
		while (TcpMsger.TryReceive(out body))
		{
			TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T cmd = DataConvert.ByteToStruct<TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T>(body);
			Action<byte[]> handler;
			if (!mHandlers.TryGetValue(cmd.nGameCmd2, out handler))
			{
				Debug.Log("MsgDispatcher: no handler for GAME_MSG " + cmd.nGameCmd2);
				continue;
			}
			byte[] data = new byte[body.Length - head];
			Array.Copy(body, head, data, 0, data.Length);
			handler(data);
		}
	}
}
