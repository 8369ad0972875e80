using Ufida.T.AA.DTO;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// ISendInfoService 的摘要说明
	/// </summary>
	public interface ISendInfoService
	{
		/// <summary>
		/// Create is the only member, so this service offers no lookup or delete.
		/// </summary>
		void Create(SendInfoDTO sendInfoDTO); 
	}
}
