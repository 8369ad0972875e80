using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The display solution (template) of a voucher type as the mini program asks for it.
    /// </summary>
    public interface IMiniprogramViewModelProcessService
    {
        MiniProgramResponse ProcessRequest(MiniProgramViewModelRequest requestInfo);
    }
}
