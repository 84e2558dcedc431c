/*
 * Builds the in-line text markup tool strip: after a label come bold, italic and underline, then
 * superscript and subscript, then seven wrap-text commands keyed by category name, with separators
 * between the groups and one after the last.
 */
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.ControlsKit;
using TELTATRO.XmlTextApi;


namespace TELTATRO.DitaXmlEditorApi
{
    /// <summary>
    /// Custom tool strip for DITA in-line text markup.
    /// </summary>
    public class DitaTextFormatCustomToolStrip : CustomToolStrip
    {
        /// <summary>
        /// Creates a new DitaTextFormatCustomToolStrip.
        /// </summary>
        public DitaTextFormatCustomToolStrip(IResponder r)
        {
            this.Name = "TextFormat";
            // The caption uses id 10 and the label uses id 9, so the two strings are localized
            // separately and can differ, as Text Markup and Text Format: do here.
            this.Text = LocalizedStrings.Get(10, "Text Markup");
            this.Tag = r;

            Command.AddLabelTo(this, LocalizedStrings.Get(9, "Text Format:") + " ");
            new FormatTextBoldCommand().AddTo(r, this);
            new FormatTextItalicCommand().AddTo(r, this);
            new FormatTextUnderlineCommand().AddTo(r, this);
            Command.AddSeparatorTo(this);
            new FormatTextSuperscriptCommand().AddTo(r, this);
            new FormatTextSubscriptCommand().AddTo(r, this);
            Command.AddSeparatorTo(this);
            // Each wrap command receives a category string and null, so the strip gets one command
            // per category listed.
            new MenuSchemaWrapTextCommand("programming", null).AddTo(r, this);
            new MenuSchemaWrapTextCommand("software", null).AddTo(r, this);
            new MenuSchemaWrapTextCommand("ui", null).AddTo(r, this);
            new MenuSchemaWrapTextCommand("core", null).AddTo(r, this);
            new MenuSchemaWrapTextCommand("phrase", null).AddTo(r, this);
            new MenuSchemaWrapTextCommand("line-oriented", null).AddTo(r, this);
            new MenuSchemaWrapTextCommand("unclassified", null).AddTo(r, this);
            Command.AddSeparatorTo(this);
            this.Stretch = true;
        }
    }
}
