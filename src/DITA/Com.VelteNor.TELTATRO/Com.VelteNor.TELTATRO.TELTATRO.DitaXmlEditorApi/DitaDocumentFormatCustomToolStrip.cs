/*
 * Builds the document-format tool strip with a label and commands for file properties, prolog and
 * related-links editing and the schema errors pane, split by separators, all bound to the
 * responder r and the strip itself.
 */
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.ControlsKit;
using TELTATRO.XmlTextApi;


namespace TELTATRO.DitaXmlEditorApi
{
    /// <summary>
    /// Custom tool strip for document properties, prolog, related links and schema errors.
    /// </summary>
    public class DitaDocumentFormatCustomToolStrip : CustomToolStrip
    {
        /// <summary>
        /// Creates a new DitaDocumentFormatCustomToolStrip.
        /// </summary>
        public DitaDocumentFormatCustomToolStrip(IResponder r)
        {
            this.Name = "DocumentFormat";
            this.Text = LocalizedStrings.Get(5, "Document Format");
            this.Tag = r;

            Command.AddLabelTo(this, LocalizedStrings.Get(6, "Document Format:") + " ");
            new FilePropertiesCommand().AddTo(r, this);
            Command.AddSeparatorTo(this);
            new TextSchemaEditPrologCommand().AddTo(r, this);
            new TextSchemaEditRelatedLinksCommand().AddTo(r, this);
            Command.AddSeparatorTo(this);
            new ViewOpenSchemaErrorsPaneCommand().AddTo(r, this);
            // Stretch is the ToolStrip property that lets the strip stretch from end to end in its
            // container.
            this.Stretch = true;
        }
    }
}
