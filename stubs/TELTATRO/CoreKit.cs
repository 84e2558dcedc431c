// Stand-in for TELTATRO.CoreKit, part of the maker's application framework, which cannot be had.
using System;
using System.Collections.Generic;
using System.IO;

namespace TELTATRO.CoreKit
{
	public abstract class StringManager
	{
		// no string tables ship: each returns the default text it is given
		static public string Get( Type t, int id, string s )
		{
			return s;
		}

		static public string Get( StringList langs, Type t, int id, string s )
		{
			return s;
		}

		static public string GetSL( Type t, int id, string s )
		{
			return s;
		}
	}

	public class StringList : List<string>
	{
	}

	public interface IUrl
	{
		string OpenAs { get; }
		string LocalPath { get; }
		bool HasExtensionIn( string extensions );
		bool DoesFileExist();
	}

	public class Url : IUrl
	{
		public Url( string s )
		{
			if( s.StartsWith( "resources:" ) )
				s = Path.Combine( Path.GetDirectoryName( typeof(Url).Assembly.Location ), "resources", s.Substring( 10 ) );
			LocalPath = Path.GetFullPath( s );
		}

		public string OpenAs { get; set; }
		public string LocalPath { get; private set; }

		public bool HasExtensionIn( string extensions )
		{
			string ext = Path.GetExtension( LocalPath ).TrimStart( '.' );
			return Array.Exists( extensions.Split( ';' ), e => string.Equals( e, ext, StringComparison.OrdinalIgnoreCase ) );
		}

		public bool DoesFileExist()
		{
			return File.Exists( LocalPath );
		}
	}

	public enum Brand { MadCapDitaEditor, MadCapDitaEditorW7, MadCapDashboard, MadCapDashboardSetup }

	static public class Branding
	{
		static public Brand Name = Brand.MadCapDitaEditor;
	}
}
