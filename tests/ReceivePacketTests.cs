using Xunit;

public class ReceivePacketTests
{
	// The login answered by the stand-in server (ResultServer, RequestCert → ResultLogin, the informs, InformRefresh)
	// leaves MyInfoMgr as the title and the lobby read it.
	[Fact]
	public void LoginLeavesMyInfoAsTheLobbyReadsIt()
	{
		Play.Run(Play.ToLobby);
		MyInfoMgr me = MyInfoMgr.instance;
		Assert.True(me.m_bLogin);
		Assert.True(me.m_bRefresh);
		Assert.Equal("1000001", me.Myinfo.m_ID);
		Assert.Equal(10000, me.Myinfo.m_Point);
		Assert.Equal(50, me.Myinfo.m_Medal);
		Assert.NotEmpty(me.CharList);
		Assert.Equal("LobbyScene", UnityEngine.Application.loadedLevelName);
	}
}
