/*
 * Hosts DITA documents in a multi-document window. The constructor sets feature flags, turning
 * IntelliSense and find-in-files on only for four brands, and registers DitaXmlMdiEditorController
 * as a responder controller. Init runs the base setup, then sets test folders and file patterns
 * and loads the help system when the manual file exists. The other overrides fill the main menu,
 * the Format, Tools and View menus, the open dialog and the docked tool strips with DITA commands;
 * several only forward to the base class.
 */
using System.Windows.Forms;
using System.Drawing;

using TELTATRO.CoreKit;
using TELTATRO.XmlTextKit;
using TELTATRO.AppKit;
using TELTATRO.XmlTextApi;
using TELTATRO.XmlEditorKit;
using TELTATRO.XmlMdiEditorKit;
using TELTATRO.DitaXmlEditorApi;

namespace TELTATRO.DitaXmlEditorKit
{
	public class DitaXmlMdiEditor : XmlMdiEditor
	{
		public override string RegistryRoot
		{
			get{ return "DitaXmlMdiEditor"; }
		}

		/// <summary>
		/// Holds the 1-based position of the editable XPS filter in the open dialog. It is -1 until
		/// InitOpenFileDialog sets it.
		/// </summary>
		protected int mEditableXpsFilterIndex = -1;

#region Initialization
		/// <summary>
		/// ctor
		/// </summary>
		public DitaXmlMdiEditor()
		{
			SupportsFind = true;
			SupportsHyphenation = true;

			// Both features start off and are switched on together only for the four brands
			// checked below.
			SupportsFindInFiles = false;
			SupportsIntelliSense = false;
			if( Branding.Name==Brand.MadCapDitaEditor
				|| Branding.Name==Brand.MadCapDitaEditorW7
				|| Branding.Name==Brand.MadCapDashboard
				|| Branding.Name==Brand.MadCapDashboardSetup )
			{
				SupportsIntelliSense = true;
				SupportsFindInFiles = true;
			}

			// Through this controller, dita, ditatas, ditacon and ditaref URLs get a DitaXmlEditor
			// when OpenAs is edithtml, find-replace or empty. Any other URL gets null.
			ResponderControllers.Add( new DitaXmlMdiEditorController(this) );
			Win32Identifier = "b3-is-madcap-xedit-dita";
		}

		protected override void Dispose( bool disposing )
		{
			// forward
			base.Dispose( disposing );
		}

		public override void Init()
		{
			base.Init();

			// Test settings: the file pattern covers the four topic extensions plus ditamap.
			TestFolders.Add( "resources:TestFolder" );
			TestFolderPattern = "*.test";
			TestFilePattern = "*.dita;*.ditacon;*.ditaref;*.ditatas;*.ditamap";

			IUrl manualUrl = new Url( "resources:XEditDita.mchelpf/Manual.mchelp" );
			// The help system is loaded only when the manual file exists, so a missing manual is
			// skipped without error.
			if( manualUrl.DoesFileExist() )
				TryLoadHelpSystem( manualUrl );
		}
#endregion

#region BuildMenu()
		protected override void BuildAcceleratorTable()
		{
			base.BuildAcceleratorTable();
		}

		public override bool OnCommand( CommandContext cc )
		{
			return base.OnCommand( cc );
		}

		/// <summary>
		/// Builds the menus in call order, with the Schema menu placed between Format and Tools.
		/// </summary>
		protected override void BuildMainMenu( MenuStrip menu )
		{
			BuildFileMenu( menu );
			BuildEditMenu( menu );
			BuildViewMenu( menu );
			BuildInsertMenu( menu );
			BuildFormatMenu( menu );

			BuildSchemaMenu( menu );

			BuildToolsMenu( menu );

			BuildTableMenu( menu );
			BuildWindowMenu( menu );
			BuildDebugMenu( menu );
			BuildHelpMenu( menu );
		}

		/// <summary>
		/// Virtual so a subclass can replace or extend the Schema menu, which here holds a single
		/// MenuSchemaCommand.
		/// </summary>
		protected virtual void BuildSchemaMenu( MenuStrip menu )
		{
			// schema menu
			MenuSchemaCommand textSchemaCmd 
				= new MenuSchemaCommand();
			textSchemaCmd.AddTo( this, menu );
		}

		protected override void BuildDebugMenuItems( ToolStripMenuItem menu )
		{
			base.BuildDebugMenuItems( menu );
		}

		/// <summary>
		/// Groups the Format menu into three parts separated by separators: condition, language and
		/// style pickers; snippet creation; then list and block-group formatting.
		/// </summary>
		protected override void BuildFormatMenuItems( ToolStripMenuItem menu )
		{
			Command cmd;

			cmd = new FormatSelectConditionsCommand();
			cmd.AddTo( this, menu );

			cmd = new FormatSelectLanguageCommand();
			cmd.AddTo( this, menu );

			cmd = new FormatPickStyleCommand();
			cmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			cmd = new TextSnippetCreateCommand();
			cmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			cmd = new MenuFormatListCommand();
			cmd.AddTo( this, menu );

			cmd = new FormatBlockGroupCommand();
			cmd.AddTo( this, menu );
		}

		/// <summary>
		/// Groups the Tools menu into cross-reference, index, spell-check and hyphenation commands,
		/// then appends the items from AddStandardToolsMenuItems.
		/// </summary>
		protected override void BuildToolsMenuItems( ToolStripMenuItem menu )
		{ 
			// tools
			Command cmd;

			cmd = new TextCrossReferencesUpdateCommand();
			cmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			Command.AddSeparatorTo( menu );

			cmd = new MenuTextIndexCommand();
			cmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			cmd = new ToolsSpellCheckWhileTypingCommand();
			cmd.AddTo( this, menu );

			cmd = new ToolsSpellCheckPaneCommand();
			cmd.AddTo( this, menu );

			cmd = new ToolsSpellCheckIgnoredWordsDialogCommand();
			cmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			cmd = new ToolsHyphenatePaneCommand();
			cmd.AddTo( this, menu );

			cmd = new ToolsHyphenateEditRulesCommand();
			cmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			AddStandardToolsMenuItems( menu );
		}

