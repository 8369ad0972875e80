namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The product's contribution (about) information.
    /// </summary>
    public interface IContribution
    {
        /// <summary>
        /// The product's name and version number as shown to the user.
        /// </summary>
        string GetProductInfo();
    }
}
