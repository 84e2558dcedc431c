// Stand-in for TELTATRO.AppKit, part of the maker's application framework, which cannot be had.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using TELTATRO.CoreKit;
using TELTATRO.ControlsKit;

namespace TELTATRO.AppKit
{
	public interface IResponder
	{
		bool OnCommand( CommandContext cc );
	}

	public class CommandContext
	{
		public CommandContext( Command cmd )
		{
			Command = cmd;
		}

		public Command Command { get; private set; }
		public bool InUpdate;
		public bool Enabled = true;
		public bool Checked;
		public bool Aborted;
	}

	public class Command
	{
		string mName;

		public Command()
		{
		}

		public Command( string name, object arg )
		{
			mName = name;
			DefaultArgument = arg;
		}

		public object DefaultArgument { get; set; }

		public virtual string MenuTitle
		{
			get
			{
				if( mName != null )
					return mName;
				string n = Regex.Replace( GetType().Name, "^Menu|Command$", "" );
				return Regex.Replace( n, "(?<=[a-z])(?=[A-Z])", " " );
			}
		}

		public virtual string ToolTipText
		{
			get{ return MenuTitle; }
		}

#region AddTo
		public void AddTo( IResponder r, ToolStrip strip )
		{
			strip.Items.Add( Hook( r, strip is MenuStrip ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton() ) );
		}

		public void AddTo( IResponder r, ToolStripMenuItem menu )
		{
			menu.DropDownItems.Add( Hook( r, new ToolStripMenuItem() ) );
		}

		public void AddToWithStyle( IResponder r, ToolStrip strip, ToolStripItemDisplayStyle style )
		{
			ToolStripItem b = Hook( r, new ToolStripButton() );
			b.DisplayStyle = style;
			strip.Items.Add( b );
		}

		static public void AddSeparatorTo( ToolStrip strip )
		{
			strip.Items.Add( new ToolStripSeparator() );
		}

		static public void AddSeparatorTo( ToolStripMenuItem menu )
		{
			menu.DropDownItems.Add( new ToolStripSeparator() );
		}

		static public void AddLabelTo( ToolStrip strip, string text )
		{
			strip.Items.Add( new ToolStripLabel( text ) );
		}

		// a click runs the command; idle time asks the responder whether the item is enabled
		ToolStripItem Hook( IResponder r, ToolStripItem item )
		{
			item.Text = MenuTitle;
			item.ToolTipText = ToolTipText;
			ToolStripButton b = item as ToolStripButton;
			ToolStripMenuItem m = item as ToolStripMenuItem;
			item.Click += delegate
			{
				CommandContext cc = new CommandContext( this );
				cc.Checked = b != null ? b.Checked : m.Checked;
				if( r.OnCommand( cc ) && !cc.Aborted )
				{
					if( b != null )
						b.Checked = !cc.Checked;
					else
						m.Checked = !cc.Checked;
				}
			};
			EventHandler idle = null;
			idle = delegate
			{
				if( item.IsDisposed )
				{
					Application.Idle -= idle;
					return;
				}
				CommandContext cc = new CommandContext( this );
				cc.InUpdate = true;
				item.Enabled = r.OnCommand( cc ) && cc.Enabled;
			};
			Application.Idle += idle;
			return item;
		}
#endregion
	}

	public class EditCommandGroupAttribute : Attribute
	{
	}

	public class ViewToggleShowConditionsCommand : Command {}
	public class FileSendContributionCommand : Command {}
	public class FilePropertiesCommand : Command {}

	public class UserAlert
	{
		public string Message;
		// shows the message; a test may put in its own answer
		public Func<string, MessageBoxButtons, DialogResult> Ask = ( m, buttons ) => MessageBox.Show( m, "", buttons );

		public void Format( string s )
		{
			Message = s;
		}

		public bool ConfirmYesNo()
		{
			return Ask( Message, MessageBoxButtons.YesNo ) == DialogResult.Yes;
		}

		public void Alert()
		{
			Ask( Message, MessageBoxButtons.OK );
		}
	}

	public class Editor : Form, IResponder
	{
		static public IUrl StartUpUrl;
		static public UserAlert UA = new UserAlert();
		IUrl mUrl;

		public virtual string RegistryRoot
		{
			get{ return GetType().Name; }
		}

		public virtual string TypeLabel
		{
			get{ return GetType().Name; }
		}

		public List<ResponderController> ResponderControllers = new List<ResponderController>();

		// the document's URL; the window is titled by it
		public IUrl Url
		{
			get{ return mUrl; }
			set
			{
				mUrl = value;
				Text = Path.GetFileName( value.LocalPath ) + " - " + TypeLabel;
				Width++;	// Mono repaints a child's title bar only when it changes size
				Width--;
			}
		}

		public bool SupportsBottomToolStrip { get; set; }

		public virtual void Init()
		{
		}

		public virtual bool OnCommand( CommandContext cc )
		{
			return false;
		}

		public bool HasExtensionIn( string extensions )
		{
			return Url != null && Url.HasExtensionIn( extensions );
		}

		public bool HasStartUpExtensionIn( string extensions )
		{
			return StartUpUrl != null && StartUpUrl.HasExtensionIn( extensions );
		}

		protected virtual void InitOpenFileDialog( OpenFileDialog dlg )
		{
		}

#region ToolBar
		protected virtual void BuildStandardToolStripItems( ToolStrip strip )
		{
		}

		protected virtual void BuildStandardBottomToolStripItems( ToolStrip strip )
		{
		}

		protected void BuildStandardToolStrip( bool visible )
		{
			CustomToolStrip strip = new CustomToolStrip();
			strip.Name = strip.Text = "Standard";
			BuildStandardToolStripItems( strip );
			DockTool( strip, visible ? DockStyle.Top : DockStyle.None, new Point() );
		}

		protected void BuildStandardBottomToolStrip()
		{
			CustomToolStrip strip = new CustomToolStrip();
			BuildStandardBottomToolStripItems( strip );
			DockTool( strip, DockStyle.Bottom, new Point() );
		}

		// DockStyle.None keeps the strip hidden
		protected void DockTool( ToolStrip strip, DockStyle style, Point location )
		{
			strip.Visible = style != DockStyle.None;
			strip.Dock = style == DockStyle.None ? DockStyle.Top : style;
			Controls.Add( strip );
		}
#endregion
	}

	public class ResponderController
	{
		public ResponderController( Editor e )
		{
		}
	}

	public interface IEditorLoader
	{
		Editor CreateEditor( IUrl url );
	}

	public interface IPaneView
	{
	}

	public class Pane
	{
	}

	static public class Dialog
	{
		// shows a file dialog; a test may put in its own answer
		static public Func<FileDialog, DialogResult> Show = dlg => dlg.ShowDialog();

		static public void AddFilterExtensionList( FileDialog dlg, string label, string extensions )
		{
			string patterns = "*." + extensions.Replace( ";", ";*." );
			AddFilter( dlg, label + " (" + patterns + ")|" + patterns );
		}

		static public void AddFilterAll( FileDialog dlg )
		{
			AddFilter( dlg, "All Files (*.*)|*.*" );
		}

		static void AddFilter( FileDialog dlg, string filter )
		{
			dlg.Filter = string.IsNullOrEmpty( dlg.Filter ) ? filter : dlg.Filter + "|" + filter;
		}
	}
}
