/*
 * Maps rows of the Eap_Card table through SqlSugar column attributes: an integer Id, the card
 * number held in column Cardno, and the cloud organization id.
 */
using SqlSugar;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Models
{
    [SugarTable("Eap_Card")]
    public class EapCard
    {
        [SugarColumn(ColumnName = "Id")]
        public int Id
        {
            get;
            set;
        }
        [SugarColumn(ColumnName = "Cardno")]
        public string CardNo
        {
            get;
            set;
        }
        [SugarColumn(ColumnName = "CloudOrganizationID")]
        public string CloudOrganizationId
        {
            get;
            set;
        }
    }
}
