namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    /// <summary>
    /// A result a page sends to the client for one element: the element's id and the name of
    /// the result's type.
    /// </summary>
    public interface IControlResult
    {
        string Id { get; set; }

        string TypeName { get; }
    }
}
