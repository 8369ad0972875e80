using System.Collections.Generic;
using Ufida.T.SM.DTO.MultiCompany;

namespace Ufida.T.SM.Interface.MultiCompany
{
    /// <summary>
    /// Company grouping of accounts into classes, keyed by card number.
    /// </summary>
    public interface IMultiCompanyClass
    {
        /// <summary>
        /// 获取账套分类
        /// </summary>
        /// <param name="Id">查询根节点传0</param>
        /// <param name="containChildren">是否包含子孙节点</param>
        /// <returns></returns>
        List<MultiCompanyClassDTO> Get(int Id, bool containChildren);
        /// <summary>
        /// 获取本公司所有账套分类
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        List<MultiCompanyClassDTO> GetAll(string cardNo);
        /// <summary>
        /// Saves a class and returns a string result.
        /// </summary>
        string Save(MultiCompanyClassDTO dto);
        /// <summary>
        /// Deleting a class may need HasSub and HasAcc checked first.
        /// </summary>
        void Delete(int Id);
        /// <summary>
        /// excudeId skips the record being edited, so saving an unchanged code does not count as a
        /// duplicate.
        /// </summary>
        bool ExistCode(string cardNo, string code, string excudeId);
        /// <summary>
        /// 该分类是否有相同公司的子类
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        bool HasSub(int Id);
        /// <summary>
        /// True if any account is mapped to the class.
        /// </summary>
        bool HasAcc(int Id);
        /// <summary>
        /// 获取账套分类设置
        /// </summary>
        /// <param name="classId">传null表示获取未设置账套分类的账套</param>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        List<MultiCompanyClassMapDTO> GetSetAccounts(int? classId, string cardNo);
        /// <summary>
        /// Maps the given account ids to the class.
        /// </summary>
        void SetAccounts(int classId, string[] accids);
        /// <summary>
        /// Removes the given accounts from one class; the overload without classId removes them
        /// from all classes.
        /// </summary>
        void DeleteAccounts(int classId, string[] accids);
        void DeleteAccounts(string[] accids);
        /// <summary>
        /// Updates the stored account name for an account id.
        /// </summary>
        void UpdateAccountName(string accid, string newName);
        /// <summary>
        /// 将新增账套添加到默认分类
        /// </summary>
        /// <param name="accNum"></param>
        /// <param name="accName"></param>
        void AddToDefaultClass(string accId, string accNum, string accName, string cardno);
        /// <summary>
        /// 若系统没有默认分类，则自己新增一个
        /// </summary>
        /// <param name="dsName"></param>
        void AddMultiCompanyClass(string dsName);
    }
}
