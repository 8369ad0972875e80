namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// A type the service loader loads by name.
    /// </summary>
    public interface IType
    {
        string GetTypeUID();
    }
}
