/*
 * Customer contract for the MB callers. Most inputs arrive as one Param string, ID lookups take
 * the id as a string, and the AR balance call takes an int id.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO.MB;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBAACustomer 接口定义
    /// </summary>
    public interface IMBAACustomer
    {
        //获取客户信息
        CustomerInfoEntity GetCustomerInfo(string Param);

        //获取客户应收余额
        CustomerARBalanceInfo GetCustomerARBalanceInfo(int CustomerID);

        //创建客户联系人
        void CreateContact(string Param);

        //创建客户记录
        string CreateCustomer(string Param);

        //获取客户/供应商分类
        PartnerClassInfoEntity GetPartnerClass(bool IsEnd);

        SingleCustomerInfoEntity GetCustomerInfoByID(string CustomerID);

        /// <summary>
        /// Takes a customer id string and returns contact info, not customer info.
        /// </summary>
        ReturnContactInfo GetContactInfoByID(string CustomerID);

        ReturnDetailsEntity GetMonthNewCustomerList();
        
        //合同的同步
        ReturnSynPartnerContracts SynPartnerContracts();

        //全量同步合同
        ReturnSynAllPartnerContracts SynAllPartnerContracts();

        /// <summary>
        /// All five values are strings, including longitude and latitude, and a string result comes
        /// back.
        /// </summary>
        string CollectPosition(string Coordinate, string Longitude, string Latitude, string VisitAddress, string PartnerID);
    }
}
