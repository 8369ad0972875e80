using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The vouchers of the partner a mobile belongs to, as the mini program lists and shows them:
    /// the list and detail rows, their Excel export, the customer's memo and signing for goods.
    /// </summary>
    public interface IMiniprogramViewModelDataProcessService
    {
        /// <summary>
        /// The rows of the request's voucher type for the partner of RequestMobile (Code "2000"), or
        /// why there are none (6001 no mobile, 4001 no partner, 5001 refused parameters, 5002 failure).
        /// </summary>
        MiniProgramResponse ProcessRequest(MiniProgramViewModelDataRequest requestInfo);

        /// <summary>
        /// The voucher of the type and code as a shared order is shown, without a mobile.
        /// </summary>
        MiniProgramResponse GetDataByNoMobile(string bizCode, string VoucherCode);

        /// <summary>
        /// The URL of the .xlsx file the request's rows were exported to.
        /// </summary>
        string ExportExcel(MiniProgramViewModelDataRequest requestInfo);

        MiniProgramResponse UpdateBackCustmerMemo(MiniProgramUpdateCustomerMemoRequest requestInfo);

        MiniProgramResponse UpdateConfirmSigning(MiniProgramUpdateCustomerMemoRequest requestInfo);

        MiniProgramGetCustomerMemoResponse GetCustomerMemo(RequestBase requestInfo);

        MiniProgramGetParamDicsResponse IsVoucherCanUpdate(RequestBase requestInfo);

        MiniProgramGetIsEnabledLogisticsResponse IsEnabledLogistics(RequestBase requestInfo);

        MiniProgramGetParamDicsResponse GetParamDics(MiniProgramGetParamDicsRequestBase requestInfo);
    }
}
