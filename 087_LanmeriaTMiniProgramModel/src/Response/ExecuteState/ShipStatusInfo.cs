using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 物流信息
    /// </summary>
    [Serializable]
    public class ShipStatusInfo
    {
        /// <summary>
        /// This must keep matching the property name ShipStatusHeaderInfos. This class has no
        /// ConvertByDic, so its lists stay null unless set elsewhere.
        /// </summary>
        public string HeaderName { get { return "ShipStatusHeaderInfos"; } }
        public string DetailName { get { return "ShipStatusDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<ShipStatusHeaderInfo> ShipStatusHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<ShipStatusDetailInfo> ShipStatusDetailInfos { get; set; }
    }

    /// <summary>
    /// 物流头部信息
    /// </summary>
    [Serializable]
    public class ShipStatusHeaderInfo
    {
        /// <summary>
        /// 物流标题
        /// </summary>
        public string ShipStatusInfo { get; set; }
        /// <summary>
        /// 物流状态
        /// </summary>
        public string ShipStatus { get; set; }
    }

    /// <summary>
    /// 物流详细信息
    /// </summary>
    [Serializable]
    public class ShipStatusDetailInfo
    {
    }
}
