/*
 * Serializes response bodies with Json.NET into a memory buffer, then writes them gzip-compressed
 * at level 9 with a Content-Encoding header when the JSON text has at least 10240 characters and
 * the current request's Accept-Encoding mentions gzip, and uncompressed otherwise. Reads buffer
 * the body, return it unchanged for string targets and otherwise deserialize it with a
 * JavaScriptSerializer whose length limit is raised to Int32.MaxValue. Writes read the current
 * ASP.NET request and response through HttpContext.Current.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http.Formatting;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Lanmeria.TP.Web.Http.Formatting
{
    public class TJsonMediaTypeFormatter : JsonMediaTypeFormatter
    {
        /// <summary>
        /// This serializer is used only on reads, because writes go through CreateJsonSerializer,
        /// so its settings do not affect output.
        /// </summary>
        private JavaScriptSerializer serializer;

        public TJsonMediaTypeFormatter()
        {
            // Clearing removes the base formatter's default media types so that only the two added
            // below match.
            this.SupportedMediaTypes.Clear();
            this.SupportedMediaTypes.Add(new System.Net.Http.Headers.MediaTypeHeaderValue("text/json"));
            this.SupportedMediaTypes.Add(new System.Net.Http.Headers.MediaTypeHeaderValue("application/json"));
            // Raising the limit keeps large request bodies from being rejected by the serializer's
            // default length cap.
            this.serializer = new JavaScriptSerializer()
            {
                //关键属性！
                MaxJsonLength = Int32.MaxValue
            };
        }

        /// <summary> 重写WriteToStream，如果小于10K，直接输出，否则输出gzip编码 </summary>
        public override void WriteToStream(Type type, object value, Stream writeStream, Encoding effectiveEncoding)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (writeStream == null)
            {
                throw new ArgumentNullException("writeStream");
            }

            if (effectiveEncoding == null)
            {
                throw new ArgumentNullException("effectiveEncoding");
            }

            using (var memoryStream = new MemoryStream())
            {
                using (JsonWriter jsonWriter = new JsonTextWriter(new StreamWriter(memoryStream, effectiveEncoding)))
                {
                    if (Indent)
                    {
                        jsonWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
                    }
                    jsonWriter.CloseOutput = false;

                    CreateJsonSerializer().Serialize(jsonWriter, value);
                    // The flush must come before ToArray, or characters still held in the
                    // StreamWriter would be missing from the array.
                    jsonWriter.Flush();

                    var jsonText = effectiveEncoding.GetString(memoryStream.ToArray());
                    var contentBytes = effectiveEncoding.GetBytes(jsonText);
                    // The threshold counts characters, not bytes: a 12000-character body requested
                    // with "gzip, deflate" is compressed, while a 9000-character body, or a
                    // request whose header lacks gzip, is written as is.
                    if (jsonText.Length < 10240 || (HttpContext.Current.Request.Headers["Accept-Encoding"] ?? string.Empty).IndexOf("gzip", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        writeStream.Write(contentBytes, 0, contentBytes.Length);
                    }
                    else
                    {
                        //Gzip
                        HttpContext.Current.Response.AppendHeader("Content-Encoding", "gzip");
                        ICSharpCode.SharpZipLib.GZip.GZipOutputStream gZipOutput = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(writeStream);
                        // Setting IsStreamOwner to false keeps Close from also closing the
                        // framework's response stream.
                        gZipOutput.IsStreamOwner = false;
                        gZipOutput.SetLevel(9);
                        gZipOutput.Write(contentBytes, 0, contentBytes.Length);
                        // Finish flushes the remaining compressed data and writes the gzip trailer
                        // before the stream is closed.
                        gZipOutput.Finish();
                        gZipOutput.Close();
                    }


                }
            }
        }


        public override object ReadFromStream(Type type, Stream readStream, Encoding effectiveEncoding, IFormatterLogger formatterLogger)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (readStream == null)
            {
                throw new ArgumentNullException("readStream");
            }

            if (effectiveEncoding == null)
            {
                throw new ArgumentNullException("effectiveEncoding");
            }
            byte[] bytes;
            using (var bodyStream = new MemoryStream())
            {
                readStream.CopyTo(bodyStream);
                bytes = bodyStream.ToArray();
            }
            var jsonText = effectiveEncoding.GetString(bytes);
            // A string target receives the decoded body verbatim, with quotes included, so the
            // body "abc" in quotes yields five characters.
            if (type == typeof(string)) //不需要json化
            {
                return jsonText;
            }
            return serializer.Deserialize(jsonText, type);
            }

    }
}
