using System;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// An unit of work that a service begins (BeginScope); the caller ends it by disposing it.
    /// </summary>
    public class Scope : IDisposable
    {
        /// <summary>
        /// Ends the unit of work; this base holds nothing to release.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
