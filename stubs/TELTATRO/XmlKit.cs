// Stand-in for TELTATRO.XmlKit, part of the maker's application framework, which cannot be had.
using System.Xml;

namespace TELTATRO.XmlKit
{
	static public class XmlNodeWrapper
	{
		// the node's index among its parent's child nodes
		static public int GetChildIndex( XmlNode n )
		{
			int i = 0;
			for( XmlNode p = n.PreviousSibling; p != null; p = p.PreviousSibling )
				i++;
			return i;
		}
	}
}
