/*
 * Service front for mini-program invitations: each call creates a fresh MiniProgramInviteBP and
 * forwards its arguments, so all state lives behind that BP and nothing is kept between calls.
 * Most methods log a failure with a context message and rethrow it wrapped in a new Exception that
 * keeps the original message and inner exception. TransferToNotInvitedState instead logs its error
 * and swallows it, and GetAccValue reads an account option directly from SCMOption without the BP.
 */
using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.BP;
using Ufida.T.EAP.Logging;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Service
{
    public class MiniProgramInviteService : IMiniProgramInviteService
    {
        /// <summary>
        /// One static logger shared by all instances of this service.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("MiniProgramInviteService");
        /// <summary>
        /// Calling Invite() with no argument passes null to the BP, and the BP decides what that
        /// means.
        /// </summary>
        public void Invite(List<MiniProgramInvite> list = null)
        {
            try
            {
                new MiniProgramInviteBP().Invite(list);
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请错误 " + ex.Message, ex);
                // Rewrapping keeps the text of ex.Message at the top level, while the original
                // exception, with its stack, stays reachable as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        public void Save(MiniProgramInvite invite)
        {
            try
            {
                new MiniProgramInviteBP().Save(invite);
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请保存错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }


        public void SaveBatch(List<MiniProgramInvite> list)
        {
            try
            {
                new MiniProgramInviteBP().SaveBatch(list);
            }
            catch (Exception ex)
            {
                log.Error("小程序批量邀请保存错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }
        public bool IsExist(MiniProgramInvite inviteInfo)
        {
            try
            {
                return new MiniProgramInviteBP().IsExist(inviteInfo);
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请判断是否存在错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }

        public List<MiniProgramInvite> GetAll()
        {
            try
            {
                return new MiniProgramInviteBP().GetAll();
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请获取错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Paging, sorting and filters pass through unchanged; total is filled by the BP, and
        /// status defaults to -1 when omitted.
        /// </summary>
        public List<MiniProgramInvite> GetAll(int pageSize, int pageIndex, out int total,string sortField,string sortOrder, string partnerType,int status=-1)
        {
            try
            {
                return new MiniProgramInviteBP().GetAll(pageSize, pageIndex, out total,sortField,sortOrder, partnerType,status);
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请获取分页错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }
        public void Delete(string id)
        {
            try
            {
                new MiniProgramInviteBP().Delete(id);
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请删除错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }
        

        /// <summary>
        /// A failure here is logged with the same message text as Delete, so such log entries need
        /// the stack trace to tell the two apart.
        /// </summary>
        public bool IsOverInvitelimitByOnceCall()
        {
            try
            {
                return new MiniProgramInviteBP().IsOverInvitelimitByOnceCall();
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请删除错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }

        public List<String> ValidInvites(List<MiniProgramInvite> list)
        {
            try
            {
                return new MiniProgramInviteBP().ValidInvites(list);
            }
            catch (Exception ex)
            {
                log.Error("小程序验证邀请信息出错 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// The only member without a try/catch, so any exception from SCMOption reaches the caller
        /// unwrapped.
        /// </summary>
        public string GetAccValue(string SysID, string Name) {
            return SCMOption.GetAccValue(SysID, Name);
        }

        public void TransferToNotInvitedState()
        {
            try
            {
                new MiniProgramInviteBP().TransferToNotInvitedState();
            }
            catch (Exception ex)
            {
                // The error is written with its stack trace inside the message and not rethrown,
                // so the caller sees this method complete normally even when the BP failed.
                log.Error("解散供应商服务企业报错! " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same as the paged GetAll, with an extra mobile filter handed to the BP's GetAllByMobile.
        /// </summary>
        public List<MiniProgramInvite> GetAllByMobile(int pageSize, int pageIndex, out int total, string sortField, string sortOrder, string partnerType,string mobile, int status = -1)
        {
            try
            {
                return new MiniProgramInviteBP().GetAllByMobile(pageSize, pageIndex, out total, sortField, sortOrder, partnerType, mobile, status);
            }
            catch (Exception ex)
            {
                log.Error("小程序邀请获取分页错误 " + ex.Message, ex);
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
