/*
 * Provides a single-document DITA editor on top of the generic XML editor. It fills the open and
 * save dialogs with DITA-oriented filters, builds the standard toolbar, and handles one extra
 * command that creates or reveals the related-links element. OnCommand sends that command to its
 * handler and passes every other command to the base editor. The handler reads CurrentView and
 * CurrentLayout, changes the document only through an Operation, then invalidates boxes, layout
 * and views so the display catches up.
 */
using System.IO;
using System.Xml;

using System.Windows.Forms;

using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.XmlTextKit;
using TELTATRO.AppKit;
using TELTATRO.XmlTextApi;
using TELTATRO.XmlEditorKit;
using TELTATRO.DitaXmlEditorApi;

namespace TELTATRO.DitaXmlEditorKit
{
	public class DitaXmlEditor : XmlEditor
	{
		/// <summary>
		/// Shows either the body or the related-links box and collapses the other, first creating a
		/// related-links element if the document has none. It returns false, leaving the command
		/// unhandled, when there is no view or the view is read-only. During a menu update pass it
		/// only sets Enabled.
		/// </summary>
		protected bool OnTextSchemaEditRelatedLinksCommand( CommandContext cc )
		{
			if( CurrentView == null )
				return false;
			if( CurrentView.ReadOnly )
				return false;

			// The update pass changes nothing; returning true reports the command as handled so
			// its enabled state is used.
			if( cc.InUpdate )
			{
				cc.Enabled = (CurrentView != null);
				return true;
			}

			XmlNode n = CurrentLayout.RootBox.SourceElement;
			// Insertion index for the new element. It stays -1 when there is no body box, and that
			// value goes to InsertNodeTextChange unchanged.
			int idx = -1;

			string xpath = "related-links";
			IParentBox b = CurrentLayout.LookupDescendent( xpath ) 
				as IParentBox;

			if( b == null )
			{
				UA.Format( LocalizedStrings.Get(1, "Document does no have a related links element. Do you want to add one?") );
				// Declining aborts the command but still returns true, so it counts as handled and
				// no box is collapsed.
				if( !UA.ConfirmYesNo() )
				{
					cc.Aborted = true;
					return true;
				}

				if( CurrentLayout.BodyBox != null )
				{
					// Places the new element right after the body: a body at child index 3 gives
					// idx 4.
					idx = XmlNodeWrapper.GetChildIndex(
						CurrentLayout.BodyBox.SourceElement )+1;
				}

				// The element is built from the stylesheet for the root source element n, which is
				// also the parent given to the insert change below.
				XmlNode newElem = CurrentLayout.CreateNodeFromCss(
					n, xpath, null );

				// The insert runs inside an Operation started on the current view under this
				// localized name.
				Operation op = CurrentView.StartOperation( LocalizedStrings.Get(2, "Create Related Links") );
				InsertNodeTextChange chg = new InsertNodeTextChange(
					n, newElem, idx );
				op.AddChange( chg );
				op.Run();

				// Looks the box up again, because the earlier lookup returned null before the
				// element was inserted.
				b = CurrentLayout.LookupDescendent( xpath ) as IParentBox;
			}

			if( CurrentLayout.BodyBox != null )
			{
				// quietly collapse the body, which with related links box un-collapsed
				// makes more sense
				CurrentLayout.BodyBox.Collapsed = !cc.Checked;
				CurrentLayout.BodyBox.InvalidateUp();
			}
			
			if( b != null )
			{
				// The two boxes always take opposite states: with cc.Checked true the
				// related-links box is collapsed and the body expanded, and with false the
				// reverse.
				b.Collapsed = cc.Checked;
				b.InvalidateUp();
			}
			// Each changed box has already been invalidated upward; the whole layout and its views
			// are invalidated last so they pick up both changes.
			CurrentLayout.InvalidateLayout();
			CurrentLayout.InvalidateViews();

			return true;
		}


#region SaveFileDialog
		protected override void InitSaveFileDialog( SaveFileDialog dlg )
		{
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(35,"Quillmark Contributor DITA Document"), "dita;ditatas;ditacon;ditaref" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(4,"XPS File (Editable)"), "xps" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(5,"XPS File (Editable, Non-Standard Extension)"), "exps" );
			Dialog.AddFilterAll( dlg );
			dlg.FilterIndex = 1;
			// FilterIndex is 1-based, so 2 points at the second filter added, the editable XPS
			// entry.
			mSaveEditableXpsFilterIndex = 1+1;	// note index starts at 1

			dlg.RestoreDirectory = true;
		}

		protected override void InitSaveToFileDialog( SaveFileDialog dlg )
		{
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(35,"Quillmark Contributor DITA Document"), "dita;ditatas;ditacon;ditaref" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(4,"XPS File (Editable)"), "xps" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(5,"XPS File (Editable, Non-Standard Extension)"), "exps" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(9,"XPS File"), "xps" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(10,"PDF File"), "pdf" );
			Dialog.AddFilterAll( dlg );
			// As in InitSaveFileDialog, index 2 marks the editable XPS filter. The later plain XPS
			// entry also uses the xps extension but is filter 4.
			mSaveEditableXpsFilterIndex = 1 + 1;	// note index starts at 1
			dlg.FilterIndex = 1;

