/*
 * Carries one message: its identity, name, type, version, rule id, template parameter values and
 * object keys with their key type. Createtime is kept as a string, and a private fail count is
 * tracked.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using System;
    using System.Runtime.CompilerServices;

    public class MsgBody
    {
        private int failCount;
        public string ID;
        public string Name;
        public int RuleID;
        public string MsgType;
        public string Createtime;
        public string Version;
        public string[] TemplateParamValues;
        public object[] Keys;
        public string KeyType;
    }
}
