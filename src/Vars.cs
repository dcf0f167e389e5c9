/*
 * Process-wide static values: an integer server version and a version Guid.
 */
using System;

public class Vars
{
	public static Int32 m_ServerVersion = 14061901;
	
	public static Guid m_Version = new Guid("{0x5f6f921f,0x285f,0x40dc,{0x8f,0xd3,0xcf,0x5a,0xb3,0x84,0x80,0x66}}");
}
