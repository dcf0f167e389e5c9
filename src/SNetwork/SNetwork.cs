/*
 * Callback signatures for SNetClient connect, close, receive and exception events, and
 * INetSerialize, which types implement to read from SNetReader and write to SNetWriter.
 */
using UnityEngine;
using System;
using System.Net.Sockets;

namespace SNetwork
{
	#region Delegate
	public delegate void ConnectDelegate(SNetClient client, bool result);
	public delegate void CloseDelegate(SNetClient client);
	public delegate void RecvDelegate(SNetClient client, byte segment, byte protocol, byte[] packet);
	public delegate void ExceptionDelegate(SNetClient client, Exception e);
	#endregion
	
	#region Interface
	public interface INetSerialize
	{
		void Read(SNetReader reader);
		void Write(SNetWriter writer);
	}
	#endregion
}
