using System.Web.Http.Controllers;

namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// Represents an <see cref="HttpParameterBinding"/> that can asynchronously read its value from the message body.
    /// </summary>
    public abstract class THttpParameterBinding : HttpParameterBinding
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="THttpParameterBinding"/> class.
        /// </summary>
        /// <param name="descriptor">The <see cref="HttpParameterDescriptor"/> for this binding.</param>
        public THttpParameterBinding(HttpParameterDescriptor descriptor) : base(descriptor) { }

        
    }

}
