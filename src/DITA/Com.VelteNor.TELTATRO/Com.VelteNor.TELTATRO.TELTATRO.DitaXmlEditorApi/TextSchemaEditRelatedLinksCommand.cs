namespace TELTATRO.DitaXmlEditorApi
{
    using System.Windows.Forms;
    using TELTATRO.AppKit;
    using TELTATRO.XmlTextApi;

    /// <summary>
    /// Visually edit the selected DITA Related Links element.
    /// </summary>
    [EditCommandGroup]
    public class TextSchemaEditRelatedLinksCommand : Command
    {
        /// <summary>
        /// Creates a new TextSchemaEditRelatedLinksCommand.
        /// </summary>
        public TextSchemaEditRelatedLinksCommand()
        {
            // Empty
        }
        
        /// <summary>
        /// Creates a new TextSchemaEditRelatedLinksCommand.
        /// </summary>
        /// <param name="box">Default command argument.
        /// </param>
        public TextSchemaEditRelatedLinksCommand(object box)
        {
            // The parameterless constructor leaves DefaultArgument unset; this one stores box
            // there.
            this.DefaultArgument = box;
        }
        
        /// <summary>
        /// Returns <c>LocalizedStrings.Get(1, "Edit Related Links")</c>. Implements <see cref="Command.MenuTitle"/>.
        /// </summary>
        public override string MenuTitle
        {
            get
            {
                // Ids 1 and 2 belong to this title and the tooltip below; the tool strips use 3 to
                // 10.
                return LocalizedStrings.Get(1, "Edit Related Links");
            }
        }
            
        /// <summary>
        /// Returns <c>LocalizedStrings.Get(2, "Edit the Related Links element")</c>. Implements <see cref="Command.ToolTipText"/>.
        /// </summary>
        public override string ToolTipText
        {
            get
            {
                return LocalizedStrings.Get(2, "Edit the Related Links element");
            }
        }
    }
}
