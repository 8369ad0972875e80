namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// A list controller whose page size the user may change: the chosen size is kept for the next visit.
    /// </summary>
    public interface IPaging
    {
        void UpdateCurrentPageSize(int defaultPageSize);
    }
}
