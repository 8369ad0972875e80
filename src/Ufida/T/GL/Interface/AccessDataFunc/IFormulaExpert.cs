namespace Ufida.T.GL.Interface.AccessDataFunc
{
    /// <summary>
    /// The formula expert of the GL fetch-data functions.
    /// </summary>
    public interface IFormulaExpert
    {
    }
}
