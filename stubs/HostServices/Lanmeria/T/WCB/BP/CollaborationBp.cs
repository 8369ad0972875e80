// Stand-in for the business objects of the collaboration platform (伙伴协同, the WCB cloud
// service), which are not rebuilt: the platform is a cloud service this site cannot reach. Each
// call is answered as the service stand-in answers: nothing is sent, and a query finds nothing.
using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.WCB.DTO;

namespace Lanmeria.T.WCB.BP
{
    /// <summary>
    /// Shipments, shares, partner qualifications and quotations on the collaboration platform.
    /// </summary>
    public class CollaborationBp
    {
        public void ConfirmShipment(string bizCode, string mobile, ConfirmDeliveryDTO dto)
        {
        }

        public void UpdateLogisticsInfo(string bizCode, LogisticsInfo logisticsInfo)
        {
        }

        /// <summary>
        /// The platform shares no file: no address.
        /// </summary>
        public string CreateExcelShare(string bizCode, int ID)
        {
            return null;
        }

        public string CreateJPGShare(string bizCode, int ID)
        {
            return null;
        }

        public string CreatePDFShare(string bizCode, int ID)
        {
            return null;
        }

        public void CancelShipment(string bizCode, int ID)
        {
        }

        public Dictionary<string, object> GetQualify(string mobile)
        {
            return new Dictionary<string, object>();
        }

        public Dictionary<string, DateTime> GetPartnerExpriteDate(string mobile)
        {
            return new Dictionary<string, DateTime>();
        }

        public void UPQualify(string mobile, string fileName, string fileType, string fileSize, string filePath)
        {
        }

        public void CreateQuotation(MiniProgramViewModelDataResponse response, string idpartner, string mobile)
        {
        }

        /// <summary>
        /// The platform calculates no tax: the voucher's data comes back as it was.
        /// </summary>
        public MiniProgramViewModelDataResponse CalCulateTaxAmount(MiniProgramViewModelDataResponse response, string idpartner, string mobile)
        {
            return response;
        }

        public void CancleQuotation(int idQueryPrice, int idpartner)
        {
        }
    }
}
