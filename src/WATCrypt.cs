/// <summary>
/// Transforms text by XOR-ing each character code with 101, so Encrypt and Decrypt do the same
/// thing and each undoes the other; for example, 'A' (65) becomes 36, and 36 becomes 65 again.
/// </summary>
public class WATCrypt
{
	public WATCrypt()
	{		
	}
	public string Encrypt( string p_data )
    {
		string result = string.Empty;
		for( int i=0; i < p_data.Length; i++ )
		{
			int iValue = System.Convert.ToInt32(p_data[i]);			
			iValue = iValue ^ 101;
			
			// Each transformed code is turned back into a string and appended, building the result
			// one character at a time.
			result += char.ConvertFromUtf32( iValue );
		}
		
        return result;
    }

    public string Decrypt( string p_data )
    {		
		string result = string.Empty;
		for( int i=0; i < p_data.Length; i++ )
		{
			int iValue = System.Convert.ToInt32(p_data[i]);			
			iValue = iValue ^ 101;
			
			result += char.ConvertFromUtf32( iValue );
		}
		
        return result;		
    }
}