			dlg.RestoreDirectory = true;
		}
		#endregion

#region OpenFileDialog
		protected override void InitOpenFileDialog( OpenFileDialog dlg )
		{
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(31,"Quillmark Contributor Files"), "mcdoc;mcdoct;mcco;mccot;htm;html;xps" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(12,"Quillmark Document Files"), "mcdoc" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(13,"Quillmark Document Template Files"), "mcdoct" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(14,"Flare/Blaze Contribution Files"), "mcco" );
			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(15,"Flare/Blaze Contribution Template Files"), "mccot" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(16,"HTML Files"), "htm;html;xhtm" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(17,"XPS (Editable) Files"), "xps" );

			Dialog.AddFilterExtensionList( dlg, LocalizedStrings.Get(18,"XML Files"), "xml" );

			Dialog.AddFilterAll( dlg );
			dlg.RestoreDirectory = true;
		}
#endregion

#region Responder Chain
		/// <summary>
		/// Handle commands dispatched from ResponderChain.Command.
		/// </summary>
		/// <param name="cc">The command-context.</param>
		/// <returns><c>true</c> if the command <c>cc.Command</c> was handled.</returns>
		public override bool OnCommand( CommandContext cc )
		{
			if( cc.Command is DitaXmlEditorApi.TextSchemaEditRelatedLinksCommand )
				return OnTextSchemaEditRelatedLinksCommand( cc );

			return base.OnCommand( cc );
		}

#endregion

#region ToolBar
		protected override void BuildStandardToolStripItems( ToolStrip strip )
		{
			// The send-contribution button is added only when the document or the startup file has
			// the mcco or mccot extension.
			if( HasExtensionIn("mcco;mccot") || HasStartUpExtensionIn("mcco;mccot") )
			{
				FileSendContributionCommand sendCmd 
					= new FileSendContributionCommand();
				sendCmd.AddTo( this, strip );
			}

			Command.AddSeparatorTo( strip );

			MenuViewLayoutCommand vw 
				= new MenuViewLayoutCommand();
			vw.AddTo( this, strip );

			ViewSelectMediumCommand med
				= new ViewSelectMediumCommand();
			med.AddTo( this, strip );

			MenuSchemaCommand edt = new MenuSchemaCommand();
			edt.AddTo( this, strip );

			Command.AddSeparatorTo( strip );

			TextHyperlinkInsertCommand tlink 
				= new TextHyperlinkInsertCommand();
			tlink.AddTo( this, strip );

			TextCrossReferenceInsertCommand xref 
				= new TextCrossReferenceInsertCommand();
			xref.AddTo( this, strip );

			TextImageInsertCommand img 
				= new TextImageInsertCommand();
			img.AddTo( this, strip );

			MenuInsertCharacterCommand symb 
				= new MenuInsertCharacterCommand();
			symb.AddTo( this, strip );

			Command.AddSeparatorTo( strip );

			ViewToggleShowSpaceCommand toggleShowSpace 
				= new ViewToggleShowSpaceCommand();
			toggleShowSpace.AddTo( this, strip );

			Command.AddSeparatorTo( strip );

			AppKit.ViewToggleShowConditionsCommand toggleConds 
				= new AppKit.ViewToggleShowConditionsCommand();
			toggleConds.AddTo( this, strip );

			Command.AddSeparatorTo( strip );

			ViewToggleShowBlocksCommand toggleShowBlocks 
				= new ViewToggleShowBlocksCommand();
			toggleShowBlocks.AddTo( this, strip );

			ViewToggleShowSpansCommand toggleShowSpans 
				= new ViewToggleShowSpansCommand();
			toggleShowSpans.AddTo( this, strip );

			Command.AddSeparatorTo( strip );
			
			MenuViewShowCommand showMenu = new MenuViewShowCommand();
			showMenu.AddTo( this, strip );
		}

		protected override void BuildStandardBottomToolStripItems( ToolStrip strip )
		{
			base.BuildStandardBottomToolStripItems( strip );
		}
		#endregion

#region RegistryRoot, TypeLabel
		/// <summary>
		/// Fixed key for this editor, different from the one DitaXmlMdiEditor returns.
		/// </summary>
		public override string RegistryRoot
		{
			get{ return "DitaXmlEditor"; }
		}

		public override string TypeLabel
		{
			get{ return LocalizedStrings.Get(33,"DITA Editor"); }
		}
#endregion

		public DitaXmlEditor()
		{
		}

		protected override void Dispose( bool disposing )
		{
			// forward
			base.Dispose( disposing );
		}

#region Initialization
		public override void Init()
		{
			base.Init();
		}
#endregion
	}
}
