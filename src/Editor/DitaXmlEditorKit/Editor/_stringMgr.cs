/*
 * Resolves numbered localized strings for this kit by passing typeof(LocalizedStrings) to
 * StringManager; each call supplies an id and a default text.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.DitaXmlEditorKit
{
	internal abstract class LocalizedStrings : StringManager
	{
		static public string Get( int id, string s )
		{
			return StringManager.Get( typeof(LocalizedStrings), id, s );
		}
	
		static public string Get( StringList langs, int id, string s )
		{
			return StringManager.Get( langs, typeof(LocalizedStrings), id, s );
		}

		static public string GetSL( int id, string s )
		{
			return StringManager.GetSL( typeof(LocalizedStrings), id, s );
		}
	}
}
