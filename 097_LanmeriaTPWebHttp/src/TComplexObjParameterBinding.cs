using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;
using System.Web.Http.Validation;

using System.Net.Http.Formatting;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;
using System.ComponentModel;

namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// Provides a parameter binding for complex object.
    /// </summary>
    public class TComplexObjParameterBinding : THttpParameterBinding
    {
        /// <summary>
        /// Gets the <see cref="IEnumerable{MediaTypeFormatter}"/> used to deserialize the entity body.
        /// </summary>
        public IEnumerable<MediaTypeFormatter> Formatters;

        /// <summary>
        /// Gets the <see cref="IBodyModelValidator"/> used to determine if a given model should be validated.
        /// </summary>
        public IBodyModelValidator BodyModelValidator;

        /// <summary>
        /// Initializes a new instance of the <see cref="TComplexObjParameterBinding"/> class.
        /// </summary>
        /// <param name="descriptor">The <see cref="HttpParameterDescriptor"/> to bind.</param>
        /// <param name="formatters">The <see cref="IEnumerable{MediaTypeFormatter}"/> to use when deserializing the Entity Body.</param>
        /// <param name="bodyModelValidator">The <see cref="IBodyModelValidator"/> to use when validating a model during execution.</param>
        public TComplexObjParameterBinding(
            HttpParameterDescriptor descriptor,
            IEnumerable<MediaTypeFormatter> formatters,
            IBodyModelValidator bodyModelValidator)
            : base(descriptor)
        {
            Formatters = formatters;
            BodyModelValidator = bodyModelValidator;
        }

        /// <summary>
        /// Asynchronously executes the binding for the given request for a complex object.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to use for validation.</param>
        /// <param name="actionContext">The action context for the binding. The action context contains
        /// the parameter dictionary that will get populated with the parameter.</param>
        /// <param name="cancellationToken">Cancellation token for the operation.</param>
        /// <returns>An object representing the ongoing asynchronous operation.</returns>
        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider,
            HttpActionContext actionContext,
            System.Threading.CancellationToken cancellationToken)
        {
            var descriptor = base.Descriptor;
            var request = actionContext.ControllerContext.Request;

            object complexObjDicObj;
            if (!request.Properties.TryGetValue("TApi_ComplexObjParameterBinding", out complexObjDicObj))
            {
                Task<object> result = ReadComplexObj
                    (
                    actionContext.ControllerContext,
                        cancellationToken
                    );
                request.Properties["TApi_ComplexObjParameterBinding"] = result.Result;
            }
            return ExecuteBindingAsyncCore(metadataProvider, actionContext, descriptor, request, cancellationToken);
        }

        private async Task ExecuteBindingAsyncCore(ModelMetadataProvider metadataProvider,
            HttpActionContext actionContext,
            HttpParameterDescriptor descriptor,
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {

            var dic = request.Properties["TApi_ComplexObjParameterBinding"] as Dictionary<string, object>;

            object value;
            if (dic == null || !dic.TryGetValue(descriptor.ParameterName, out value))
            {
                SetValue(actionContext, descriptor.DefaultValue);
                return;
            }
            //当结果是string时不能通过json反序列化进行解析,否则会被""包含住
            Type destinationType = descriptor.ParameterType;
            Object convertedValue = null;
            if (destinationType == typeof(string))
            {
                convertedValue = value as string;
            }
            else
            {
                TypeConverter destinationConverter = TypeDescriptor.GetConverter(destinationType);
                string valStr = value.ToString();

                if (destinationConverter.CanConvertFrom(typeof(string)))
                {
                    convertedValue = destinationConverter.ConvertFromString(valStr);
                }
                else
                {
                    convertedValue = JsonConvert.DeserializeObject(valStr, destinationType);
                }
            }

            SetValue(actionContext, convertedValue);
            if (BodyModelValidator != null)
            {
                BodyModelValidator.Validate(convertedValue,descriptor.ParameterType, metadataProvider, actionContext, descriptor.ParameterName);
            }
        }

        /// <summary>
        /// Reads a complex object asynchronously from the content.
        /// </summary>
        /// <param name="controllerContext">The current controller context.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken"/> that cancels the operation when requested.</param>
        public async Task<object> ReadComplexObj(HttpControllerContext controllerContext, System.Threading.CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            HttpContent content = controllerContext.Request.Content;

            Stream stream = content.ReadAsStreamAsync().Result;

            MediaTypeHeaderValue contentType = content.Headers.ContentType ?? new MediaTypeHeaderValue("application/octet-stream");

            return await
                controllerContext.Configuration.Formatters.FindReader(typeof(Dictionary<string, object>), contentType).ReadFromStreamAsync(typeof(Dictionary<string, object>), stream, content, null);
        }
    }
}
