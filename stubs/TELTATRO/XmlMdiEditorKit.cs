// Stand-in for TELTATRO.XmlMdiEditorKit, part of the maker's application framework, which cannot be had.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.XmlEditorKit;

namespace TELTATRO.XmlMdiEditorKit
{
	public class XmlMdiEditor : Editor
	{
		IUrl mHelpUrl;
		ToolStripMenuItem mManualItem;

		public bool SupportsFind { get; set; }
		public bool SupportsFindInFiles { get; set; }
		public bool SupportsHyphenation { get; set; }
		public bool SupportsIntelliSense { get; set; }
		public string Win32Identifier { get; set; }
		public StringList TestFolders = new StringList();
		public string TestFolderPattern { get; set; }
		public string TestFilePattern { get; set; }

		public XmlMdiEditor()
		{
			IsMdiContainer = true;
			Size = new Size( 1100, 750 );
		}

		public override void Init()
		{
			MenuStrip menu = new MenuStrip();
			BuildMainMenu( menu );
			BuildToolStrips1();
			MainMenuStrip = menu;
			Controls.Add( menu );
			BuildAcceleratorTable();
		}

		protected void TryLoadHelpSystem( IUrl url )
		{
			mHelpUrl = url;
			mManualItem.Enabled = true;
		}

		// the active document's editor first, then its own
		public override bool OnCommand( CommandContext cc )
		{
			Editor e = ActiveMdiChild as Editor;
			return (e != null && e.OnCommand( cc )) || base.OnCommand( cc );
		}

#region Open
		// opens the URL in the editor that a loader gives; refuses it when none does
		public Editor Open( IUrl url )
		{
			Editor e = NewContainedEditor( url );
			if( e == null )
			{
				UA.Format( "No editor opens " + url.LocalPath );
				UA.Alert();
				return null;
			}
			e.Url = url;
			e.MdiParent = this;
			e.Init();
			e.Show();
			return e;
		}

		protected virtual Editor NewContainedEditor( IUrl url )
		{
			foreach( ResponderController rc in ResponderControllers )
			{
				IEditorLoader loader = rc as IEditorLoader;
				Editor e = loader == null ? null : loader.CreateEditor( url );
				if( e != null )
					return e;
			}
			return null;
		}

		void OpenFromDialog()
		{
			using( OpenFileDialog dlg = new OpenFileDialog() )
			{
				InitOpenFileDialog( dlg );
				if( Dialog.Show( dlg ) == DialogResult.OK )
					Open( new Url( dlg.FileName ) );
			}
		}

		// every file matching TestFilePattern in each folder matching TestFolderPattern under TestFolders
		void OpenTestFiles()
		{
			foreach( string folder in TestFolders )
			{
				string dir = new Url( folder ).LocalPath;
				if( !Directory.Exists( dir ) )
					continue;
				foreach( string d in Directory.GetDirectories( dir, TestFolderPattern ) )
					foreach( string pattern in TestFilePattern.Split( ';' ) )
						foreach( string f in Directory.GetFiles( d, pattern ) )
							Open( new Url( f ) );
			}
		}

		void WithActive( Action<XmlEditor> a )
		{
			XmlEditor e = ActiveMdiChild as XmlEditor;
			if( e != null )
				a( e );
		}
#endregion

#region Menus
		protected virtual void BuildAcceleratorTable()
		{
		}

		protected virtual void BuildMainMenu( MenuStrip menu )
		{
		}

		protected virtual void BuildToolStrips1()
		{
		}

		static ToolStripMenuItem AddMenu( MenuStrip menu, string title )
		{
			ToolStripMenuItem m = new ToolStripMenuItem( title );
			menu.Items.Add( m );
			return m;
		}

		protected void BuildFileMenu( MenuStrip menu )
		{
			ToolStripMenuItem m = AddMenu( menu, "File" );
			m.DropDownItems.Add( "Open...", null, delegate { OpenFromDialog(); } );
			m.DropDownItems.Add( "Save", null, delegate { WithActive( e => e.Save() ); } );
			m.DropDownItems.Add( "Save As...", null, delegate { WithActive( e => e.SaveAs() ); } );
			m.DropDownItems.Add( "Save To...", null, delegate { WithActive( e => e.SaveTo() ); } );
		}

		protected void BuildEditMenu( MenuStrip menu )
		{
			ToolStripMenuItem m = AddMenu( menu, "Edit" );
			if( SupportsFind )
				m.DropDownItems.Add( "Find" );
			if( SupportsFindInFiles )
				m.DropDownItems.Add( "Find in Files" );
		}

		protected void BuildViewMenu( MenuStrip menu )
		{
			BuildViewMenuItems( AddMenu( menu, "View" ) );
		}

		protected void BuildInsertMenu( MenuStrip menu )
		{
			AddMenu( menu, "Insert" );
		}

		protected void BuildFormatMenu( MenuStrip menu )
		{
			BuildFormatMenuItems( AddMenu( menu, "Format" ) );
		}

		protected void BuildToolsMenu( MenuStrip menu )
		{
			BuildToolsMenuItems( AddMenu( menu, "Tools" ) );
		}

		protected void BuildTableMenu( MenuStrip menu )
		{
			AddMenu( menu, "Table" );
		}

		protected void BuildWindowMenu( MenuStrip menu )
		{
			menu.MdiWindowListItem = AddMenu( menu, "Window" );
		}

		protected void BuildDebugMenu( MenuStrip menu )
		{
			BuildDebugMenuItems( AddMenu( menu, "Debug" ) );
		}

		protected void BuildHelpMenu( MenuStrip menu )
		{
			mManualItem = (ToolStripMenuItem)AddMenu( menu, "Help" ).DropDownItems.Add(
				"Manual", null, delegate { Process.Start( mHelpUrl.LocalPath ); } );
			mManualItem.Enabled = false;
		}

		protected virtual void BuildViewMenuItems( ToolStripMenuItem menu )
		{
		}

		protected virtual void BuildFormatMenuItems( ToolStripMenuItem menu )
		{
		}

		protected virtual void BuildToolsMenuItems( ToolStripMenuItem menu )
		{
		}

		protected virtual void BuildDebugMenuItems( ToolStripMenuItem menu )
		{
			menu.DropDownItems.Add( "Open Test Files", null, delegate { OpenTestFiles(); } );
		}

		protected void AddStandardViewMenuItems( ToolStripMenuItem menu )
		{
		}

		protected void AddStandardToolsMenuItems( ToolStripMenuItem menu )
		{
		}
#endregion
	}
}
