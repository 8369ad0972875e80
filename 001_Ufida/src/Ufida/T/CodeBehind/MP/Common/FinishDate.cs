/*
 * Declares an empty FinishDate class with only a constructor.
 */
namespace Ufida.T.CodeBehind.MP.Common
{
	public class FinishDate
	{
		public FinishDate()
		{
		}
	}
}
