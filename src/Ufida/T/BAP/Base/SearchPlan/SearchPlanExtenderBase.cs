namespace Ufida.T.BAP.Base.SearchPlan
{
    /// <summary>
    /// The base of a search's extension, which a search page may name to add to its search plan;
    /// an extension that overrides nothing leaves the plan as it is.
    /// </summary>
    public abstract class SearchPlanExtenderBase
    {
    }
}
