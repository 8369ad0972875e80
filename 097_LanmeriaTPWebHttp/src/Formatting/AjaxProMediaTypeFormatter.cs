/*
 * Reads and writes HTTP bodies as JSON text through the AjaxPro serializer for any CLR type, doing
 * the work synchronously and returning tasks that are already finished. A read picks an encoding
 * from the content headers, buffers the whole body, decodes it and hands the string to
 * JavaScriptDeserializer. A write serializes the value to a string, encodes it and writes it
 * straight to the output stream. Errors inside the try blocks come back as faulted tasks, while
 * the null checks placed before them throw directly.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using AjaxPro;

namespace Lanmeria.TP.Web.Http.Formatting
{
    public partial class AjaxProMediaTypeFormatter : MediaTypeFormatter 
    {
        public AjaxProMediaTypeFormatter()
        {
            // Registers text/plain so that content negotiation matches bodies of that media type
            // to this formatter.
            this.SupportedMediaTypes.Add(new System.Net.Http.Headers.MediaTypeHeaderValue("text/plain"));
            // Lets content negotiation choose this formatter for requests that carry the
            // XMLHttpRequest marker header, even when no Accept type matches.
            this.MediaTypeMappings.Add(new XmlHttpRequestHeaderMapping());
            // The first supported encoding is the fallback when the headers name no usable
            // charset, so UTF-8 without a BOM is the default, and invalid bytes throw instead of
            // being replaced.
            this.SupportedEncodings.Add(new UTF8Encoding(encoderShouldEmitUTF8Identifier: false, throwOnInvalidBytes: true));
            this.SupportedEncodings.Add(new UnicodeEncoding(bigEndian: false, byteOrderMark: true, throwOnInvalidBytes: true));
        }

        public override bool CanReadType(Type type)
        {
            CheckNull(type, "type");
            // Every non-null type is accepted, so this formatter claims all reads and writes once
            // its media type matches.
            return true;
        }

        public override bool CanWriteType(Type type)
        {
            CheckNull(type, "type");
            return true;
        }

        public override Task<object> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger)
        {
            CheckNull(type, "type");
            CheckNull(readStream, "readStream");

            try
            {
                // The core runs synchronously, so the returned task has already completed or
                // faulted.
                return Task.FromResult(ReadFromStreamCore(type, readStream, content, formatterLogger));
            }
            catch (Exception ex)
            {
                return this.CreateExceptionTask<object>(ex);
            }
        }

        private object ReadFromStreamCore(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger)
        {
            // An explicit Content-Length of 0 skips parsing: an int target gets 0 and a class
            // target gets null, while an unknown length still falls through to reading.
            if (content != null && content.Headers != null && content.Headers.ContentLength == 0)
            {
                return this.CreateDefaultValue(type);
            }
            Encoding encoding = this.SelectCharacterEncoding(content == null ? null : content.Headers);
            CheckNull(encoding, "encoding");
            byte[] bytes;
            using (MemoryStream buffer = new MemoryStream())
            {
                // The whole body is buffered first because the deserializer takes one complete
                // string.
                readStream.CopyTo(buffer);
                bytes = buffer.ToArray();
            }
            return JavaScriptDeserializer.DeserializeFromJson(encoding.GetString(bytes), type);
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream, HttpContent content, TransportContext transportContext, CancellationToken cancellationToken)
        {
            CheckNull(type, "type");
            CheckNull(writeStream, "writeStream");

            // Cancellation is checked only once, before any bytes are written.
            if (cancellationToken.IsCancellationRequested)
            {
                return this.CreateCancelTask();
            }

            Task result;
            try
            {
                Encoding encoding = this.SelectCharacterEncoding(content == null ? null : content.Headers);
                CheckNull(encoding, "encoding");

                this.WriteToStreamCore(type, value, writeStream, encoding);

                // We don't care about ransportContext so it is safe to just complete the task with empty object.
                result = Task.FromResult(new VoidTask());
            }
            catch (Exception ex)
            {
                result = this.CreateExceptionTask<object>(ex);
            }

            return result;
        }

        private void WriteToStreamCore(Type type, object value, Stream writeStream, Encoding encoding)
        {
            string jsonText = JavaScriptSerializer.Serialize(value);
            byte[] contentBytes = encoding.GetBytes(jsonText);
            writeStream.Write(contentBytes, 0, contentBytes.Length);
        }


        /// <summary>
        /// This throws synchronously, so a check placed before a try block surfaces as an exception
        /// rather than as a faulted task.
        /// </summary>
        private void CheckNull(object obj, string name)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        private Task<T> CreateExceptionTask<T>(Exception ex)
        {
            var tcs = new TaskCompletionSource<T>();
            tcs.SetException(ex);
            return tcs.Task;
        }

        private Task CreateCancelTask()
        {
            var tcs = new TaskCompletionSource<object>();
            tcs.SetCanceled();
            return tcs.Task;
        }

        private object CreateDefaultValue(Type type)
        {
            if (type.IsValueType)
            {
                // Activator returns the zeroed value for a struct, for example false for bool.
                return Activator.CreateInstance(type);
            }
            return null;
        }
    }
}
