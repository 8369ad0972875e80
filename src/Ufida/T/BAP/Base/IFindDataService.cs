namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The data service of grids and edit lists: finds their data and keeps each user's grid settings.
    /// </summary>
    public interface IFindDataService
    {
        /// <summary>
        /// Saves the number of rows a page of the grid (its table template) shows for the user.
        /// </summary>
        void UpdateGridPageSizeParam(string userId, string tableTemplateName, int pageSize);
    }
}
