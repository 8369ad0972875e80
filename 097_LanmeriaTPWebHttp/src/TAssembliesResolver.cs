/*
 * Supplies Web API with the assemblies that the ASP.NET BuildManager reports as referenced,
 * through a nested resolver class inside an otherwise empty outer class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Compilation;
using System.Web.Http;
using Ufida.T.EAP.AopBase;

namespace Lanmeria.TP.Web.Http
{
    public class TAssembliesResolver
    {
        /// <summary>
        ///     Provides the list of assemblies referenced through <see cref="BuildManager" />.
        /// </summary>
        public class WebHostAssembliesResolver : System.Web.Http.Dispatcher.IAssembliesResolver
        {

#region IAssembliesResolver Members
            ICollection<System.Reflection.Assembly> System.Web.Http.Dispatcher.IAssembliesResolver.GetAssemblies()
            {
                // OfType drops any item that is not an Assembly, and ToList returns a new list on
                // each call.
                return BuildManager.GetReferencedAssemblies().OfType<System.Reflection.Assembly>().ToList();
            }

#endregion



            /// <summary>
            /// Accepts a non-null, visible, concrete class assignable to TApiControllerBase. Null,
            /// abstract, non-public and unrelated types give false.
            /// </summary>
            private static bool IsControllerType(Type t)
            {
                return t != null && t.IsClass && t.IsVisible && !t.IsAbstract && typeof(TApiControllerBase).IsAssignableFrom(t);
            }
        }
    }

}
