using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The invites of partners into the mini program.
    /// </summary>
    public interface IMiniProgramInviteService
    {
        void Invite(List<MiniProgramInvite> list = null);

        void Save(MiniProgramInvite invite);

        void SaveBatch(List<MiniProgramInvite> list);

        bool IsExist(MiniProgramInvite inviteInfo);

        List<MiniProgramInvite> GetAll();

        List<MiniProgramInvite> GetAll(int pageSize, int pageIndex, out int total, string sortField, string sortOrder, string partnerType, int status = -1);

        List<MiniProgramInvite> GetAllByMobile(int pageSize, int pageIndex, out int total, string sortField, string sortOrder, string partnerType, string mobile, int status = -1);

        void Delete(string id);

        bool IsOverInvitelimitByOnceCall();

        List<String> ValidInvites(List<MiniProgramInvite> list);

        string GetAccValue(string SysID, string Name);

        /// <summary>
        /// 账套只能对应为被邀请注册或未被邀请两种状态
        /// </summary>
        void TransferToNotInvitedState();
    }
}
