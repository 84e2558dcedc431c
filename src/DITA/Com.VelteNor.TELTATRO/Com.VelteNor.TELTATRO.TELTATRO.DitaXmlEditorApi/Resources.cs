using System.Collections.Generic;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.DitaXmlEditorApi
{
	public class Resources
	{
	}
	
    /// <summary>
    /// A private <see cref="StringManager"/> for this library.
    /// </summary>
    abstract class LocalizedStrings : TELTATRO.CoreKit.StringManager
    {
        /// <summary>
        /// Returns the localized string with the specified 
        /// identifier and default value.
        /// </summary>
        /// <param name="id">Unique string identifier.</param>
        /// <param name="s">Default value of localized string.</param>
        /// <returns>Localized string.</returns>
        public static string Get(int id, string s)
        {
            // Every call in this library passes the same type, so ids share one numbering. Ids 1
            // and 2 serve the related-links command and 3 to 10 the tool strips. A new string
            // needs an unused id.
            return StringManager.Get(typeof(LocalizedStrings), id, s);
        }

        /// <summary>
        /// Returns the localized string with the specified 
        /// identifier and default value.
        /// </summary>
        /// <param name="langs">List of language codes.</param>
        /// <param name="id">Unique string identifier.</param>
        /// <param name="s">Default value of localized string.</param>
        /// <returns>Localized string.</returns>
        public static string Get(TELTATRO.CoreKit.StringList langs, int id, string s)
        {
            return StringManager.Get(langs, typeof(LocalizedStrings), id, s);
        }
    
        /// <summary>
        /// Returns a localized string table (XML) based on the 
        /// calling assembly namespace.
        /// </summary>
        /// <param name="id">Unique string identifier.</param>
        /// <param name="s">Default value of localized string.</param>
        /// <returns>XML table of local string resources.</returns>
        public static string GetSL(int id, string s)
        {
            return StringManager.GetSL(typeof(LocalizedStrings), id, s);
        }
    }
}
