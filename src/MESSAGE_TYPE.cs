/// <summary>
/// MessageTable ids of the friend list boxes.
/// </summary>
public enum MESSAGE_TYPE
{
	MESSAGE_TYPE_HEART = 105,
	MESSAGE_TYPE_HEART_REQUEST = 104,
	MESSAGE_TYPE_VSMATCHREQUEST = 201,
	MESSAGE_TYPE_WAIT = 202,
	MESSAGE_TYPE_VSPRACTICEREQUEST = 203,
	MESSAGE_TYPE_FREIND_MATCH_COUNT = 725,
}

/// <summary>
/// Kind of friend match sent with RequestUserMatch.
/// </summary>
public enum PLAY_MODE
{
	PLAY_MODE_BATTLE,
	PLAY_MODE_TEST,
}
