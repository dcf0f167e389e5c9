// Stands in for ProudNet's NetClient: a working replacement written for this project from its callers.
// TCP with length-prefixed frames. The first frame each way is the join: the client sends its protocol version,
// the server answers one byte (1 = joined). A background thread only reads the socket into a queue; FrameMove
// runs the join result, received messages and the leave on the caller's thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetClient
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void LeaveServerDelegate(ErrorInfo errorInfo);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;

		readonly List<RmiStub> stubs = new List<RmiStub>();
		readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();
		TcpClient tcp;
		volatile bool joined, closed;

		public void AttachProxy(RmiProxy proxy) { proxy.send = (remotes, msg) => Send(msg); }
		public void AttachStub(RmiStub stub) { stubs.Add(stub); }

		/// Starts connecting and joining; the outcome arrives through JoinServerCompleteHandler in FrameMove.
		public bool Connect(NetConnectionParam param)
		{
			Interlocked.Increment(ref Frame.Pending);
			tcp = new TcpClient { NoDelay = true, SendBufferSize = NetConfig.TcpSendBufferLength };
			TcpClient socket = tcp;
			new Thread(() => Run(socket, param)) { IsBackground = true }.Start();
			return true;
		}

		void Run(TcpClient socket, NetConnectionParam param)
		{
			try
			{
				socket.Connect(param.serverIP, param.serverPort);
				NetworkStream stream = socket.GetStream();
				Frame.Write(stream, param.protocolVersion.ToByteArray());
				byte[] reply = Frame.Read(stream);
				ErrorType result = reply != null && reply[0] == 1 ? ErrorType.Ok : ErrorType.ProtocolVersionMismatch;
				joined = result == ErrorType.Ok;
				events.Enqueue(() => { if (JoinServerCompleteHandler != null) JoinServerCompleteHandler(new ErrorInfo(result), new ByteArray()); });
				Interlocked.Add(ref Frame.Pending, -2);	// the join reply and the connect
				if (!joined) { socket.Close(); return; }
				for (byte[] data = Frame.Read(stream); data != null; data = Frame.Read(stream))
				{
					byte[] frame = data;
					events.Enqueue(() => RmiStub.Dispatch(stubs, frame, HostID.HostID_Server));
					Interlocked.Decrement(ref Frame.Pending);
				}
			}
			catch (Exception)
			{
				if (!joined && !closed)
					events.Enqueue(() => { if (JoinServerCompleteHandler != null) JoinServerCompleteHandler(new ErrorInfo(ErrorType.TCPConnectFailure), new ByteArray()); });
				if (!joined) Interlocked.Decrement(ref Frame.Pending);
			}
			if (joined && !closed)
				events.Enqueue(() => { if (LeaveServerHandler != null) LeaveServerHandler(new ErrorInfo(ErrorType.DisconnectFromRemote)); });
		}

		/// Waits (up to timeoutMs of real time) until every frame written on any connection and every connect has been taken up
		/// by the other side, so that a clock that does not follow real time sees the answers on the next frame. A frame lost
		/// to a closed connection is written off at the timeout.
		public static void WaitQuiet(int timeoutMs)
		{
			for (var t = System.Diagnostics.Stopwatch.StartNew(); Volatile.Read(ref Frame.Pending) > 0; Thread.Sleep(1))
				if (t.ElapsedMilliseconds > timeoutMs) { Volatile.Write(ref Frame.Pending, 0); break; }
		}

		public void FrameMove()
		{
			Action ev;
			while (!closed && events.TryDequeue(out ev))
				ev();
		}

		bool Send(Message msg)
		{
			if (!joined || closed) return false;
			try
			{
				lock (tcp) Frame.Write(tcp.GetStream(), msg.ToArray());
				return true;
			}
			catch (Exception) { return false; }
		}

		public void Disconnect()
		{
			closed = true;
			if (tcp != null) tcp.Close();
		}
	}

	static class Frame
	{
		// frames written and not yet taken up by the reader (client: queued for FrameMove; server: handled), and connects under way
		public static int Pending;

		public static void Write(Stream s, byte[] data)
		{
			byte[] frame = new byte[4 + data.Length];
			BitConverter.TryWriteBytes(frame, data.Length);
			data.CopyTo(frame, 4);
			Interlocked.Increment(ref Pending);
			try { s.Write(frame, 0, frame.Length); }
			catch (Exception) { Interlocked.Decrement(ref Pending); throw; }
		}

		/// The next frame, or null when the peer closed the connection.
		public static byte[] Read(Stream s)
		{
			byte[] head = new byte[4];
			if (!Fill(s, head)) return null;
			byte[] data = new byte[BitConverter.ToInt32(head, 0)];
			return Fill(s, data) ? data : null;
		}

		static bool Fill(Stream s, byte[] buf)
		{
			try { s.ReadExactly(buf, 0, buf.Length); return true; }
			catch (EndOfStreamException) { return false; }
		}
	}
}