		/// <summary>
		/// Standard view items come first, followed by the pane openers, the span and block
		/// toggles, the rulers, and the layout and show submenus.
		/// </summary>
		protected override void BuildViewMenuItems( ToolStripMenuItem menu )
		{
			AddStandardViewMenuItems( menu );

			Command.AddSeparatorTo( menu );

			// attributes pane
			ViewOpenAttributesPaneCommand toggleAttrsCmd 
				= new ViewOpenAttributesPaneCommand();
			toggleAttrsCmd.AddTo( this, menu );

			ViewOpenSelectStylePaneCommand cssPickerCmd 
				= new ViewOpenSelectStylePaneCommand();
			cssPickerCmd.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			ViewToggleShowSpansCommand toggleShowSpans 
				= new ViewToggleShowSpansCommand();
			toggleShowSpans.AddTo( this, menu );

			ViewToggleShowBlocksCommand toggleShowBlocks 
				= new ViewToggleShowBlocksCommand();
			toggleShowBlocks.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			ViewToggleShowVerticalRulerCommand toggleVRuler 
				= new ViewToggleShowVerticalRulerCommand();
			toggleVRuler.AddTo( this, menu );

			ViewToggleShowHorizontalRulerCommand toggleHRuler 
				= new ViewToggleShowHorizontalRulerCommand();
			toggleHRuler.AddTo( this, menu );

			Command.AddSeparatorTo( menu );

			MenuViewLayoutCommand layoutMenu 
				= new TELTATRO.XmlTextApi.MenuViewLayoutCommand();
			layoutMenu.AddTo( this, menu );

			MenuViewShowCommand showMenu 
				= new MenuViewShowCommand();
			showMenu.AddTo( this, menu );

		}
#endregion


#region OpenFileDialog
		/// <summary>
		/// Filter order matters here: mEditableXpsFilterIndex must equal the 1-based position of
		/// the editable XPS entry. The six DITA filters, page layout and HTML make 8 entries before
		/// it, so it is filter 9. Adding or removing a filter above it means changing that number.
		/// </summary>
		protected override void InitOpenFileDialog( OpenFileDialog dlg )
		{
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(36,"Quillmark Contributor DITA Files"),
				"ditamap;dita;ditatas;ditacon;ditaref" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(37,"Quillmark Contributor DITA Map Files"),
				"ditamap" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(38,"Quillmark Contributor DITA Topic Files"),
				"dita;ditatas;ditacon;ditaref" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(39,"Quillmark Contributor DITA Concept Files"),
				"ditacon" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(40,"Quillmark Contributor DITA Reference Topic Files"),
				"ditaref" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(41,"Quillmark Contributor DITA Task Topic Files"),
				"ditatas" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(25,"Quillmark Page Layout Files"), "flpgl;mcpgl" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(16,"HTML Files"), "htm;html;xhtm" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(17,"XPS (Editable) Files"), "xps;exps" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(28,"XPS Files"), "xps" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(29,"CSS Stylesheet Files"), "css" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(30,"Quillmark Snippet Files"), "mcsnp;flsnp" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(18,"XML Files"), "xml" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(32,"Image Files"), "jpg;jpeg;png;tif;bmp;gif" );

			Dialog.AddFilterAll( dlg );
			mEditableXpsFilterIndex = 9;
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
		}
#endregion


#region NewContainedEditor()
		protected override Editor NewContainedEditor( IUrl url )
		{
			return base.NewContainedEditor( url );
		}
#endregion

#region ToolBar
		/// <summary>
		/// Docks four DITA format tool strips at the top, then the standard strip and an optional
		/// bottom strip, and finally a review strip with DockStyle.None.
		/// </summary>
		protected override void BuildToolStrips1()
		{
			DitaQuickFormatCustomToolStrip qft 
				= new DitaQuickFormatCustomToolStrip( this );
			DockTool( qft, System.Windows.Forms.DockStyle.Top, new Point() );

			DitaBlockFormatCustomToolStrip bft 
				= new DitaBlockFormatCustomToolStrip( this );
			DockTool( bft, System.Windows.Forms.DockStyle.Top, new Point() );

			DitaTextFormatCustomToolStrip tft 
				= new DitaTextFormatCustomToolStrip( this );
			DockTool( tft, System.Windows.Forms.DockStyle.Top, new Point() );

			DitaDocumentFormatCustomToolStrip df 
				= new DitaDocumentFormatCustomToolStrip( this );
			DockTool( df, System.Windows.Forms.DockStyle.Top, new Point() );

			BuildStandardToolStrip( true );

			// The bottom strip is built only when SupportsBottomToolStrip is true.
			if( SupportsBottomToolStrip )
				BuildStandardBottomToolStrip();
			
			TextReviewCustomToolStrip  rw 
				= new TextReviewCustomToolStrip ( this );
			DockTool( rw, System.Windows.Forms.DockStyle.None, new Point() );
		}

		/// <summary>
		/// Adds the draw-debug-info toggle after everything the base class puts on the standard
		/// strip.
		/// </summary>
		protected override void BuildStandardToolStripItems( ToolStrip strip )
		{
			base.BuildStandardToolStripItems( strip );

			ViewToggleDrawDebugInfoCommand drawDebugInfoCmd 
				= new ViewToggleDrawDebugInfoCommand();
			drawDebugInfoCmd.AddTo( this, strip );
		}
#endregion
	}

}
