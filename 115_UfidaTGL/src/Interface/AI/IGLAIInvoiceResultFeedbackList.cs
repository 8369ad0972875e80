/*
 * Combines the generic voucher find and voucher services for GLAIInvoiceResultFeedbackDTO and adds
 * an after-save hook that takes the saved DTO list and returns a string.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;

using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// Summary description for IGLAIInvoiceResultFeedbackList
    /// </summary>
    public interface IGLAIInvoiceResultFeedbackList :
        IVoucherFindService<GLAIInvoiceResultFeedbackDTO>,
        IVoucherService<GLAIInvoiceResultFeedbackDTO>
    {
        string AfterSave(IList<GLAIInvoiceResultFeedbackDTO> dtos);
    }
}
