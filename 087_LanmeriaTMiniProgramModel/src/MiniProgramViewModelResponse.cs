/*
 * Reply type that adds a display solution to the status code, message and dynamic property lists
 * of a mini program reply.
 */
using System;
using Ufida.T.SM.VoucherSetting.DTO;
using Lanmeria.T.MiniProgram.Model.Response;

namespace Lanmeria.T.MiniProgram.Model
{
    #region MiniProgramResponse

    /// <summary>
    /// MiniProgramResponse
    /// </summary>
    [Serializable]
    public class MiniProgramViewModelResponse : MiniProgramResponse
    {
        public MiniProgramViewModelResponse() { }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public ViewModelDisplaySolution ViewModelDisplaySolution { get; set; }
    }
    #endregion
}
