/*
 * Holds audit header and detail lists for an execute-state view. It has no ConvertByDic, so both
 * lists stay null until assigned, and HeaderName and DetailName echo the list property names as
 * fixed strings.
 */
using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState 
{ 
    [Serializable]
    public class AuditInfo
    {            
        public string HeaderName   { get { return "AuditHeaderInfos"; } }
        public string DetailName   { get { return "AuditDetailInfos"; } }
        public List<AuditHeaderInfo> AuditHeaderInfos { get; set; }
        public List<AuditDetailInfo> AuditDetailInfos { get; set; }
    }
    [Serializable]
    public class AuditHeaderInfo
    {
        public string AuditInfo { get; set; }
        public string AuditStatus { get; set; }
    }
    [Serializable]
    public class AuditDetailInfo
    {
        public string AuditDate { get; set; }
    }
}
