/*
 * An ObjectContent that can be built from an explicit type, value, formatter and media type, or
 * from an existing ObjectContent, and that serializes by writing its value through its formatter.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Web.Http;

namespace Lanmeria.TP.Web.Http.Formatting
{
    public class TObjectContent : ObjectContent
    {
        public TObjectContent(Type type, object value, MediaTypeFormatter formatter, MediaTypeHeaderValue mediaType) : base(type, value, formatter, mediaType)
        {
        }

        /// <summary>
        /// Copies only the source's type, value and formatter; its media type is not passed on.
        /// </summary>
        public TObjectContent(ObjectContent content) : base(content.ObjectType, content.Value, content.Formatter)
        {
        }


        protected override Task SerializeToStreamAsync(System.IO.Stream stream, TransportContext context)
        {
            // Writes with this content's own formatter.
            return Formatter.WriteToStreamAsync(ObjectType, Value, stream, this, context);
        }
    }
}
