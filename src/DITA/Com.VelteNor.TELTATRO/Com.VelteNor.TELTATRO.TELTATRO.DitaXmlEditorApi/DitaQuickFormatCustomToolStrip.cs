/*
 * Builds the quick-format tool strip: after a label it adds a character insert command, a
 * separator, then six quick element commands that differ only in their key string, each bound to
 * the responder r.
 */
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.ControlsKit;
using TELTATRO.XmlTextApi;


namespace TELTATRO.DitaXmlEditorApi
{
    /// <summary>
    /// Custom tool strip for inserting special characters and quick DITA elements.
    /// </summary>
    public class DitaQuickFormatCustomToolStrip : CustomToolStrip
    {
        /// <summary>
        /// Creates a new DitaQuickFormatCustomToolStrip.
        /// </summary>
        public DitaQuickFormatCustomToolStrip(IResponder r)
        {
            this.Name = "QuickFormat";
            this.Text = LocalizedStrings.Get(3, "Quick Format");
            // Tag, the Control slot for arbitrary data, carries the same responder that every
            // command below receives.
            this.Tag = r;

            Command.AddLabelTo(this, LocalizedStrings.Get(4, "Quick Format:") + " ");
            new MenuInsertCharacterCommand().AddTo(r, this);
            Command.AddSeparatorTo(this);
            // The second argument is null for all six commands.
            new MenuSchemaAddQuickElementCommand("dita1", null).AddTo(r, this);
            new MenuSchemaAddQuickElementCommand("dita2", null).AddTo(r, this);
            new MenuSchemaAddQuickElementCommand("dita3", null).AddTo(r, this);
            new MenuSchemaAddQuickElementCommand("dita4", null).AddTo(r, this);
            new MenuSchemaAddQuickElementCommand("dita5", null).AddTo(r, this);
            new MenuSchemaAddQuickElementCommand("dita6", null).AddTo(r, this);
            this.Stretch = true;
        }
    }
}
