/*
 * Writes REST responses into the ASP.NET response that Begin captures from HttpContext.Current, so
 * Begin must run before any Write. Plain content goes straight to that response. A RestException
 * passed to the keyless Write becomes a dictionary of error fields. In single-call mode that
 * dictionary is written as a RestExceptionResult with the configured status code; in multi-call
 * mode it is replaced in the contents list by one errcode entry. RenderBytes gzip-compresses large
 * byte payloads when the client accepts gzip, using thresholds read from application settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Utility;

namespace Ufida.T.EAP.Rest {
    public class RestRenderV1 : IRestRender {
        public RestRenderV1() {

        }

        /// <summary>
        /// Set by Begin and null until then, so a Write before Begin throws NullReferenceException
        /// when it reaches Response.
        /// </summary>
        private HttpContext _context = null;

        /// <summary>
        /// Created lazily by the keyed Write or by the multi-call error path, and stays null if
        /// neither runs.
        /// </summary>
        private ArrayList _contents = null;
        
        private object _lastErrorContent = null;

        private bool _hasError = false;

        #region public members

        private string _contentType;
        
        public string ContentType {
            get { return _contentType; }
            set { _contentType = value; }
        }

        /// <summary>
        /// When true, an error writes nothing to the response. Instead it replaces the contents
        /// list with a single errcode -1 entry.
        /// </summary>
        private bool _isMultil;

        public bool IsMultil {
            get { return _isMultil; }
            set { _isMultil = value; }
        }

        /// <summary>
        /// Applied to the response only on the single-call error path; normal writes leave the
        /// response status untouched.
        /// </summary>
        private int _statusCode;

        public int StatusCode {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        #endregion

        public void Begin()
        {
            _context = HttpContext.Current;
        }

        public void End()
        {
        }

        /// <summary>
        /// Passes an empty key, so the content takes the unwrapped branch of the keyed overload.
        /// </summary>
        public void Write(object content) {
            Write(string.Empty, content);
        }

        /// <summary>
        /// With a non-empty key, the content is still written straight out through the keyless
        /// overload. Only a dictionary holding the key under "code" is added to the contents list;
        /// the content itself is not placed in that dictionary.
        /// </summary>
        public void Write(string key, object content) {
            if (!string.IsNullOrEmpty(key)) {
                if (_contents == null) {
                    _contents = new ArrayList();
                }
                Dictionary<string, object> wrappedContent = new Dictionary<string, object>();
                wrappedContent.Add("code", key);
                Write(content);
                _contents.Add(wrappedContent);
            } else {
                // A RestException binds to the private Write(Exception) overload. Any other
                // object, including a plain Exception, is handed to Response.Write as it is.
                if (content is RestException) { //React to Error
                    Write((RestException)content);
                } else {
                    _context.Response.Write(content);
                }
            }
        } 

        /// <summary>
        /// Logs the exception, turns it into a RestException, and fills a fixed set of keys.
        /// StackTrace and codencode start empty, and the code, detail and type come from the
        /// RestException while Src comes from the original exception. Inner-exception messages and
        /// traces are added for at most two levels of nesting.
        /// </summary>
        private void Write(Exception ex) {
            Ufida.T.EAP.Utility.Logging.Logger.Error(ex.Message, ex);
            RestException restEx = ex as RestException ?? this.GenerateRestException(ex);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("errcode", restEx.Code);
            content.Add("qq", restEx.ExceptionDetailMsg);
            content.Add("Type", restEx.ExceptionType);
            content.Add("Time", DateTime.Now.ToShortTimeString());
            content.Add("Src", ex.Source);
            content.Add("StackTrace", string.Empty);
            content.Add("codencode", string.Empty);
            // The outer stack trace goes only to the debug log; the payload's StackTrace entry
            // stays empty.
            Ufida.T.EAP.Utility.Logging.Logger.Debug(ex.StackTrace.ToXmlString(), "RenderV1");
            if (ex.InnerException != null) {
                content.Add("InnerError", ex.InnerException.Message);
                content.Add("IETrace", ex.InnerException.StackTrace.ToXmlString());
                if (ex.InnerException.InnerException != null)
                {
                    content.Add("InInnerError", ex.InnerException.InnerException.Message);
                    content.Add("IIETrace", ex.InnerException.InnerException.StackTrace.ToXmlString());
                }
            }

            // In multi-call mode the built dictionary is discarded. Earlier contents are cleared,
            // one anonymous { errcode = -1 } entry remains, and nothing is written to the
            // response.
            if (_isMultil) {
                if (_contents == null) {
                    _contents = new ArrayList();
                }

                _contents.Clear();
                _contents.Add(new { errcode = -1});
            } else {
                // Looks up a value for the error code. The payload gets "0" when the first tuple
                // item is null, otherwise that item's string form.
                var codencode = Ufida.T.EAP.Utility.HandlerKeyApply.GetCodeNCodeMessage(restEx.Code);
                content["codencode"] = codencode.Item1 == null ? "0" : codencode.Item1.ToString();
                RestExceptionResult frontResult = new RestExceptionResult(content);
                // Set before the body is written, because the status can no longer change once
                // output has been flushed.
                _context.Response.StatusCode = StatusCode;
                _context.Response.Write(frontResult.ToString());
            }
        }

        /// <summary>
        /// Returns a RestException unchanged, and wraps anything else with its message and the
        /// original as inner exception. It also logs at error level, so a non-Rest exception that
        /// reaches the error writer is logged twice.
        /// </summary>
        public RestException GenerateRestException(Exception ex) {
            Ufida.T.EAP.Utility.Logging.Logger.Error($"Error:{ex.Message}", ex);
            if (ex is RestException) {
                return (RestException)ex;
            }

            return new RestException(ex.Message, ex);
        }

        /// <summary>
        /// Compresses the payload only when its length reaches compresslimitsize (default 1024) and
        /// Accept-Encoding contains "gzip". Both settings are parsed in one try block. If
        /// compresslimitsize is missing or not an integer, both defaults stand. If only timeout
        /// fails to parse, the new size is kept and the timeout stays 15.
        /// </summary>
        private void RenderBytes(byte[] data) {
            var bytedata = data;
            try {
                Logger.Debug("压缩前的字节大小:" + bytedata.Count());
                var compresslimitsizeTemp = ConfigurationManager.AppSettings.Get("compresslimitsize");
                var timeout = ConfigurationManager.AppSettings.Get("timeout");
                int compresslimitsize = 1024;
                int timeoutInt = 15;
                bool isCompressEnable = true;
                try {
                    compresslimitsize = Int32.Parse(compresslimitsizeTemp);
                    timeoutInt = Int32.Parse(timeout);
                    Logger.Debug("最小压缩尺寸更新为：" + compresslimitsize);
                    Logger.Debug("超时时间更新为：" + timeout);
                } catch (Exception) { }
               
                if (isCompressEnable) {
                    // Example with the default limit: a 1000-byte payload goes out uncompressed,
                    // and a 1024-byte payload is compressed when the client accepts gzip.
                    if (bytedata.Count() >= compresslimitsize) {
                        HttpRequest request = System.Web.HttpContext.Current.Request;
                        String acceptEncoding = request.Headers["Accept-Encoding"];
                        
                        if (acceptEncoding?.Contains("gzip") == true) {
                            Logger.Debug("正在使用gzip压缩响应...", "_changedPackCount");
                            var st = DateTime.Now;
                            bytedata = GzipHelper.GZipCompress(bytedata);
                            var ed = DateTime.Now;
                            Logger.Debug("压缩至:" + bytedata.Count());
                            Logger.Debug("压缩时间:" + (ed - st).TotalMilliseconds);

                            // timeoutInt is compared as milliseconds. With the default 15, a
                            // compression taking 15 ms or more is logged as an error, but the
                            // compressed bytes are still sent.
                            if ((ed - st).TotalMilliseconds >= timeoutInt) {
                                Logger.ErrorAt(Common.zipLog , $"超时压缩时间:{timeoutInt}，实际压缩时间{(ed - st).TotalMilliseconds}", true, false);
                            } else {
                                Logger.DebugAt(Common.zipLog, $"压缩正常");
                            }
                            
                            _context.Response.Headers.Add(Common.nativeGzip, Common.nativeAccessPath);
                            _context.Response.Headers.Add("Content-Encoding", "gzip");
                            _context.Response.Filter = null;
                        }
                    }
                }

                // Added whether or not compression took place.
                _context.Response.Headers.Add(Common.xlocalDecoding, "base64");

                _context.Response.BinaryWrite(bytedata);
                
            } catch (Exception ex) {
                throw ex;
            }
        }
    }
}
