// Stand-in for TELTATRO.XmlTextKit, part of the maker's application framework, which cannot be had.
// The document model over the loaded XmlDocument; the view is a plain tree of the element boxes.
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace TELTATRO.XmlTextKit
{
	public interface IParentBox
	{
		bool Collapsed { get; set; }
		void InvalidateUp();
	}

	public class Box : IParentBox
	{
		XmlTextLayout mLayout;

		public Box( XmlTextLayout layout, XmlNode e )
		{
			mLayout = layout;
			SourceElement = e;
		}

		public XmlNode SourceElement { get; private set; }
		public bool Collapsed { get; set; }

		public void InvalidateUp()
		{
			mLayout.InvalidateViews();
		}
	}

	public class XmlTextLayout
	{
		Dictionary<XmlNode, Box> mBoxes = new Dictionary<XmlNode, Box>();

		public XmlTextLayout( XmlDocument doc )
		{
			Document = doc;
		}

		public XmlDocument Document { get; private set; }
		public XmlTextView View;

		public Box BoxOf( XmlNode n )
		{
			Box b;
			if( !mBoxes.TryGetValue( n, out b ) )
				mBoxes[n] = b = new Box( this, n );
			return b;
		}

		public Box RootBox
		{
			get{ return BoxOf( Document.DocumentElement ); }
		}

		// the root's body element: body, conbody, taskbody, refbody
		public Box BodyBox
		{
			get
			{
				foreach( XmlNode c in Document.DocumentElement.ChildNodes )
					if( c is XmlElement && c.Name.EndsWith( "body" ) )
						return BoxOf( c );
				return null;
			}
		}

		public Box LookupDescendent( string xpath )
		{
			XmlNode n = Document.DocumentElement.SelectSingleNode( xpath );
			return n == null ? null : BoxOf( n );
		}

		public XmlNode CreateNodeFromCss( XmlNode parent, string name, object css )
		{
			return parent.OwnerDocument.CreateElement( name );
		}

		public void InvalidateLayout()
		{
			if( View != null )
				View.LayOut();
		}

		public void InvalidateViews()
		{
			if( View != null )
				View.Invalidate();
		}
	}

	public class XmlTextView : TreeView
	{
		public XmlTextView( XmlTextLayout layout, bool readOnly )
		{
			TextLayout = layout;
			ReadOnly = readOnly;
			layout.View = this;
			LayOut();
		}

		public XmlTextLayout TextLayout { get; private set; }
		public bool ReadOnly { get; private set; }

		public Operation StartOperation( string title )
		{
			return new Operation( TextLayout );
		}

		public void LayOut()
		{
			BeginUpdate();
			Nodes.Clear();
			Add( Nodes, TextLayout.Document.DocumentElement );
			EndUpdate();
		}

		void Add( TreeNodeCollection nodes, XmlNode e )
		{
			TreeNode t = nodes.Add( e.Name );
			foreach( XmlNode c in e.ChildNodes )
				if( c is XmlElement )
					Add( t.Nodes, c );
			if( !TextLayout.BoxOf( e ).Collapsed )
				t.Expand();
		}
	}

	public class Operation
	{
		XmlTextLayout mLayout;
		List<InsertNodeTextChange> mChanges = new List<InsertNodeTextChange>();

		public Operation( XmlTextLayout layout )
		{
			mLayout = layout;
		}

		public void AddChange( InsertNodeTextChange chg )
		{
			mChanges.Add( chg );
		}

		// applies the changes in order, then lays the view out again
		public void Run()
		{
			foreach( InsertNodeTextChange chg in mChanges )
				chg.Apply();
			mLayout.InvalidateLayout();
		}
	}

	public class InsertNodeTextChange
	{
		XmlNode mParent, mNode;
		int mIndex;

		public InsertNodeTextChange( XmlNode parent, XmlNode node, int index )
		{
			mParent = parent;
			mNode = node;
			mIndex = index;
		}

		// inserts at the child index; -1 appends
		public void Apply()
		{
			mParent.InsertBefore( mNode, mIndex < 0 ? null : mParent.ChildNodes[mIndex] );
		}
	}
}
