// Stands in for ProudNet's RMI types (ids, contexts, proxy, stub, arrays, errors, settings): a working replacement
// written for this project from its callers.
using System;
using System.Collections.Generic;

namespace Nettention.Proud
{
	/// The server is 1; clients get 2, 3, ... as they join.
	public enum HostID { HostID_None = 0, HostID_Server = 1 }

	/// Message ids; the generated proxies and stubs cast them from numbers.
	public enum RmiID : ushort { RmiID_None = 0 }

	public enum ErrorType { Ok = 0, TCPConnectFailure, ProtocolVersionMismatch, DisconnectFromRemote }

	public class ErrorInfo
	{
		public ErrorType errorType;
		public ErrorInfo(ErrorType type) { errorType = type; }
	}

	public class ByteArray { }

	public class FastArray<T> : List<T> { }

	/// Every message travels on one ordered TCP stream, so the contexts only name the caller's intent.
	public class RmiContext
	{
		public static readonly RmiContext ReliableSend = new RmiContext();
		public static readonly RmiContext SecureReliableSend = new RmiContext();
	}

	public static class NetConfig
	{
		public static int TcpSendBufferLength = 8192;
	}

	public class NetConnectionParam
	{
		public Guid protocolVersion;
		public string serverIP;
		public ushort serverPort;
	}

	/// Base of the generated senders: RmiSend hands the message to the client or server it is attached to.
	public class RmiProxy
	{
		internal Func<HostID[], Message, bool> send;

		public virtual RmiID FirstRmiID { get { return RmiID.RmiID_None; } }
		public virtual RmiID LastRmiID { get { return RmiID.RmiID_None; } }

		public bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			return send != null && send(remotes, msg);
		}
	}

	/// Base of the generated receivers: the host passes each message whose id lies in FirstRmiID..LastRmiID.
	public abstract class RmiStub
	{
		public virtual RmiID FirstRmiID { get { return RmiID.RmiID_None; } }
		public virtual RmiID LastRmiID { get { return RmiID.RmiID_None; } }

		/// Reads the id and the arguments from msg and calls the handler; false when no handler took it.
		public abstract bool ProcessReceivedMessage(Message msg, HostID remote, RmiContext rmiContext);

		internal static bool Dispatch(List<RmiStub> stubs, byte[] data, HostID remote)
		{
			RmiID id;
			new Message(data).Read(out id);
			foreach (RmiStub stub in stubs.ToArray())
				if (id >= stub.FirstRmiID && id <= stub.LastRmiID)
					return stub.ProcessReceivedMessage(new Message(data), remote, RmiContext.ReliableSend);
			return false;
		}
	}
}
