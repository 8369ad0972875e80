namespace Lanmeria.TP.Web.Http.Formatting
{
    /// <summary>
    /// The empty result of a task that completes without a value.
    /// </summary>
    internal struct VoidTask
    {
    }
}
