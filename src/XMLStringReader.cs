/*
 * Looks up localized text by id in the Tables/GameText XML resource, which is loaded once, either
 * in Start or on the first GetText(id) call. The meta language and grouping values gate the
 * one-argument lookup, while the other overloads select by group id and the text's lang attribute.
 * A missing node makes InnerText throw NullReferenceException, and each overload catches it and
 * returns a placeholder string instead.
 */
using UnityEngine ;
using System.Xml ;

public class XMLStringReader : MonoBehaviour {

	public string localizedStringsFile ;
	
	private string language ;
	private string grouping ;
	private XmlDocument root ;
	
	private static XMLStringReader instance_ = null ;
	
	void Awake()
	{
		instance_ = this ;
	}
	
	public static XMLStringReader Instance
	{
		get
		{
			return instance_ ;
		}
	}
	// Use this for initialization
	void Start () {
		
		if (language == null) {
			// Initialize the XML documents.
			root = new XmlDocument() ;
			// With a null resolver, the XmlDocument does not fetch external resources referenced
			// by the XML.
			root.XmlResolver = null ;
			
			string path = "Tables/GameText" ;
			
			TextAsset txt = (TextAsset)Resources.Load (path) ;
			
			root.LoadXml(txt.text) ;
			// Grab the default language and grouping
			language = root.SelectSingleNode("localizableStrings/meta/language").InnerText ;
			grouping = root.SelectSingleNode("localizableStrings/meta/grouping").InnerText ;
		}
	}
		
	public string GetText (string id)
	{
		// Repeats the Start loading, so a call made before Start still finds the document loaded.
		if (language == null) {
			// Initialize the XML documents.
			root = new XmlDocument() ;
			root.XmlResolver = null ;
			
			string path = "Tables/GameText" ;
			
			TextAsset txt = (TextAsset)Resources.Load (path) ;
			root.LoadXml(txt.text) ;
			// Grab the default language and grouping
			
			language = root.SelectSingleNode("localizableStrings/meta/language").InnerText ;
			grouping = root.SelectSingleNode("localizableStrings/meta/grouping").InnerText ;
		}
		
		try
		{			
			// Grab the cleared out language and grouping.
			if (language == "multilingual" || grouping == "multi") {
				throw new System.NullReferenceException("The referenced file ismultilangual and/or multigrouped.");
			}
			string s = root.SelectSingleNode("localizableStrings/group/string[@id='" + id + "']/text").InnerText ;
			return s;
		} 
		catch (System.NullReferenceException e)
		{
			string s = "Missing string (" + e + ")" ;
			return s;
		}
			
	}


	/// <summary>
	/// Tries the group whose id equals level first. If that fails, level is retried as a lang
	/// attribute on the text in any group. This overload does not load the document, so before the
	/// first load root is null and the caught exception yields the placeholder.
	/// </summary>
	public string GetText (string id, string level) {		
		try {
			string s = root.SelectSingleNode("localizableStrings/group[@id='"
		         + level
		         + "']/string[@id='"
		         + id
		         + "']/text").InnerText ;
			return s ;	
		} catch (System.NullReferenceException e) {
			try {
				string s = root.SelectSingleNode("localizableStrings/group/string[@id='"
			         + id
			         + "']/text[@lang='"
			         + level + "']").InnerText ;
				return s ;
			} catch (System.NullReferenceException d) {
				string s = "Missing string (" + d + ")" ;
				return s;
			}
		}
	}
	
	/// <summary>
	/// Needs group id, string id and lang to all match. If nothing matches, or the document is not
	/// yet loaded, it returns the bracketed notice followed by the exception message.
	/// </summary>
	public string GetText (string id, string level, string lang) {
		try {
			string path = "localizableStrings" ;
			path += "/group[@id='" + level + "']" ;
			path += "/string[@id='" + id + "']" ;
			path += "/text[@lang='" + lang + "']" ;
			string s = root.SelectSingleNode(path).InnerText ;
			return s ;
		} catch (System.NullReferenceException e) {
			string s = "[This string has either not been implemented or needs to be translated.]" + e.Message ;
			return s;
		}
	}

}
