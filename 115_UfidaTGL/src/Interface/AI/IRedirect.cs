/*
 * Declares a confirmation contract: a bool check, reading and setting confirmation, sending or
 * updating it with ConfirmResultDTO results, and two string-returning members, GetAuthUrl and
 * OnlineAuth.
 */
using Ufida.T.GL.DTO.AI.DX;

namespace Ufida.T.GL.Interface.AI
{
    public interface IRedirect
    {
        bool IsConfirmed();
        ConfirmInfoDTO GetConfirmInfo();

        void SetConfirm();

        /// <summary>
        /// 发送确认信息
        /// </summary>
        ConfirmResultDTO SendConfirm();

        ConfirmResultDTO SendConfirm(RequestSynDept requestSynDept);
        /// <summary>
        /// 发送确认修改信息
        /// </summary>
        ConfirmResultDTO UpdateConfirm(ConfirmInfoDTO confirmInfoDTO);

        string GetAuthUrl(string dxurl);
        string OnlineAuth();
    }
}
