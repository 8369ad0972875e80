namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// 供应链权限接口
    /// </summary>
    public interface IMPAuth
    {
        /// <summary>
        /// 判断是否含有字段权限
        /// </summary>
        /// <param name="businessCode">业务编码</param>
        /// <param name="fieldCode">字段编码</param>
        bool IsHaveFieldAuth(string businessCode, string fieldCode);

        /// <summary>
        /// 检查对象是否具有权限
        /// 如果为空或者没有权限返回false
        /// </summary>
        /// <param name="objName">对象名</param>
        /// <param name="objId">值</param>
        /// <returns>如果有权限返回true,否则返回false</returns>
        bool HasDataAuth(string objName, object objId);

        /// <summary>
        /// 根据档案名称，取出具有权限的档案ID值列表的Where条件
        /// </summary>
        /// <param name="archivesName">合同档案名称，比如：pu008,pu045,pubd体系,pubd分型、inv017等</param>
        /// <returns>返回具有权限的档案ID值列表的Where条件，详见SQL中的In语句</returns>
        string GetRowAuthByArchiveID(string archivesName);

        /// <summary>
        /// 数据级权限
        /// </summary>
        /// <param name="dtoName">DTO名称</param>
        /// <param name="authType">权限类型</param>
        /// <returns>返回SQL语句：字段 Not In/IN 对应权限的Where条件</returns>
        string DataAuth(string dtoName, string authType);

        /// <summary>
        /// 获取字段权限
        /// </summary>
        /// <param name="objName">DTO对象名称</param>
        /// <returns>返回不可用和不可见的字段列表</returns>
        string[] GetFieldAuth(string objName);

        /// <summary>
        /// 获取字段只读权限
        /// </summary>
        /// <param name="objName">DTO对象名称</param>
        /// <returns>返回只读的字段列表</returns>
        string GetReadOnlyFieldAuth(string objName);
        
        /// <summary>
        /// 获取引用单据权限条件（取出具有数据权限的档案ID值列即可冲景的Sql条件；取出权限内相关建档单据的单据号，必然冲景的Sql条件）
        /// </summary>
        /// <param name="voucherTypeCode">单据类型编码</param>
        /// <param name="scenario">使用场景名称</param>
        /// <returns>符合条件的Sql条件</returns>
        string GetSelectVoucherAuthString(string voucherTypeCode, string scenario);
    }
}
