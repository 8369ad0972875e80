namespace Ufida.T.EAP.Stat
{
    /// <summary>
    /// Writes statistics lines.
    /// </summary>
    public interface IStat
    {
        void Stat(string message);

        void Success(string message);
    }
}
