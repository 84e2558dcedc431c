// Stand-in for TELTATRO.XmlTextApi, part of the maker's application framework, which cannot be had.
// The host's commands: no responder of this program handles them.
using TELTATRO.AppKit;
using TELTATRO.ControlsKit;

namespace TELTATRO.XmlTextApi
{
	public class TextReviewCustomToolStrip : CustomToolStrip
	{
		public TextReviewCustomToolStrip( IResponder r )
		{
			Name = "Review";
			Text = "Review";
		}
	}

	public class MenuSchemaAddQuickElementCommand : Command { public MenuSchemaAddQuickElementCommand( string name, object arg ) : base( name, arg ) {} }
	public class MenuSchemaWrapTextCommand : Command { public MenuSchemaWrapTextCommand( string name, object arg ) : base( name, arg ) {} }
	public class MenuSchemaCommand : Command {}
	public class MenuSchemaAddElementCommand : Command {}
	public class MenuSchemaAddParentElementCommand : Command {}
	public class MenuFormatListCommand : Command {}
	public class MenuTextIndexCommand : Command {}
	public class MenuViewLayoutCommand : Command {}
	public class MenuViewShowCommand : Command {}
	public class MenuInsertCharacterCommand : Command {}
	public class FormatSelectConditionsCommand : Command {}
	public class FormatSelectLanguageCommand : Command {}
	public class FormatPickStyleCommand : Command {}
	public class FormatBlockGroupCommand : Command {}
	public class FormatBlockMoveUpCommand : Command {}
	public class FormatBlockMoveDownCommand : Command {}
	public class FormatBlockMoveLeftCommand : Command {}
	public class FormatBlockMoveRightCommand : Command {}
	public class FormatTextBoldCommand : Command {}
	public class FormatTextItalicCommand : Command {}
	public class FormatTextUnderlineCommand : Command {}
	public class FormatTextSuperscriptCommand : Command {}
	public class FormatTextSubscriptCommand : Command {}
	public class TextSnippetCreateCommand : Command {}
	public class TextCrossReferencesUpdateCommand : Command {}
	public class TextCrossReferenceInsertCommand : Command {}
	public class TextHyperlinkInsertCommand : Command {}
	public class TextImageInsertCommand : Command {}
	public class TextSchemaTogglePrefixNodeCommand : Command {}
	public class TextSchemaAddDefaultElementCommand : Command {}
	public class TextSchemaAddParentDefaultElementCommand : Command {}
	public class TextSchemaEditPrologCommand : Command {}
	public class ToolsSpellCheckWhileTypingCommand : Command {}
	public class ToolsSpellCheckPaneCommand : Command {}
	public class ToolsSpellCheckIgnoredWordsDialogCommand : Command {}
	public class ToolsHyphenatePaneCommand : Command {}
	public class ToolsHyphenateEditRulesCommand : Command {}
	public class ViewOpenAttributesPaneCommand : Command {}
	public class ViewOpenSelectStylePaneCommand : Command {}
	public class ViewOpenSchemaErrorsPaneCommand : Command {}
	public class ViewToggleShowSpansCommand : Command {}
	public class ViewToggleShowBlocksCommand : Command {}
	public class ViewToggleShowSpaceCommand : Command {}
	public class ViewToggleShowVerticalRulerCommand : Command {}
	public class ViewToggleShowHorizontalRulerCommand : Command {}
	public class ViewToggleDrawDebugInfoCommand : Command {}
	public class ViewSelectMediumCommand : Command {}
}
