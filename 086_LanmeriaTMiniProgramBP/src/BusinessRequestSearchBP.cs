/*
 * Lists business types for a voucher type code. GetBusinessRequestInfos picks a fixed
 * business-type code filter by voucher type, and the matching helper queries IBusiTypeService with
 * it. ConvertResponse then appends each returned record as a BusinessRequestInfo to the one list
 * that the public method creates and returns.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Aop;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.SCM.Base;
using Lanmeria.T.MiniProgram.Model.Request;
using System.Collections;

namespace Lanmeria.T.MiniProgram.BP
{
    public class BusinessRequestSearchBP
    {

        /// <summary>
        /// Resolved once per instance and shared by both lookup helpers.
        /// </summary>
        private IBusiTypeService busiTypeService = ServiceFactory.getService<IBusiTypeService>();

        public List<BusinessRequestInfo> GetBusinessRequestInfos(string voucherTypeCode)
        {
            List<BusinessRequestInfo> businessRequestInfos = new List<BusinessRequestInfo>();

            if (!string.IsNullOrEmpty(voucherTypeCode))
            {
                // Lower-casing makes the match case-insensitive, so "SA03" and "sa03" take the
                // same branch; a null, empty or unmatched code returns the empty list.
                switch (voucherTypeCode.ToLower())
                {
                    case "sa03":
                    case "sa04":
                        {
                            GetSABusinessRequestInfos(businessRequestInfos);
                            break;
                        }
                    case "pu02":
                    case "pu03":
                        {
                            GetPUBusinessRequestInfos(businessRequestInfos);
                            break;
                        }
                }
            }
            return businessRequestInfos;
        }


        /// <summary>
        /// Appends to the caller's list rather than returning a new one; a null DTO list adds
        /// nothing. Each element is cast to BusiTypeDTO, and its ID, Code and Name become id, code
        /// and title.
        /// </summary>
        private void ConvertResponse(IList busiTypeDTOs, List<BusinessRequestInfo> businessRequestInfos)
        {
            if (businessRequestInfos == null)
            {
                businessRequestInfos = new List<BusinessRequestInfo>();
            }

            if (busiTypeDTOs != null)
            {
                foreach (BusiTypeDTO dto in busiTypeDTOs)
                {
                    businessRequestInfos.Add(new BusinessRequestInfo()
                    {
                        id = dto.ID,
                        code = dto.Code,
                        title = dto.Name
                    });
                }
            }
        }

        private void GetSABusinessRequestInfos(List<BusinessRequestInfo> businessRequestInfos)
        {
            // The filter string goes straight to FindList; both sales voucher codes share this one
            // filter.
            IList busiTypeDTOs = busiTypeService.FindList("code in ('15', '16')");
            ConvertResponse(busiTypeDTOs, businessRequestInfos);
        }

        private void GetPUBusinessRequestInfos(List<BusinessRequestInfo> businessRequestInfos)
        {
            IList busiTypeDTOs = busiTypeService.FindList("code in ('01', '02')");
            ConvertResponse(busiTypeDTOs, businessRequestInfos);
        }
    }
}
