using System.Collections.Generic;
using Lanmeria.EAP.DALDAVEL.Base.Results;

namespace Lanmeria.EAP.DALDAVEL.Base.Contexts
{
    /// <summary>
    /// What a page hands on once it has loaded: the results for its elements, in the order they
    /// were added.
    /// </summary>
    public class PageLoadContext
    {
        private readonly List<IControlResult> results = new List<IControlResult>();

        public List<IControlResult> Results
        {
            get { return this.results; }
        }

        public void AddResults(params IControlResult[] results)
        {
            this.results.AddRange(results);
        }
    }
}
