/*
 * A tree node: an IComparable value plus two child links, both initially null.
 */
namespace Ufida.T.EAP.Data.Tree
{
	using System;

	public class Node
	{
		public IComparable val;
		public Node leftChild=null;
		public Node rightChild=null;

		public Node()
		{
		}
	}
}
