/*
 * Replaces Web API's default action binder. Each parameter still gets the default per-parameter
 * binding, and then the list is checked so that at most one parameter reads the request body and
 * no THttpParameterBinding parameter follows a body-reading one. Each conflict turns both
 * parameters involved into an ErrorParameterBinding that carries the message, so the action fails
 * at binding instead of reading the body twice.
 */
using System;
using System.Linq;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;
using System.Web.Http.Validation;

namespace Lanmeria.TP.Web.Http
{
    public class TActionValueBinder : DefaultActionValueBinder
    {
        public override HttpActionBinding GetBinding(HttpActionDescriptor actionDescriptor)
        {
            if (actionDescriptor == null)
            {
                throw new ArgumentNullException("actionDescriptor");
            }

            HttpParameterBinding[] parameterBindings = Array.ConvertAll(actionDescriptor.GetParameters().ToArray(), GetParameterBinding);
            HttpActionBinding actionBinding = new HttpActionBinding(actionDescriptor, parameterBindings);

            CheckParameter(actionBinding);

            return actionBinding;
        }

        /// <summary>
        /// Walks the bindings in parameter order and remembers the first body reader, which is
        /// never reset. With three body readers a, b and c, the pair (a, b) is flagged first, then
        /// (a, c), and a ends up holding the message that names c.
        /// </summary>
        private static void CheckParameter(HttpActionBinding actionBinding)
        {
            var descriptors = actionBinding.ActionDescriptor.GetParameters();
            var fromBodyIndex = -1;

            for (var i = 0; i < actionBinding.ParameterBindings.Length; i++)
            {
                var binding = actionBinding.ParameterBindings[i];
                // This check applies only once a body reader has appeared earlier in the list, so
                // a THttpParameterBinding placed before it is not flagged here.
                if (binding is THttpParameterBinding && fromBodyIndex >= 0)
                {
                    var errorMessage = String.Format("Can't co-exists FromBody parameter ('{0}')  with " +
                                                      "ComplexObj Parameter ('{1}') in the request's content. ", descriptors[fromBodyIndex].ParameterName, descriptors[i].ParameterName);
                    actionBinding.ParameterBindings[i] = new ErrorParameterBinding(descriptors[i], errorMessage);
                    actionBinding.ParameterBindings[fromBodyIndex] = new ErrorParameterBinding(descriptors[fromBodyIndex], errorMessage);
                }
                else if (binding.WillReadBody)
                {
                    if (fromBodyIndex >= 0)
                    {
                        var errorMessage = String.Format("Can't bind multiple parameters ('{0}' and '{1}') to the request's content.", descriptors[fromBodyIndex].ParameterName, descriptors[i].ParameterName);
                        actionBinding.ParameterBindings[i] = new ErrorParameterBinding(descriptors[i], errorMessage);
                        actionBinding.ParameterBindings[fromBodyIndex] = new ErrorParameterBinding(descriptors[fromBodyIndex], errorMessage);
                    }
                    else
                    {
                        fromBodyIndex = i;
                    }
                }
            }
        }
    }
}
