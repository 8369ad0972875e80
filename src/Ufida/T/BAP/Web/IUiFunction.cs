namespace Ufida.T.BAP.Web
{
    /// <summary>
    /// The functions (toolbar buttons) of a page, as the script the client toolbar is created from.
    /// </summary>
    public interface IUiFunction
    {
        /// <summary>
        /// Loads the functions of the menu code; buttonType as IOperationService.GetButtons takes it.
        /// </summary>
        void LoadFunction(string menuCode, int buttonType);

        string GetScript();
    }
}
