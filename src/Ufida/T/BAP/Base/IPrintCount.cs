namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// Print counting for the documents of one DTO type.
    /// </summary>
    public interface IPrintCount<T>
    {
    }
}
