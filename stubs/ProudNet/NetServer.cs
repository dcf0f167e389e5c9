// Stands in for ProudNet's NetServer: a working replacement written for this project, for the stand-in game server.
// It listens on TCP (loopback), checks each client's protocol version at join, gives joined clients HostIDs 2, 3, ... and runs
// every stub handler and ClientLeaveHandler in arrival order on one server thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetServer
	{
		public Action<HostID> ClientLeaveHandler;

		readonly List<RmiStub> stubs = new List<RmiStub>();
		readonly ConcurrentDictionary<HostID, TcpClient> clients = new ConcurrentDictionary<HostID, TcpClient>();
		readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		TcpListener listener;
		Guid version;
		int lastHostID = (int)HostID.HostID_Server;

		public void AttachProxy(RmiProxy proxy) { proxy.send = Send; }
		public void AttachStub(RmiStub stub) { stubs.Add(stub); }

		/// Listens on the loopback address (ip when it is one) and port (0 takes a free port); returns the bound port.
		public int Start(string ip, int port, Guid protocolVersion)
		{
			IPAddress address;
			version = protocolVersion;
			listener = new TcpListener(IPAddress.TryParse(ip, out address) && IPAddress.IsLoopback(address) ? address : IPAddress.Loopback, port);
			listener.Start();
			new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) try { a(); } catch (Exception e) { Console.Error.WriteLine(e); } }) { IsBackground = true }.Start();
			new Thread(Accept) { IsBackground = true }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			listener.Stop();
			foreach (TcpClient c in clients.Values) c.Close();
			work.CompleteAdding();
		}

		void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient c = listener.AcceptTcpClient();
					c.NoDelay = true;
					new Thread(() => Serve(c)) { IsBackground = true }.Start();
				}
			}
			catch (Exception) { }
		}

		void Serve(TcpClient c)
		{
			HostID host = HostID.HostID_None;
			try
			{
				NetworkStream stream = c.GetStream();
				byte[] join = Frame.Read(stream);
				bool ok = join != null && join.Length == 16 && new Guid(join) == version;
				if (ok)
				{
					host = (HostID)Interlocked.Increment(ref lastHostID);
					clients[host] = c;
				}
				lock (c) Frame.Write(stream, new byte[] { (byte)(ok ? 1 : 0) });
				Interlocked.Decrement(ref Frame.Pending);
				if (!ok) { c.Close(); return; }
				for (byte[] data = Frame.Read(stream); data != null; data = Frame.Read(stream))
				{
					byte[] frame = data;
					Post(() => { try { RmiStub.Dispatch(stubs, frame, host); } finally { Interlocked.Decrement(ref Frame.Pending); } });
				}
			}
			catch (Exception) { }
			if (host != HostID.HostID_None && clients.TryRemove(host, out c))
			{
				c.Close();
				Post(() => { if (ClientLeaveHandler != null) ClientLeaveHandler(host); });
			}
		}

		void Post(Action a)
		{
			try { work.Add(a); } catch (InvalidOperationException) { }
		}

		bool Send(HostID[] remotes, Message msg)
		{
			byte[] data = msg.ToArray();
			bool sent = true;
			foreach (HostID h in remotes)
			{
				TcpClient c;
				try { if (clients.TryGetValue(h, out c)) lock (c) Frame.Write(c.GetStream(), data); else sent = false; }
				catch (Exception) { sent = false; }
			}
			return sent;
		}
	}
}
