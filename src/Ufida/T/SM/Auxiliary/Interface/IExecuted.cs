namespace Ufida.T.SM.Auxiliary.Interface
{
    /// <summary>
    /// A page that checks, before it runs, that what it needs has been done (e.g. the function it
    /// belongs to is enabled); CheckExecuted throws when it has not.
    /// </summary>
    public interface IExecuted
    {
        void CheckExecuted();
    }
}
