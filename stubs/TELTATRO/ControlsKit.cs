// Stand-in for TELTATRO.ControlsKit, part of the maker's application framework, which cannot be had.
using System.Windows.Forms;

namespace TELTATRO.ControlsKit
{
	public class CustomToolStrip : ToolStrip
	{
	}
}
