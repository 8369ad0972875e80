namespace Ufida.T.EAP.Rest.API.Interface.Struct
{
    using System;
    using System.Collections;

    /// <summary>
    /// 页面数据操作的结果：各实体为 字段名-值 的字典
    /// </summary>
    [Serializable]
    public class ResultInfo
    {
        public ResultInfo()
        {
            this.Entities = new ArrayList();
        }

        public ArrayList Entities { get; set; }
    }
}
