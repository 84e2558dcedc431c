using System;
using System.Windows.Forms;

using TELTATRO.CoreKit;
using TELTATRO.AppKit;

namespace TELTATRO.DitaXmlEditorKit
{
	static public class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for the clipboard and dialogs.
		/// </summary>
		[STAThread]
		static void Main( string[] args )
		{
			Application.Run( Start( args ) );
		}

		// the main window, with each argument opened; the first is the start-up URL
		static public DitaXmlMdiEditor Start( string[] args )
		{
			DitaXmlMdiEditor editor = new DitaXmlMdiEditor();
			editor.Init();
			// With no arguments, nothing opens and StartUpUrl is left alone.
			if( args.Length > 0 )
				Editor.StartUpUrl = new Url( args[0] );
			foreach( string a in args )
				editor.Open( new Url( a ) );
			return editor;
		}
	}
}
