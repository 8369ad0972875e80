/*
 * Bundles two Node references and a bool flag; all start as null or false.
 */
namespace Ufida.T.EAP.Data.Tree
{
	public class IAndFather
	{
		public Node father=null;
		public Node son=null;
		public bool isLeftChild=false;

		public IAndFather()
		{
		}
	}
}
