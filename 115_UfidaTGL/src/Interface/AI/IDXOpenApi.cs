namespace Ufida.T.GL.Interface.AI
{
	/// <summary>
	/// 开放API的接口（设计上未做成协同的API）
	/// </summary>
	public interface IDXOpenApi
	{
		/// <summary>
		/// 依据菜单类型，展示相应的B2B菜单
		/// </summary>
		/// <param name="menuType"></param>
		void ShowMenu(string menuType);
	}
}
