/*
 * Immutable result of a cloud call: the raw response text, a parsed Hashtable of fields, a success
 * flag and an error code, all fixed by the constructor and exposed read-only.
 */
using System.Collections;

namespace Lanmeria.TP.EAP.Cloud.BP {
    public partial class CSPResponseContent {
        private string _strResult;
        private Hashtable _hbResult;
        private bool _isSuccess;
        private string _errorCode;

        public string StrResult {
            get { return _strResult; }
        }

        /// <summary>
        /// Callers index it by field name such as Token or PartnerCode; a Hashtable returns null
        /// for a missing key.
        /// </summary>
        public Hashtable HbResult {
            get { return _hbResult; }
        }

        public bool IsSuccess {
            get { return _isSuccess; }
        }

        public string ErrorCode {
            get { return _errorCode; }
        }

        public CSPResponseContent(string result, Hashtable hb, bool isSuccess, string errorCode) {
            _strResult = result;
            _hbResult = hb;
            _isSuccess = isSuccess;
            _errorCode = errorCode;
        }
    }
}
