namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The references' lists: the conditions that a reference names by a preset key.
    /// </summary>
    public interface IRefListService
    {
        /// <summary>
        /// The SQL condition stored under the preset key; empty when there is none.
        /// </summary>
        string ParseWhere(string key);
    }
}
