// Stand-in for TELTATRO.XmlEditorKit, part of the maker's application framework, which cannot be had.
// Save, Save As and Save To write the document's XML whatever filter is chosen: the renderer is not rebuilt.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.XmlTextKit;

namespace TELTATRO.XmlEditorKit
{
	public class XmlEditor : Editor
	{
		protected int mSaveEditableXpsFilterIndex = -1;

		public XmlTextView CurrentView { get; private set; }

		public XmlTextLayout CurrentLayout
		{
			get{ return CurrentView == null ? null : CurrentView.TextLayout; }
		}

		public override void Init()
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;	// DTDs are not fetched
			doc.Load( Url.LocalPath );
			bool readOnly = (File.GetAttributes( Url.LocalPath ) & FileAttributes.ReadOnly) != 0;
			CurrentView = new XmlTextView( new XmlTextLayout( doc ), readOnly );
			CurrentView.Dock = DockStyle.Fill;
			Controls.Add( CurrentView );
			BuildStandardToolStrip( true );
		}

		protected virtual void InitSaveFileDialog( SaveFileDialog dlg )
		{
		}

		protected virtual void InitSaveToFileDialog( SaveFileDialog dlg )
		{
		}

		public void Save()
		{
			CurrentLayout.Document.Save( Url.LocalPath );
		}

		// the document's URL becomes the file chosen
		public void SaveAs()
		{
			string f = AskFile( InitSaveFileDialog );
			if( f != null )
			{
				Url = new Url( f );
				Save();
			}
		}

		// writes a copy
		public void SaveTo()
		{
			string f = AskFile( InitSaveToFileDialog );
			if( f != null )
				CurrentLayout.Document.Save( f );
		}

		string AskFile( Action<SaveFileDialog> init )
		{
			using( SaveFileDialog dlg = new SaveFileDialog() )
			{
				init( dlg );
				return Dialog.Show( dlg ) == DialogResult.OK ? dlg.FileName : null;
			}
		}
	}
}
