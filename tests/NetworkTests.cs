using System;
using System.Threading;
using Nettention.Proud;
using Xunit;

/// The project's own C2S/S2C proxies and stubs talking over loopback through NetClient and NetServer.
public class NetworkTests
{
	/// <summary>
	/// The server and client both get this one protocol version.
	/// </summary>
	static readonly Guid version = new Guid("5f6f921f-285f-40dc-8fd3-cf5ab3848066");

	[Fact]
	public void RequestCertReachesServerStubAndResultLoginComesBack()
	{
		NetServer server = new NetServer();
		C2S.Stub c2sStub = new C2S.Stub();
		S2C.Proxy s2cProxy = new S2C.Proxy();
		server.AttachStub(c2sStub);
		server.AttachProxy(s2cProxy);
		c2sStub.RequestCert = (remote, rmiContext, info) =>
		{
			Protocol.user_info user = new Protocol.user_info();
			user.m_ID = info.m_ID;
			user.m_Nickname = info.m_Nickname;
			return s2cProxy.ResultLogin(remote, RmiContext.ReliableSend, 0, user, true, 42);
		};
		// Port 0 lets the server pick a free port; the client must connect to the returned port.
		int port = server.Start("127.0.0.1", 0, version);
		try
		{
			NetClient client = new NetClient();
			C2S.Proxy c2sProxy = new C2S.Proxy();
			S2C.Stub s2cStub = new S2C.Stub();
			client.AttachProxy(c2sProxy);
			client.AttachStub(s2cStub);
			ErrorInfo joined = null;
			Protocol.user_info got = null;
			int remain = 0;
			client.JoinServerCompleteHandler = (info, reply) => joined = info;
			s2cStub.ResultLogin = (remote, rmiContext, result, userinfo, newweek, remainsecond) => { got = userinfo; remain = remainsecond; return true; };

			Assert.True(client.Connect(Param(port, version)));
			// Wait for the join to finish before sending RequestCert, which is addressed to the
			// server.
			Pump(client, () => joined != null);
			Assert.Equal(ErrorType.Ok, joined.errorType);

			Protocol.cert_info cert = new Protocol.cert_info();
			cert.m_ID = "kim";
			cert.m_Nickname = "Kim";
			Assert.True(c2sProxy.RequestCert(HostID.HostID_Server, RmiContext.ReliableSend, cert));
			Pump(client, () => got != null);
			Assert.Equal("kim", got.m_ID);
			Assert.Equal("Kim", got.m_Nickname);
			// 42 is the remaining-seconds value the server handler sends back.
			Assert.Equal(42, remain);
			client.Disconnect();
		}
		finally { server.Stop(); }
	}

	static NetConnectionParam Param(int port, Guid protocolVersion)
	{
		NetConnectionParam cp = new NetConnectionParam();
		cp.serverIP = "127.0.0.1";
		cp.serverPort = (ushort)port;
		cp.protocolVersion = protocolVersion;
		return cp;
	}

	/// <summary>
	/// Calls FrameMove every 5 ms until done holds or 5 seconds pass; the last assert fails the
	/// test on timeout.
	/// </summary>
	static void Pump(NetClient client, Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < end)
		{
			client.FrameMove();
			Thread.Sleep(5);
		}
		Assert.True(done());
	}
}
