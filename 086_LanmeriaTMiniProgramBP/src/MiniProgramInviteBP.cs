/*
 * Keeps the scm_MiniProgramInvite table of partner contacts in step with a remote invitation
 * service reached through IDataReportService. Save expands one partner into one row per address
 * that has both a contact and a mobile phone, skipping phones already stored; new rows carry the
 * caller's status. Invite reads rows with status 0 by default, groups them per partner, sends one
 * batch and then marks the sent rows status 1. Delete cancels a status-1 row remotely before
 * removing it, and TransferToNotInvitedState disbands remotely and resets every row to 0. The
 * paged queries join the partner and enum tables for list screens.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Voucher.Interface;
using System.Text;
using System;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.DataStruct.Context;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Ufida.T.AA.Interface;
using System.Linq;
using Ufida.T.SM.Interface;
using Lanmeria.T.WCB.DTO.Invite;
using Lanmeria.T.WCB.Interface;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 小程序邀请配置BP
    /// </summary>
    public class MiniProgramInviteBP
    {
        /// <summary>
        /// 发送邀请
        /// </summary>
        /// <returns></returns>
        public void Invite(List<MiniProgramInvite> list = null)
        {
            // With no list, sends every record whose status is 0 (not yet invited). A list from
            // the caller is sent as given, whatever its status.
            if (list == null)
            {
                list = GetAll(0);
            }
            //发送参数
            List<BCSPlatformPartnerDTO> sInvitePartners = new List<BCSPlatformPartnerDTO>();
            // Groups records by partner id. Records for partners 5, 5 and 8 become two DTOs:
            // partner 5 with two contacts and partner 8 with one, so each partner appears once in
            // the batch.
            for (int i = 0; i < list.Count; i++)
            {
                //单个邀请参数
                MiniProgramInvite miniPI = list[i];
                //是否已经存在DTO列表中
                BCSPlatformPartnerDTO invInvitePartner = sInvitePartners.FirstOrDefault(t => t.Id == miniPI.IdPartner);
                if (invInvitePartner != null)
                {
                    //如果已经存在在批次中
                    if (invInvitePartner.Contacts == null)
                    {
                        invInvitePartner.Contacts = new List<Lanmeria.T.WCB.DTO.Invite.PlatformPartnerAddressDTO>();
                    }
                    //添加进列表
                    invInvitePartner.Contacts.Add(new Lanmeria.T.WCB.DTO.Invite.PlatformPartnerAddressDTO()
                    {
                        FullName = miniPI.Contact,
                        Mobile = miniPI.Phone,
                    });
                }
                else
                {
                    //如果不在则重新创建
                    invInvitePartner = new Lanmeria.T.WCB.DTO.Invite.BCSPlatformPartnerDTO();
                    // Id, name and code come from the first record seen for this partner, taken
                    // from the record's own columns rather than re-read from the partner table.
                    invInvitePartner.Id = miniPI.IdPartner;
                    invInvitePartner.Name = miniPI.PartnerName;
                    invInvitePartner.Code = miniPI.PartnerCode;
                    invInvitePartner.Contacts = new List<Lanmeria.T.WCB.DTO.Invite.PlatformPartnerAddressDTO>();
                    //添加进列表
                    invInvitePartner.Contacts.Add(new Lanmeria.T.WCB.DTO.Invite.PlatformPartnerAddressDTO()
                    {
                        FullName = miniPI.Contact,
                        Mobile = miniPI.Phone,
                    });

                    sInvitePartners.Add(invInvitePartner);
                }
            }

            // An empty list makes no remote call and updates nothing.
            if (sInvitePartners.Count > 0)
            {
                // The current user's account number is passed with "PartnerCollaboration" to the
                // system option service before the invite call. The same pair is set before
                // disbanding in TransferToNotInvitedState.
                UserInfo usInfo = TPContext.Current.User as UserInfo;
                var systems = ServiceFactory.getService<ISystemOptionService>();
                systems.SetAccountAccinformation(Convert.ToInt32(usInfo.AccountNum), "PartnerCollaboration");

                IDataReportService invite = ServiceFactory.getService<IDataReportService>();
                // If Invite throws, the loop below does not run, so no record is marked as sent.
                invite.Invite(sInvitePartners, BCSPlatformAppEnum.BS_ACCOUNTING);

                //调接口发送成功后更新状态
                for (int i = 0; i < list.Count; i++)
                {
                    //单个邀请参数
                    MiniProgramInvite miniPI = list[i];
                    // Every record in the list contributed its partner to the batch, so this check
                    // matches each record and all of them are updated.
                    if (sInvitePartners.FirstOrDefault(t => t.Id == miniPI.IdPartner) != null)
                    {
                        // Status 1 marks the record as invited. Delete relies on it to cancel
                        // remotely, and GetAll(0) no longer returns the record, so a later default
                        // call does not resend it.
                        miniPI.Status = 1;
                        miniPI.Memo = string.Empty;
                        //发送成功调整状态
                        Update(miniPI);
                    }
                }
            }
        }

        /// <summary>
        /// 检索当前列表并且是否超过操作10家（一次性）
        /// </summary>
        /// <returns></returns>
        public bool IsOverInvitelimitByOnceCall()
        {
            // Counts status-0 records that have a non-empty phone and returns true only above ten.
            // Eleven pending phones gives true; exactly ten gives false. Records with an empty
            // phone do not count toward the limit.
            var result = false;
            var data = GetAll(0);
            //查询是否有时
            if (data != null)
            {
                if (data.Count(t => !string.IsNullOrEmpty(t.Phone)) > 10)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 保存方法
        /// </summary>
        /// <returns></returns>
        public void Save(MiniProgramInvite inviteInfo)
        {
            //查询当前数据是否有这个伙伴
            var partner = ServiceFactory.getService<IPartnerService>().FindById(inviteInfo.IdPartner);
            //多条地址新增多条数据
             //查询是否有时
            if (partner != null)
            {
                //地址
                var addr = partner.PartnerAddresDTOs;
                // The partner is looked up by the record's partner id. An unknown partner, or one
                // without addresses, inserts nothing and raises no error.
                if (addr != null && addr.Count > 0)
                {
                    foreach (var a in addr)
                    {
                        // An address is stored only when it has both a mobile and a contact and
                        // its mobile is not yet in the table under any partner. IsExist(string)
                        // ignores partner and isDelete, so this path keeps each phone at most
                        // once.
                        if (!string.IsNullOrWhiteSpace(a.MobilePhone)
                            && !string.IsNullOrWhiteSpace(a.Contact)
                            && !IsExist(a.MobilePhone))
                        {
                            StringBuilder insertStr = new StringBuilder();
                            var dbSession = DBSessionFactory.getDBSession();
                            insertStr.AppendLine(" INSERT INTO scm_MiniProgramInvite ( ");
                            insertStr.AppendLine(" idPartner, ");
                            insertStr.AppendLine(" partnerCode, ");
                            insertStr.AppendLine(" partnerName, ");
                            insertStr.AppendLine(" contact, ");
                            insertStr.AppendLine(" phone, ");
                            insertStr.AppendLine(" status, ");
                            insertStr.AppendLine(" memo ) ");
                            insertStr.AppendLine(" VALUES ");
                            insertStr.AppendLine("(");
                            insertStr.Append("@idPartner");
                            insertStr.Append(", @partnerCode");
                            insertStr.Append(", @partnerName");
                            insertStr.Append(", @contact");
                            insertStr.Append(", @phone");
                            insertStr.Append(", @status");
                            insertStr.Append(", @memo");
                            insertStr.Append(" )");
                            // Partner id, code, name, status and memo come from the passed record,
                            // while contact and phone come from the address. A partner with three
                            // qualifying addresses therefore yields three rows that share those
                            // values.
                            dbSession.addParamenter(new SqlParameter("@idPartner", inviteInfo.IdPartner));
                            dbSession.addParamenter(new SqlParameter("@partnerCode", inviteInfo.PartnerCode ?? string.Empty));
                            dbSession.addParamenter(new SqlParameter("@partnerName", inviteInfo.PartnerName ?? string.Empty));
                            dbSession.addParamenter(new SqlParameter("@contact", a.Contact));
                            dbSession.addParamenter(new SqlParameter("@phone", a.MobilePhone));
                            dbSession.addParamenter(new SqlParameter("@status", inviteInfo.Status));
                            // A null memo is stored as an empty string.
                            dbSession.addParamenter(new SqlParameter("@memo", (inviteInfo.Memo ?? string.Empty).Replace("'", " ")));
                            dbSession.executeNonQuery(insertStr.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 批量保存方法
        /// </summary>
        /// <returns></returns>
        public void SaveBatch(List<MiniProgramInvite> list)
        {
            // Each item goes through Save in order. An item whose address phone was already
            // inserted by an earlier item is skipped by the IsExist check.
            foreach (var item in list)
            {
                Save(item);
            }
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <returns></returns>
        public void Update(MiniProgramInvite inviteInfo)
        {
            // Overwrites every stored column of the row whose id matches inviteInfo.Id with the
            // object's current values. A field left unset on the object overwrites the stored
            // value too. Invite passes records it loaded, so only status and memo change there.
            StringBuilder updateStr = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            updateStr.AppendLine(" UPDATE scm_MiniProgramInvite set ");
            updateStr.AppendLine(" idPartner=@idPartner, ");
            updateStr.AppendLine(" partnerCode=@partnerCode, ");
            updateStr.AppendLine(" partnerName=@partnerName, ");
            updateStr.AppendLine(" contact=@contact, ");
            updateStr.AppendLine(" phone=@phone, ");
            updateStr.AppendLine(" status=@status, ");
            updateStr.AppendLine(" memo=@memo ");
            updateStr.AppendLine(" WHERE id=@id ");
            dbSession.addParamenter(new SqlParameter("@idPartner", inviteInfo.IdPartner));
            dbSession.addParamenter(new SqlParameter("@partnerCode", inviteInfo.PartnerCode));
            dbSession.addParamenter(new SqlParameter("@partnerName", inviteInfo.PartnerName));
            dbSession.addParamenter(new SqlParameter("@contact", inviteInfo.Contact));
            dbSession.addParamenter(new SqlParameter("@phone", inviteInfo.Phone));
            dbSession.addParamenter(new SqlParameter("@status", inviteInfo.Status));
            dbSession.addParamenter(new SqlParameter("@memo", inviteInfo.Memo));
            dbSession.addParamenter(new SqlParameter("@id", inviteInfo.Id));
            dbSession.executeNonQuery(updateStr.ToString());
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="id">邀请记录ID</param>
        /// <returns></returns>
        public void Delete(string id)
        {
            // GetById finds only rows with isDelete=0 and expects a match. With none, reading its
            // first row throws before anything is cancelled or deleted.
            var h = GetById(id);
            //如果已经发送邀请需要先取消
            if (h.Status == 1)
            {
                // Cancelling sends a single contact DTO built from the stored partner id, code,
                // phone and contact name. If CancelInvite throws, the delete below does not run
                // and the row stays.
                IDataReportService invite = ServiceFactory.getService<IDataReportService>();
                List<BCSPlatformPartnerContactDTO> lists = new List<BCSPlatformPartnerContactDTO>();
                BCSPlatformPartnerContactDTO list = new BCSPlatformPartnerContactDTO();
                list.Id = h.IdPartner;
                list.Code = h.PartnerCode;
                list.Mobile = h.Phone;
                list.FullName = h.Contact;
                lists.Add(list);
                invite.CancelInvite(lists, BCSPlatformAppEnum.BS_ACCOUNTING);
            }
            StringBuilder deleteStr = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            // The row is removed outright rather than flagged through isDelete.
            deleteStr.AppendLine(" DELETE FROM scm_MiniProgramInvite where id=@id ");
            dbSession.addParamenter(new SqlParameter("@id", id));
            dbSession.executeNonQuery(deleteStr.ToString());
        }

        /// <summary>
        /// 是否已经存在
        /// </summary>
        /// <returns></returns>
        public bool IsExist(MiniProgramInvite inviteInfo)
        {
            // Counts rows for the partner id across all statuses, including rows with isDelete
            // set; any count above zero gives true.
            var result = false;
            StringBuilder query = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            query.AppendLine(" select count(id) from scm_MiniProgramInvite where idPartner=@idPartner ");
            IDataParameter[] parameter = new IDataParameter[1];
            parameter[0] = new SqlParameter("@idPartner", SqlDbType.Int);
            parameter[0].Value = inviteInfo.IdPartner;
            var count = Convert.ToInt32(dbSession.executeScalar(query.ToString(), parameter, false));
            if (count > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 是否已经存在
        /// </summary>
        /// <returns></returns>
        public bool IsExist(string phone)
        {
            // Matches on phone alone, across every partner, status and isDelete value. Save uses
            // it to skip addresses whose mobile is already stored.
            var result = false;
            StringBuilder query = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            query.AppendLine(" select count(id) from scm_MiniProgramInvite where phone=@phone ");
            IDataParameter[] parameter = new IDataParameter[1];
            parameter[0] = new SqlParameter("@phone", SqlDbType.NVarChar);
            parameter[0].Value = phone;
            var count = Convert.ToInt32(dbSession.executeScalar(query.ToString(), parameter, false));
            if (count > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 查询所有方法
        /// </summary>
        /// <returns></returns>
        public List<MiniProgramInvite> GetAll()
        {
            // Returns every row not flagged deleted, in any status, with partner code and name
            // from the row's own columns. Memo is not read, so it keeps the model's default.
            List<MiniProgramInvite> result = new List<MiniProgramInvite>();
            StringBuilder query = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            query.AppendLine("select * from scm_MiniProgramInvite where isDelete=0");
            DataTable dt = dbSession.findDataTable(query.ToString());
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MiniProgramInvite info = new MiniProgramInvite();
                info.Id = Convert.ToInt32(dt.Rows[i]["Id"]);
                info.IdPartner = Convert.ToInt32(dt.Rows[i]["idPartner"]);
                info.PartnerCode = dt.Rows[i]["partnerCode"].ToString();
                info.PartnerName = dt.Rows[i]["partnerName"].ToString();
                info.Contact = dt.Rows[i]["contact"].ToString();
                info.Phone = dt.Rows[i]["phone"].ToString();
                info.Status = Convert.ToInt32(dt.Rows[i]["status"]);
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// 查询所有方法
        /// </summary>
        /// <param name="status">状态</param>
        /// <returns></returns>
        public List<MiniProgramInvite> GetAll(int status)
        {
            // Same mapping as GetAll() but limited to one status. Invite and
            // IsOverInvitelimitByOnceCall call it with 0 to get records not yet invited.
            List<MiniProgramInvite> result = new List<MiniProgramInvite>();
            StringBuilder query = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            query.AppendLine("select * from scm_MiniProgramInvite where isDelete=0");
            query.AppendLine("and status=@status");
            dbSession.addParamenter(new SqlParameter("@status", status));
            DataTable dt = dbSession.findDataTable(query.ToString());
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MiniProgramInvite info = new MiniProgramInvite();
                info.Id = Convert.ToInt32(dt.Rows[i]["Id"]);
                info.IdPartner = Convert.ToInt32(dt.Rows[i]["idPartner"]);
                info.PartnerCode = dt.Rows[i]["partnerCode"].ToString();
                info.PartnerName = dt.Rows[i]["partnerName"].ToString();
                info.Contact = dt.Rows[i]["contact"].ToString();
                info.Phone = dt.Rows[i]["phone"].ToString();
                info.Status = Convert.ToInt32(dt.Rows[i]["status"]);
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// 查询所有方法
        /// </summary>
        /// <param name="status">状态</param>
        /// <param name="mobile">手机号</param>
        /// <returns></returns>
        public List<MiniProgramInvite> GetAllByMobile(int status, string mobile)
        {
            // Filters non-deleted rows by status and an exact phone match. The result can hold
            // several rows and is an empty list, not null, when nothing matches.
            List<MiniProgramInvite> result = new List<MiniProgramInvite>();
            StringBuilder query = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            query.AppendLine("select * from scm_MiniProgramInvite where isDelete=0");
            query.AppendLine("and status=@status");
            query.AppendLine("and phone=@phone");
            dbSession.addParamenter(new SqlParameter("@status", status));
            dbSession.addParamenter(new SqlParameter("@phone", mobile));
            DataTable dt = dbSession.findDataTable(query.ToString());
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MiniProgramInvite info = new MiniProgramInvite();
                info.Id = Convert.ToInt32(dt.Rows[i]["Id"]);
                info.IdPartner = Convert.ToInt32(dt.Rows[i]["idPartner"]);
                info.PartnerCode = dt.Rows[i]["partnerCode"].ToString();
                info.PartnerName = dt.Rows[i]["partnerName"].ToString();
                info.Contact = dt.Rows[i]["contact"].ToString();
                info.Phone = dt.Rows[i]["phone"].ToString();
                info.Status = Convert.ToInt32(dt.Rows[i]["status"]);
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// 按ID查询方法
        /// </summary>
        /// <param name="id">邀请记录ID</param>
        /// <returns></returns>
        public MiniProgramInvite GetById(string id)
        {
            // Only the first row of the result is mapped, and Memo is not read.
            MiniProgramInvite result = new MiniProgramInvite();
            StringBuilder query = new StringBuilder();
            var dbSession = DBSessionFactory.getDBSession();
            query.AppendLine("select * from scm_MiniProgramInvite where isDelete=0 and id =@id ");
            dbSession.addParamenter(new SqlParameter("@id", id));
            DataTable dt = dbSession.findDataTable(query.ToString());
            result.Id = Convert.ToInt32(dt.Rows[0]["Id"]);
            result.IdPartner = Convert.ToInt32(dt.Rows[0]["idPartner"]);
            result.PartnerCode = dt.Rows[0]["partnerCode"].ToString();
            result.PartnerName = dt.Rows[0]["partnerName"].ToString();
            result.Contact = dt.Rows[0]["contact"].ToString();
            result.Phone = dt.Rows[0]["phone"].ToString();
            result.Status = Convert.ToInt32(dt.Rows[0]["status"]);
            return result;
        }

        /// <summary>
        /// 此方法用于列表界面编辑版面加载数据
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<MiniProgramInvite> GetAll(int pageSize, int pageIndex, out int total, string sortField, string sortOrder, string partnerType, int status = -1)
        {
            // Loads one page for the list screen; status -1 means any status. partnerType filters
            // on the enum item name of the joined partner type. "客户" matches names containing it,
            // plus rows with no type at all. Any other non-empty value matches names containing
            // "供应商", and null or empty applies no type filter.
            List<MiniProgramInvite> list = new List<MiniProgramInvite>();
            var dbSession = DBSessionFactory.getDBSession();

            //特殊处理
            //需要查询未设置
            var pType = "供应商";
            if (partnerType == "客户")
            {
                pType = "客户";
            }

            StringBuilder whereStr = new StringBuilder();
            whereStr.Append(" where ");
            whereStr.Append("  m.isDelete=0 ");
            if (status != -1)
            {
                whereStr.Append(string.Format(" and m.status = {0} ", status));
            }
            if (!string.IsNullOrEmpty(partnerType))
            {
                if (partnerType == "客户")
                {
                    whereStr.Append(" and (e.name like '%" + pType + "%' or e.name is null) ");
                }
                else
                {
                    whereStr.Append(" and e.name like '%" + pType + "%' ");
                }
            }

            string sortStr = " Order by m.id ";
            StringBuilder sortBuilder = new StringBuilder();
            // A custom sort is used only when sortField contains just letters, digits, underscores
            // and dots, such as m.phone. Anything else, or null, keeps the default order by m.id.
            // Any sortOrder containing "desc" in any case, such as "DESC" or "descending", sorts
            // descending; otherwise the order is ascending.
            if (!string.IsNullOrEmpty(sortField) && Regex.IsMatch(sortField, @"^[A-Za-z0-9_\.]+$"))
            {
                sortBuilder.AppendLine(" order by ");
                sortBuilder.Append(sortField);
                if (!string.IsNullOrEmpty(sortOrder))
                {
                    if (sortOrder.IndexOf("desc", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sortBuilder.Append(" desc ");
                    }
                }
            }
            // sortBuilder is non-empty only when sortField passed the check above.
            if (!string.IsNullOrEmpty(sortBuilder.ToString()))
            {
                sortStr = sortBuilder.ToString();
            }
            StringBuilder query = new StringBuilder();
            string countStr = "select COUNT(*) ";
            // Both joins are left joins, so invite rows whose partner or type is absent are still
            // counted and listed, with blank code, name and type.
            String fromStr = " from scm_MiniProgramInvite m left JOIN dbo.AA_Partner n ON m.idPartner = n.id left JOIN dbo.eap_EnumItem e ON n.partnerType = e.ID  ";

            query.AppendLine(" select * from (");
            // ROW_NUMBER numbers the filtered rows in the chosen order. The outer query then keeps
            // a window of RowId values, which forms the page.
            query.AppendFormat(" select ROW_NUMBER() OVER("+ sortStr + ") AS RowId,m.*,n.code,n.name,e.name as partnerTypeName " + fromStr + " ");

            query.AppendLine(whereStr.ToString());

            query.AppendLine(" ) as b ");

            // The total uses the same from and where text without the row numbering, so it counts
            // all matching rows, not only the page.
            total = Convert.ToInt32(dbSession.executeScalar(string.Format("{0}{1}{2}", countStr, fromStr, whereStr), false));

            // A pageSize of zero or less falls back to 10.
            if (pageSize <= 0)
            {
                pageSize = 10;
            }

            // Total pages is the ceiling of total over pageSize: 25 rows at 10 per page gives 3
            // pages.
            int totalpage = total % pageSize == 0 ? total / pageSize : total / pageSize + 1;

            // Out-of-range pages are clamped. With 3 pages, index 5 becomes 3 and reads rows 21 to
            // 30, returning 21 to 25; an index of 0 or below becomes 1. With no rows at all,
            // totalpage is 0, so index 1 becomes 0, and the window -9 to 0 returns nothing.
            if (pageIndex <= 0)
                pageIndex = 1;
            else if (pageIndex > totalpage)
                pageIndex = totalpage;

            query.AppendLine(" where RowId between @start and @end ");
            // Page 2 at 10 per page gives start 11 and end 20; BETWEEN includes both ends.
            dbSession.addParamenter(new SqlParameter("@start", (pageIndex - 1) * pageSize + 1));
            dbSession.addParamenter(new SqlParameter("@end", pageIndex * pageSize));

            DataTable dt = dbSession.findDataTable(query.ToString());

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MiniProgramInvite info = new MiniProgramInvite();
                info.Id = Convert.ToInt32(dt.Rows[i]["Id"]);
                info.IdPartner = Convert.ToInt32(dt.Rows[i]["idPartner"]);
                // Code, name and type here come from the joined partner and enum tables, not from
                // the row's own partnerCode and partnerName columns. A missing partner gives empty
                // strings, since DBNull converts to "".
                info.PartnerCode = dt.Rows[i]["code"].ToString();
                info.PartnerType = dt.Rows[i]["partnerTypeName"].ToString();
                info.PartnerName = dt.Rows[i]["name"].ToString();
                info.Contact = dt.Rows[i]["contact"].ToString();
                info.Phone = dt.Rows[i]["phone"].ToString();
                info.Status = Convert.ToInt32(dt.Rows[i]["status"]);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// 此方法用于列表界面编辑版面加载数据
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<MiniProgramInvite> GetAllByMobile(int pageSize, int pageIndex, out int total, string sortField, string sortOrder, string partnerType,string mobile, int status = -1)
        {
            // Same paging, filtering and sorting as the paged GetAll, plus an optional exact phone
            // match. A null or empty mobile adds no phone condition, and the result then equals
            // the paged GetAll.
            List<MiniProgramInvite> list = new List<MiniProgramInvite>();
            var dbSession = DBSessionFactory.getDBSession();

            //特殊处理
            //需要查询未设置
            var pType = "供应商";
            if (partnerType == "客户")
            {
                pType = "客户";
            }

            StringBuilder whereStr = new StringBuilder();
            whereStr.Append(" where ");
            whereStr.Append("  m.isDelete=0 ");
            if (status != -1)
            {
                whereStr.Append(string.Format(" and m.status = {0} ", status));
            }
            if (!string.IsNullOrEmpty(partnerType))
            {
                if (partnerType == "客户")
                {
                    whereStr.Append(" and (e.name like '%" + pType + "%' or e.name is null) ");
                }
                else
                {
                    whereStr.Append(" and e.name like '%" + pType + "%' ");
                }
            }
            if (!string.IsNullOrEmpty(mobile))
            {
                // Only the placeholder goes into the where text; its value is bound below.
                whereStr.Append(" and m.phone = @phone ");
            }

            string sortStr = " Order by m.id ";
            StringBuilder sortBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(sortField) && Regex.IsMatch(sortField, @"^[A-Za-z0-9_\.]+$"))
            {
                sortBuilder.AppendLine(" order by ");
                sortBuilder.Append(sortField);
                if (!string.IsNullOrEmpty(sortOrder))
                {
                    if (sortOrder.IndexOf("desc", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sortBuilder.Append(" desc ");
                    }
                }
            }
            if (!string.IsNullOrEmpty(sortBuilder.ToString()))
            {
                sortStr = sortBuilder.ToString();
            }
            StringBuilder query = new StringBuilder();
            string countStr = "select COUNT(*) ";
            String fromStr = " from scm_MiniProgramInvite m left JOIN dbo.AA_Partner n ON m.idPartner = n.id left JOIN dbo.eap_EnumItem e ON n.partnerType = e.ID  ";

            query.AppendLine(" select * from (");
            query.AppendFormat(" select ROW_NUMBER() OVER(" + sortStr + ") AS RowId,m.*,n.code,n.name,e.name as partnerTypeName " + fromStr + " ");

            query.AppendLine(whereStr.ToString());

            query.AppendLine(" ) as b ");
            // @phone is bound before the count runs, because the count's where clause already
            // references it and the page query reuses the same where text.
            if (!string.IsNullOrEmpty(mobile))
            {
                dbSession.addParamenter(new SqlParameter("@phone", mobile));
            }

            // The total is read from the first cell of the count query's result table.
            total = Convert.ToInt32(dbSession.findDataTable(string.Format("{0}{1}{2}", countStr, fromStr, whereStr)).Rows[0][0]);

            if (pageSize <= 0)
            {
                pageSize = 10;
            }

            int totalpage = total % pageSize == 0 ? total / pageSize : total / pageSize + 1;

            if (pageIndex <= 0)
                pageIndex = 1;
            else if (pageIndex > totalpage)
                pageIndex = totalpage;

            query.AppendLine(" where RowId between @start and @end ");
            dbSession.addParamenter(new SqlParameter("@start", (pageIndex - 1) * pageSize + 1));
            dbSession.addParamenter(new SqlParameter("@end", pageIndex * pageSize));

            DataTable dt = dbSession.findDataTable(query.ToString());

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MiniProgramInvite info = new MiniProgramInvite();
                info.Id = Convert.ToInt32(dt.Rows[i]["Id"]);
                info.IdPartner = Convert.ToInt32(dt.Rows[i]["idPartner"]);
                info.PartnerCode = dt.Rows[i]["code"].ToString();
                info.PartnerType = dt.Rows[i]["partnerTypeName"].ToString();
                info.PartnerName = dt.Rows[i]["name"].ToString();
                info.Contact = dt.Rows[i]["contact"].ToString();
                info.Phone = dt.Rows[i]["phone"].ToString();
                info.Status = Convert.ToInt32(dt.Rows[i]["status"]);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// 此方法用于验证伙伴是否被启用联系人
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<string> ValidInvites(List<MiniProgramInvite> list)
        {
            // Returns the name of each partner that cannot receive an invite: one with no
            // addresses, or whose every address lacks a contact or a mobile, the two fields Save
            // requires. A partner with two addresses, one of them complete, is not listed. Records
            // whose partner id is unknown are not reported, and several records for one partner
            // repeat its name.
            var result = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                //查询是否存在该伙伴ID
                var partner = ServiceFactory.getService<IPartnerService>().FindById(item.IdPartner);
                if (partner != null)
                {
                    var add = partner.PartnerAddresDTOs;
                    //至少有一条数据，且所有数据仍是禁用状态进入无法发送提示
                    if (add != null && add.Count > 0 && add.Count(t => (string.IsNullOrWhiteSpace(t.Contact) || string.IsNullOrWhiteSpace(t.MobilePhone)))== add.Count)
                    {
                        result.Add(item.PartnerName);
                    }
                    else if(add == null || add.Count == 0)
                    {
                        result.Add(item.PartnerName);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Disbands on the remote service, then sets status 0 on every row of the table, with no
        /// filter on partner or isDelete. All rows then count as pending for a later default
        /// Invite. The reset runs only after DisbandOrganization returns; if that call throws,
        /// statuses stay unchanged.
        /// </summary>
        public void TransferToNotInvitedState()
        {
            UserInfo usInfo = TPContext.Current.User as UserInfo;
            var systems = ServiceFactory.getService<ISystemOptionService>();
            systems.SetAccountAccinformation(Convert.ToInt32(usInfo.AccountNum), "PartnerCollaboration");


            IDataReportService invite = ServiceFactory.getService<IDataReportService>();
            invite.DisbandOrganization();
            
            
            var dbSession = DBSessionFactory.getDBSession();

            var sql = " UPDATE scm_MiniProgramInvite SET status=0 ";

            dbSession.executeNonQuery(sql);
        }
    }
}
