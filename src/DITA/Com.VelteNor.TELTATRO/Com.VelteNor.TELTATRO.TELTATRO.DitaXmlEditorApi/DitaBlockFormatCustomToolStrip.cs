/*
 * Builds the block-format tool strip: the constructor names and captions it, stores the responder,
 * then appends a label, block move and group commands, and two separator-divided sets of schema
 * element commands, each bound to the responder r.
 */
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.ControlsKit;
using TELTATRO.XmlTextApi;


namespace TELTATRO.DitaXmlEditorApi
{
    /// <summary>
    /// Custom tool strip for DITA block-level markup.
    /// </summary>
    public class DitaBlockFormatCustomToolStrip : CustomToolStrip
    {
        /// <summary>
        /// Creates a new DitaBlockFormatCustomToolStrip.
        /// </summary>
        public DitaBlockFormatCustomToolStrip(IResponder r)
        {
            this.Name = "BlockFormat";
            this.Text = LocalizedStrings.Get(7, "Block Format");
            this.Tag = r;

            // The trailing space is appended after the lookup, so it stays outside the localized
            // string.
            Command.AddLabelTo(this, LocalizedStrings.Get(8, "Block Format:") + " ");
            new FormatBlockMoveUpCommand().AddTo(r, this);
            new FormatBlockMoveDownCommand().AddTo(r, this);
            new FormatBlockMoveLeftCommand().AddTo(r, this);
            new FormatBlockMoveRightCommand().AddTo(r, this);
            // Only the group command sets an explicit display style, so it shows both image and
            // text.
            new FormatBlockGroupCommand().AddToWithStyle(r, this, ToolStripItemDisplayStyle.ImageAndText);
            Command.AddSeparatorTo(this);
            new TextSchemaTogglePrefixNodeCommand().AddTo(r, this);
            new MenuSchemaAddElementCommand().AddTo(r, this);
            new TextSchemaAddDefaultElementCommand().AddTo(r, this);
            Command.AddSeparatorTo(this);
            new MenuSchemaAddParentElementCommand().AddTo(r, this);
            new TextSchemaAddParentDefaultElementCommand().AddTo(r, this);
            this.Stretch = true;
        }
    }
}
