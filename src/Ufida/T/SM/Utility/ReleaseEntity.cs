namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// The released editions of the product, by product code.
    /// </summary>
    public enum ReleaseEntity
    {
        工作圈专业版,
    }
}
