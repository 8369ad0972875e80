using System;
using System.Collections;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Domains;

namespace Ufida.T.BAP.Base.Util
{
    /// <summary>
    /// 生单的并发检查：目标单据的行记下了生成时源单据(表头及明细)的时间戳，
    /// 源单据在此后被修改或删除时不允许保存
    /// </summary>
    public static class ConcurrencyHelper
    {
        /// <summary>
        /// 检查目标单据各行的源单据明细(SourceVoucherDetailId/SourceVoucherDetailTs)
        /// 和源单据表头(SourceVoucherId/SourceVoucherTs)是否仍是生单时的版本
        /// </summary>
        /// <param name="tarDetailRows">目标单据的明细行</param>
        /// <param name="srcDetailDTO">源单据明细的DTO(类型或弱类型名)</param>
        /// <param name="srcHeadDTO">源单据表头的DTO(类型或弱类型名)</param>
        public static void CheckConcurrency(IList tarDetailRows, DTO srcDetailDTO, DTO srcHeadDTO)
        {
            if (tarDetailRows == null)
            {
                return;
            }
            NewDTOPersister persister = new NewDTOPersister();
            foreach (object row in tarDetailRows)
            {
                DTO detail = row as DTO;
                if (detail == null)
                {
                    continue;
                }
                Check(persister, srcDetailDTO, detail.GetFieldValue("SourceVoucherDetailId"), detail.GetFieldValue("SourceVoucherDetailTs"));
                Check(persister, srcHeadDTO, detail.GetFieldValue("SourceVoucherId"), detail.GetFieldValue("SourceVoucherTs"));
            }
        }

        private static void Check(NewDTOPersister persister, DTO prototype, object id, object ts)
        {
            if (string.IsNullOrWhiteSpace(id?.ToString()) || string.IsNullOrWhiteSpace(ts?.ToString()))
            {
                return;
            }
            DTO source = persister.SearchByID(prototype, id);
            if (source == null || source.Ts != ts.ToString())
            {
                throw new Exception("源单据已被他人修改或删除，请重新生单。");
            }
        }
    }
}
