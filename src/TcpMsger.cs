/*
 * Connect drops any old connection, opens a new socket and sends an empty key-exchange frame. It
 * then starts a background thread that reads that stream. mSendLock serialises sends from any
 * thread, and the receive thread and the main thread share mRecvQueue under its own lock. Only
 * data frames reach the queue; frames with any other head are read and dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using CMNCMD;
//与服务器的连接: 请求以 MSG_DATA 帧发出, 接收线程把收到的数据放进队列, 由 MsgDispatcher 在主线程取出
//帧: int32 长度(其后的字节数) + MSG_HEAD 字节 + 数据
public static class TcpMsger
{
	static TcpClient mClient = null;
	static NetworkStream mStream = null;
	static readonly object mSendLock = new object();
	static readonly Queue<byte[]> mRecvQueue = new Queue<byte[]>();

	public static void Connect(string host, int port)
	{
		// Closing first also clears any bodies still queued from the old connection.
		Close();
		mClient = new TcpClient();
		mClient.Connect(host, port);
		mStream = mClient.GetStream();
		SendFrame(MSG_HEAD.MSG_EXCHANGE_KEY, new byte[0]);
		Thread thread = new Thread(RecvLoop);
		thread.IsBackground = true;
		thread.Start(mStream);
	}

	public static void SendLogicData<T>(T msg)
	{
		SendFrame(MSG_HEAD.MSG_DATA, DataConvert.StructToByte(msg));
	}

	//主线程取出收到的一条数据
	public static bool TryReceive(out byte[] body)
	{
		lock (mRecvQueue)
		{
			body = mRecvQueue.Count > 0 ? mRecvQueue.Dequeue() : null;
			return body != null;
		}
	}

	public static void Close()
	{
		if (mClient != null)
			mClient.Close();
		mClient = null;
		mStream = null;
		lock (mRecvQueue)
			mRecvQueue.Clear();
	}

	static void SendFrame(MSG_HEAD head, byte[] body)
	{
		NetworkStream stream = mStream;
		// Sending before Connect or after Close does nothing.
		if (stream == null)
			return;
		byte[] frame = new byte[5 + body.Length];
		// The length counts the head byte plus the body: a 10-byte body gives a length of 11 and a
		// 15-byte frame.
		BitConverter.TryWriteBytes(new Span<byte>(frame, 0, 4), 1 + body.Length);
		frame[4] = (byte)head;
		body.CopyTo(frame, 5);
		lock (mSendLock)
			stream.Write(frame, 0, frame.Length);
	}

	static void RecvLoop(object state)
	{
		NetworkStream stream = (NetworkStream)state;
		try
		{
			byte[] len = new byte[4];
			while (ReadAll(stream, len))
			{
				byte[] frame = new byte[BitConverter.ToInt32(len, 0)];
				if (!ReadAll(stream, frame))
					break;
				// An empty frame, or one whose head is not MSG_DATA, is skipped.
				if (frame.Length == 0 || frame[0] != (byte)MSG_HEAD.MSG_DATA)
					continue;
				byte[] body = new byte[frame.Length - 1];
				Array.Copy(frame, 1, body, 0, body.Length);
				lock (mRecvQueue)
				{
					// A thread left from a replaced connection keeps reading until its stream
					// fails. Its frames are discarded because its stream is no longer mStream.
					if (stream == mStream)
						mRecvQueue.Enqueue(body);
				}
			}
		}
		catch (IOException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}

	static bool ReadAll(NetworkStream stream, byte[] buff)
	{
		int got = 0;
		while (got < buff.Length)
		{
			// Read can return fewer bytes than asked for, so this loops until the buffer is full.
			// A return of 0 means the peer closed, which ends RecvLoop.
			int n = stream.Read(buff, got, buff.Length - got);
			if (n == 0)
				return false;
			got += n;
		}
		return true;
	}
}
