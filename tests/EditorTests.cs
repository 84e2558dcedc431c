/*
 * Builds the main window through Program.Start and swaps the static Editor.UA.Ask and Dialog.Show
 * for lambdas that record what would be shown and give set answers. The tests then check menus,
 * strips, opened windows, the related-links toggle and the saved XML. Each test writes its DITA
 * files into its own temporary folder, and Dispose closes the window and deletes that folder. The
 * constructor must set Ask before any Start, since refused files raise an alert while the window
 * opens. mAsked is never cleared, so a count covers every window the test started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.DitaXmlEditorKit;
using Xunit;

// Each test starts the main window as Program.Start does, shows it under Xvfb and drives its menus and strips.
public class EditorTests : IDisposable
{
	/// <summary>
	/// The resources folder beside the assembly, which a "resources:" URL also maps to; a test that
	/// creates files here deletes the whole folder right after the call that needs them.
	/// </summary>
	static readonly string Resources = Path.Combine( Path.GetDirectoryName( typeof(Url).Assembly.Location ), "resources" );
	/// <summary>
	/// A new random folder under the system temp path for each test instance; Dispose removes it
	/// with every file written there.
	/// </summary>
	readonly string mDir = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;
	readonly List<string> mAsked = new List<string>();
	/// <summary>
	/// The answer every prompt gets; Yes accepts the offer to add related links, and one test sets
	/// No to refuse it.
	/// </summary>
	DialogResult mAnswer = DialogResult.Yes;
	DitaXmlMdiEditor mMain;

	public EditorTests()
	{
		Editor.UA.Ask = ( m, buttons ) => { mAsked.Add( m ); return mAnswer; };
	}

	public void Dispose()
	{
		mMain.Dispose();
		Directory.Delete( mDir, true );
	}

	/// <summary>
	/// Each file gets a DOCTYPE naming a topic.dtd that is never written, so every load must leave
	/// DTDs unfetched, as Saved does by setting XmlResolver to null.
	/// </summary>
	string Write( string name, string content )
	{
		string path = Path.Combine( mDir, name );
		File.WriteAllText( path, "<?xml version=\"1.0\"?>\n<!DOCTYPE topic PUBLIC \"-//OASIS//DTD DITA Topic//EN\" \"topic.dtd\">\n" + content );
		return path;
	}

	/// <summary>
	/// The root holds a body with one paragraph and a nested topic but no related-links, so an
	/// added related-links element must land between them: title body related-links topic.
	/// </summary>
	string Topic( string name )
	{
		return Write( name, "<topic id=\"a\"><title>T</title><body><p>x</p></body><topic id=\"n\"><title>N</title></topic></topic>" );
	}

	/// <summary>
	/// Disposes any earlier window so one test can restart with other arguments; DoEvents runs the
	/// messages queued by Show before assertions read the window.
	/// </summary>
	void Start( params string[] args )
	{
		if( mMain != null )
			mMain.Dispose();
		mMain = Program.Start( args );
		mMain.Show();
		Application.DoEvents();
	}

	/// <summary>
	/// Null when no item has exactly that text, so a missing entry fails in the caller with a null
	/// reference.
	/// </summary>
	static ToolStripItem Item( ToolStripItemCollection items, string text )
	{
		return items.Cast<ToolStripItem>().FirstOrDefault( i => i.Text == text );
	}

	/// <summary>
	/// Leaves out empty texts: items Find, one made without text, and Find in Files give "Find,Find
	/// in Files".
	/// </summary>
	static string Texts( ToolStripItemCollection items )
	{
		return string.Join( ",", items.Cast<ToolStripItem>().Select( i => i.Text ).Where( t => t != "" ) );
	}

	ToolStripMenuItem Menu( string text )
	{
		return (ToolStripMenuItem)Item( mMain.MainMenuStrip.Items, text );
	}

	/// <summary>
	/// Searches only the control's direct children and throws when none has the name.
	/// </summary>
	static ToolStrip Strip( Control c, string name )
	{
		return c.Controls.OfType<ToolStrip>().First( s => s.Name == name );
	}

	void Click( string menu, string item )
	{
		Item( Menu( menu ).DropDownItems, item ).PerformClick();
		Application.DoEvents();
	}

	ToolStripButton RelatedLinks()
	{
		// Runs the Application.Idle handlers that Command hooks to each item, so Enabled is
		// recomputed from the current document before it is read.
		Application.RaiseIdle( EventArgs.Empty );
		return (ToolStripButton)Item( Strip( mMain, "DocumentFormat" ).Items, "Edit Related Links" );
	}

	DitaXmlEditor[] Docs
	{
		get{ return mMain.MdiChildren.Cast<DitaXmlEditor>().ToArray(); }
	}

	static string Children( XmlNode n )
	{
		return string.Join( " ", n.ChildNodes.Cast<XmlNode>().Select( c => c.Name ) );
	}

	/// <summary>
	/// Reloads the file from disk and appends whether the body's paragraph survived, e.g. "title
	/// body related-links topic; True".
	/// </summary>
	static string Saved( string path )
	{
		XmlDocument doc = new XmlDocument { XmlResolver = null };
		doc.Load( path );
		return Children( doc.DocumentElement ) + "; " + doc.DocumentElement.InnerXml.Contains( "<p>x</p>" );
	}

	[Fact]
	public void StartShowsMenusStripsAndManual()
	{
		string manual = Path.Combine( Resources, "XEditDita.mchelpf", "Manual.mchelp" );
		// Deleting resources first means no manual exists at start-up.
		if( Directory.Exists( Resources ) )
			Directory.Delete( Resources, true );
		Start();
		Assert.Equal( "File,Edit,View,Insert,Format,Schema,Tools,Table,Window,Debug,Help", Texts( mMain.MainMenuStrip.Items ) );
		Assert.Equal( "Find,Find in Files", Texts( Menu( "Edit" ).DropDownItems ) );
		Assert.Equal( "View Open Attributes Pane,View Open Select Style Pane,View Toggle Show Spans,View Toggle Show Blocks,"
			+ "View Toggle Show Vertical Ruler,View Toggle Show Horizontal Ruler,View Layout,View Show", Texts( Menu( "View" ).DropDownItems ) );
		Assert.Equal( "Format Select Conditions,Format Select Language,Format Pick Style,Text Snippet Create,Format List,Format Block Group",
			Texts( Menu( "Format" ).DropDownItems ) );
		Assert.Equal( "Text Cross References Update,Text Index,Tools Spell Check While Typing,Tools Spell Check Pane,"
			+ "Tools Spell Check Ignored Words Dialog,Tools Hyphenate Pane,Tools Hyphenate Edit Rules", Texts( Menu( "Tools" ).DropDownItems ) );
		// Each entry is name:title; each strip must be visible and hold more than five items.
		foreach( string s in new[] { "QuickFormat:Quick Format", "BlockFormat:Block Format", "TextFormat:Text Markup", "DocumentFormat:Document Format" } )
		{
			ToolStrip strip = Strip( mMain, s.Split( ':' )[0] );
			Assert.Equal( s.Split( ':' )[1], strip.Text );
			Assert.True( strip.Visible && strip.Items.Count > 5 );
		}
		Assert.Contains( "Bold", Texts( Strip( mMain, "TextFormat" ).Items ) );
		Assert.Equal( "View Toggle Draw Debug Info", Texts( Strip( mMain, "Standard" ).Items ) );
		Assert.False( Strip( mMain, "Review" ).Visible );
		Assert.False( Menu( "Help" ).DropDownItems[0].Enabled );

		Directory.CreateDirectory( Path.GetDirectoryName( manual ) );
		File.WriteAllText( manual, "manual" );
		Start();
		// The folder goes before the assertion, so the Manual item's state must be settled at
		// start-up.
		Directory.Delete( Resources, true );
		Assert.True( Menu( "Help" ).DropDownItems[0].Enabled );
	}

	[Fact]
	public void OpensDitaFilesFromCommandLineFileOpenAndDebugMenu()
	{
		string topic = Topic( "a.dita" );
		Start( topic, Write( "b.ditacon", "<concept id=\"c\"><title>C</title><conbody/></concept>" ) );
		// The Url setter titles each window with the file name, a dash and the editor's type
		// label.
		Assert.Equal( new[] { "a.dita - DITA Editor", "b.ditacon - DITA Editor" }, Docs.Select( d => d.Text ) );
		Assert.Equal( "topic", Docs[0].CurrentView.Nodes[0].Text );
		Assert.Equal( "View Layout,View Select Medium,Schema,Text Hyperlink Insert,Text Cross Reference Insert,Text Image Insert,"
			+ "Insert Character,View Toggle Show Space,View Toggle Show Conditions,View Toggle Show Blocks,View Toggle Show Spans,View Show",
			Texts( Strip( Docs[0], "Standard" ).Items ) );

		string filter = null;
		// Records the filter list with its 1-based index and answers with the first topic, which
		// then opens as a third window.
		Dialog.Show = dlg => { filter = dlg.Filter + " #" + dlg.FilterIndex; dlg.FileName = topic; return DialogResult.OK; };
		Click( "File", "Open..." );
		Assert.StartsWith( "Quillmark Contributor DITA Files (*.ditamap;*.dita;*.ditatas;*.ditacon;*.ditaref)|*.ditamap;*.dita;*.ditatas;*.ditacon;*.ditaref|"
			+ "Quillmark Contributor DITA Map Files (*.ditamap)|*.ditamap|Quillmark Contributor DITA Topic Files (*.dita;*.ditatas;*.ditacon;*.ditaref)|", filter );
		Assert.EndsWith( "|All Files (*.*)|*.* #1", filter );
		Assert.Equal( 3, Docs.Length );

		// A directory named a.test under resources/TestFolder holding a copy of the topic; Open
		// Test Files must open it as the fourth window.
		string test = Path.Combine( Resources, "TestFolder", "a.test" );
		Directory.CreateDirectory( test );
		File.Copy( topic, Path.Combine( test, "x.dita" ) );
		Click( "Debug", "Open Test Files" );
		Directory.Delete( Resources, true );
		Assert.Equal( "x.dita - DITA Editor", Docs[3].Text );
		// No alert, so every file opened here found an editor.
		Assert.Empty( mAsked );
	}

	[Fact]
	public void RefusesWhatNoLoaderTakes()
	{
		// These paths are never written, so CreateEditor must decide from the URL alone; the third
		// expects an upper-case extension to be taken with OpenAs find-replace.
		DitaXmlMdiEditorController loader = new DitaXmlMdiEditorController( null );
		Assert.Null( loader.CreateEditor( new Url( "a.xml" ) ) );
		Assert.Null( loader.CreateEditor( new Url( "a.dita" ) { OpenAs = "other" } ) );
		Assert.IsType<DitaXmlEditor>( loader.CreateEditor( new Url( "a.DITAREF" ) { OpenAs = "find-replace" } ) );

		// an .mcco start-up file is refused, yet the topic opened after it offers Send Contribution
		string xml = Write( "c.xml", "<topic/>" );
		// s.mcco does not exist and c.xml is not DITA: both are refused with an alert, leaving one
		// window and two messages, the second naming c.xml's path.
		Start( Path.Combine( mDir, "s.mcco" ), Topic( "a.dita" ), xml );
		Assert.Single( Docs );
		Assert.Equal( 2, mAsked.Count );
		Assert.Contains( xml, mAsked[1] );
		Assert.StartsWith( "File Send Contribution,", Texts( Strip( Docs[0], "Standard" ).Items ) );
	}

	[Fact]
	public void EditRelatedLinksInsertsAfterTheBodyAndToggles()
	{
		Start( Topic( "a.dita" ) );
		DitaXmlEditor doc = Docs[0];
		ToolStripButton button = RelatedLinks();
		Assert.True( button.Enabled );
		button.PerformClick();
		// Exactly one prompt, since the topic lacks related-links.
		Assert.Equal( new[] { "Document does no have a related links element. Do you want to add one?" }, mAsked );
		Assert.Equal( "title body related-links topic", Children( doc.CurrentLayout.Document.DocumentElement ) );
		TreeNode root = doc.CurrentView.Nodes[0];
		Assert.Equal( "title body related-links topic", string.Join( " ", root.Nodes.Cast<TreeNode>().Select( n => n.Text ) ) );
		// The first click leaves the body node folded and the new related-links open; the second
		// click does the reverse.
		Assert.False( root.Nodes[1].IsExpanded );
		Assert.False( doc.CurrentLayout.LookupDescendent( "related-links" ).Collapsed );
		// Checked flips because OnCommand returned true without aborting, as Command's click
		// handler requires.
		Assert.True( button.Checked );

		button.PerformClick();
		// No new prompt, since the element now exists.
		Assert.Single( mAsked );
		// The root is read again because each layout clears and rebuilds the tree's nodes.
		Assert.True( doc.CurrentView.Nodes[0].Nodes[1].IsExpanded );
		Assert.True( doc.CurrentLayout.LookupDescendent( "related-links" ).Collapsed );
		Assert.False( button.Checked );
	}

	[Fact]
	public void EditRelatedLinksNeedsAWritableDocumentAndAsksOnlyWhenMissing()
	{
		Start();
		// With no document open the button stays disabled, and likewise for a read-only file
		// below.
		Assert.False( RelatedLinks().Enabled );
		string readOnly = Topic( "r.dita" );
		File.SetAttributes( readOnly, FileAttributes.ReadOnly );
		Start( readOnly );
		Assert.False( RelatedLinks().Enabled );

		// Refusing the prompt must leave the document unchanged and the button unchecked.
		mAnswer = DialogResult.No;
		Start( Topic( "a.dita" ) );
		RelatedLinks().PerformClick();
		Assert.Single( mAsked );
		Assert.Equal( "title body topic", Children( Docs[0].CurrentLayout.Document.DocumentElement ) );
		Assert.False( RelatedLinks().Checked );

		Start( Write( "l.dita", "<topic id=\"a\"><title>T</title><body/><related-links/></topic>" ) );
		RelatedLinks().PerformClick();
		// mAsked still holds the earlier prompt, so Single means this document, which already has
		// related-links, asked nothing.
		Assert.Single( mAsked );
		Assert.Equal( "title body related-links", Children( Docs[0].CurrentLayout.Document.DocumentElement ) );
		Assert.True( RelatedLinks().Checked );
	}

	[Fact]
	public void SaveSaveAsAndSaveToWriteTheEdit()
	{
		string topic = Topic( "a.dita" ), saved = Path.Combine( mDir, "new.dita" ), copy = Path.Combine( mDir, "copy.dita" );
		Start( topic );
		RelatedLinks().PerformClick();
		Click( "File", "Save" );
		Assert.Equal( "title body related-links topic; True", Saved( topic ) );

		Dialog.Show = dlg => { dlg.FileName = saved; return DialogResult.OK; };
		// Save As renames the window after the chosen file, while Save To below writes a copy and
		// keeps the name.
		Click( "File", "Save As..." );
		Assert.Equal( "new.dita - DITA Editor", Docs[0].Text );
		Assert.Equal( "title body related-links topic; True", Saved( saved ) );

		Dialog.Show = dlg => { dlg.FileName = copy; return DialogResult.OK; };
		Click( "File", "Save To..." );
		Assert.Equal( "new.dita - DITA Editor", Docs[0].Text );
		Assert.Equal( "title body related-links topic; True", Saved( copy ) );
	}

	[Fact]
	public void SaveDialogsListTheDitaFilters()
	{
		Start( Topic( "a.dita" ) );
		List<string> filters = new List<string>();
		// Both dialogs are cancelled so nothing is written; only each filter list and its selected
		// index are kept.
		Dialog.Show = dlg => { filters.Add( dlg.Filter + " #" + dlg.FilterIndex ); return DialogResult.Cancel; };
		Click( "File", "Save As..." );
		Click( "File", "Save To..." );
		string dita = "Quillmark Contributor DITA Document (*.dita;*.ditatas;*.ditacon;*.ditaref)|*.dita;*.ditatas;*.ditacon;*.ditaref|"
			+ "XPS File (Editable) (*.xps)|*.xps|XPS File (Editable, Non-Standard Extension) (*.exps)|*.exps|";
		// Save To offers XPS and PDF as well, before All Files; both dialogs start on the first
		// filter.
		Assert.Equal( new[] { dita + "All Files (*.*)|*.* #1", dita + "XPS File (*.xps)|*.xps|PDF File (*.pdf)|*.pdf|All Files (*.*)|*.* #1" }, filters );
	}
}
