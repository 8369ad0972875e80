/*
 * Carries everything CSPRequest needs for one call: the target RelativeUrl, the RequestType,
 * header pairs, URL query pairs and the raw body text in PostDataPre. The three dictionaries are
 * created with the object and have no setters, so they are never null and callers fill them
 * through Add or the indexer. ToString renders the request as a readable block for logging.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Text;

namespace Lanmeria.TP.EAP.Cloud.BP {
    [Serializable]
    public class CSPRequestContent {
        private Dictionary<string, string> _headDataDic = new Dictionary<string, string>();
        private Dictionary<string, string> _postDataDic = new Dictionary<string, string>();
        private string _postDataPre = string.Empty;  //URL-encode前的POST内容
        private Dictionary<string, string> _urlDataDic = new Dictionary<string, string>();
        private string _relativeUrl;
        private HttpRequestTypeEnum _requestType;
        private string _uniqueFlag;
        private string _description;

        /// <summary>
        /// 获取请求头中的数据集合
        /// </summary>
        public Dictionary<string, string> HeadDataDic {
            // CSPRequest copies these pairs into HTTP headers, and for POST, PUT and DELETE also
            // writes timestamp and signature into this dictionary.
            get { return _headDataDic; }
        }

        /// <summary>
        /// 获取POST的数据集合，便于对数据调试进行打印
        /// </summary>
        public Dictionary<string, string> PostDataDic {
            get { return _postDataDic; }
        }

        /// <summary>
        /// 获取或设置Post的数据集合
        /// </summary>
        public string PostDataPre {
            // Sent as the UTF-8 request body for POST, PUT and DELETE without further encoding, so
            // callers supply finished JSON text.
            get { return _postDataPre; }
            set { _postDataPre = value; }
        }

        /// <summary>
        /// 获取URL的数据集合
        /// </summary>
        public Dictionary<string, string> UrlDataDic {
            // For GET, CSPRequest turns these pairs into the query string and afterwards writes
            // timestamp and signature into this dictionary.
            get { return _urlDataDic; }
        }

        /// <summary>
        /// 请求路径
        /// </summary>
        public string RelativeUrl {
            get { return _relativeUrl; }
            set { _relativeUrl = value; }
        }

        /// <summary>
        /// 请求类型
        /// </summary>
        public HttpRequestTypeEnum RequestType {
            get { return _requestType; }
            set { _requestType = value; }
        }

        public string UniqueFlag {
            get { return _uniqueFlag; }
        }

        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Only the description is set here; RelativeUrl and RequestType must be assigned before
        /// the object reaches CSPRequest, whose constructor reads them, or RequestType keeps the
        /// enum's default value.
        /// </summary>
        public CSPRequestContent(string description) {
            _description = description;
        }

        /// <summary>
        /// 返回一个表示当前描述的字符串
        /// </summary>
        public override string ToString() {
            // URLDATA shows RelativeUrl only, not the query pairs, and POSTDATA shows PostDataDic
            // rather than the PostDataPre text that is actually sent.
            StringBuilder sb = new StringBuilder();
            sb.Append("=====HTTP REQUEST BEGIN=====");
            sb.AppendLine();
            sb.Append("DESCRIPTION :             " + _description);
            sb.AppendLine();
            sb.Append("HTTPMETHOD :              " + RequestType.ToString().ToUpper());
            sb.AppendLine();
            sb.Append("URLDATA :                 " + RelativeUrl);
            sb.AppendLine();
            sb.Append("HEADDATA :                " + DictionaryToJSON(HeadDataDic));
            sb.AppendLine();
            sb.Append("POSTDATA :                " + DictionaryToJSON(PostDataDic));
            sb.AppendLine();
            sb.Append("=====HTTP REQUEST END=====");

            return sb.ToString();
        }

        private string DictionaryToJSON(Dictionary<string, string> dic) {
            // A null or empty dictionary prints as an empty string instead of '{}'.
            if (ReferenceEquals(dic, null) || dic.Count == 0) {
                return string.Empty;
            }
            JavaScriptSerializer jsonSer = new JavaScriptSerializer();
            return jsonSer.Serialize(dic);
        }
    }
}
