using System;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Validation;

namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// Put TComplexObjAttribute on a target parameter or TComplexObjAttribute
    /// on the Web API parameter type to force Web API to read the complex object from the request message's HTTP message body.
    /// 
    /// Usages were as below:
    /// 
    /// <code>
    /// MapHttpRoute("Default", "{controller}/{action}/{id}", null, handler: new TRoutHandle(new TControllerDispatcher(config)))
    /// </code>
    /// 
    /// and
    /// 
    /// <code>
    /// string Put([FromUri][TComplexObj] PersonBasic persons,[FromBody] PersonBasic personBasic)
    /// </code>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Parameter, Inherited = true, AllowMultiple = false)]
    public class TComplexObjAttribute : ParameterBindingAttribute
    {
        public override HttpParameterBinding GetBinding(HttpParameterDescriptor parameter)
        {
            if (parameter == null)
            {
                throw new System.ArgumentNullException("parameter");
            }

            var formatters = parameter.Configuration.Formatters;
            var bodyModelValidator = parameter.Configuration.Services.GetBodyModelValidator();

            return new TComplexObjParameterBinding(parameter, formatters, bodyModelValidator);
        }
    }
}
