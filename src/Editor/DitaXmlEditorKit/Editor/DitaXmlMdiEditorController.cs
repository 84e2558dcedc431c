using TELTATRO.CoreKit;
using TELTATRO.AppKit;

namespace TELTATRO.DitaXmlEditorKit
{
	public class DitaXmlMdiEditorController : ResponderController, IEditorLoader
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="e">container-editor</param>
		public DitaXmlMdiEditorController( Editor e )
			:base(e)
		{
		}

		/// <summary>
		/// Create an editor, if supported, to edit
		/// a Url.
		/// </summary>
		/// <param name="url">Url</param>
		/// <returns>Editor object</returns>
		public Editor CreateEditor( IUrl url )
		{
			// Accepts only the default, "edithtml" and "find-replace" open modes. Any other mode,
			// or a non-DITA extension, returns null.
			if( url.OpenAs=="edithtml" || url.OpenAs=="find-replace" || string.IsNullOrEmpty(url.OpenAs) )
			{
				if( url.HasExtensionIn( "dita;ditatas;ditacon;ditaref" ) )
					return new DitaXmlEditor();
				else
					return null;
			}
			return null;
		}

		/// <summary>
		/// Handle commands dispatched from ResponderChain.Command.
		/// </summary>
		/// <param name="cc">The command-context.</param>
		/// <returns><c>true</c> if the command <c>cc.Command</c> was handled.</returns>
		public bool OnCommand( CommandContext cc )
		{
			// This controller handles no commands.
			return false;
		}

		static public IPaneView CreatePaneView( Pane pane )
		{
			return null;
		}
	}
}
