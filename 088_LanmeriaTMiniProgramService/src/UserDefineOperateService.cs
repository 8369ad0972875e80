/*
 * Adds or removes a user-defined field's display item in the header or detail group of a voucher's
 * view-model display solution, depending on item.beUsed. Each method opens a DBSession, binds
 * parameters, runs one conditional T-SQL batch, then closes the session. The insert is guarded by
 * an existence check on solution, field code and group name, so repeating it with beUsed true adds
 * no duplicate row. The delete does nothing when no matching row exists.
 */
using Lanmeria.T.MiniProgram.Interface;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using Lanmeria.T.MiniProgram.BP;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.SystemObject;

namespace Lanmeria.T.MiniProgram.Service
{
    public class UserDefineOperateService : IUserDefineOperate
    {
        /// <summary>
        /// This header variant matches rows by groupName GroupHeader and computes the next position
        /// among rows with groupPosition 1.
        /// </summary>
        public void OperateHeaderUserDefine(UserDefineItemInfo item, string voucherTypeCode)
        {
            DBSession db = DBSessionFactory.getDBSession();
            if (item.beUsed)
            {
                // Each subquery looks up the solution id by code with top 1. The new position is
                // MAX(position)+1 over the solution's rows with groupPosition 1, counting nulls as
                // 0: positions 3, 7 and NULL give 8. With no such rows MAX is NULL, so the
                // position is stored as NULL. The field code fills both code and name, and the
                // item starts displayable but hidden and editable (canDisplay 1, display 0,
                // isReadonly 0).
                string sql = @"
if not exists (select 1 from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [code] = @code and [groupName] = N'GroupHeader')
begin
	insert into [scm_ViewModelDisplayItem]
		([idViewModelDisplaySolution], [code], [name], [title], [position]
		, [canDisplay], [display], [isReadonly], [groupCode], [groupName]
		, [groupTitle], [groupPosition], [listCanDisplay], [listDisplay], [listIsReadOnly]
		, [expressionName], [orignalTitle])
	values ((select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode), @code, @code, @title
        , (select MAX(isnull(position, 0)) + 1 from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [groupPosition] = 1)
		, 1, 0, 0, N'Header', N'GroupHeader'
		, N'表头', 1, 0, 0, 0
		, N'', @orignalTitle)
end";
                // Parameters accumulate on the session and must be added before executeNonQuery.
                // The insert batch needs all four, while the delete batch below needs only two.
                db.addParamenter(new SqlParameter("@voucherTypeCode", voucherTypeCode));
                db.addParamenter(new SqlParameter("@code", item.FieldName));
                db.addParamenter(new SqlParameter("@title", item.Title));
                db.addParamenter(new SqlParameter("@orignalTitle", item.OriginalTitle));
                db.executeNonQuery(sql);
            }
            else
            {
                string sql = @"
if exists (select 1 from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [code] = @code and [groupName] = N'GroupHeader')
begin
	delete from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [code] = @code and [groupName] = N'GroupHeader'
end";
                db.addParamenter(new SqlParameter("@voucherTypeCode", voucherTypeCode));
                db.addParamenter(new SqlParameter("@code", item.FieldName));
                db.executeNonQuery(sql);
            }
            // The session is closed on both paths once the single statement has run.
            db.close();
        }

        /// <summary>
        /// This follows the header flow but is scoped to groupName GroupDetail, groupCode Detail
        /// and groupPosition 2, so header and detail rows with the same field code are kept
        /// separately.
        /// </summary>
        public void OperateDetailUserDefine(UserDefineItemInfo item, string voucherTypeCode)
        {
            DBSession db = DBSessionFactory.getDBSession();
            if (item.beUsed)
            {
                // Here the position counts only rows with groupPosition 2, so detail numbering is
                // separate from header numbering.
                string sql = @"
if not exists (select 1 from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [code] = @code and [groupName] = N'GroupDetail')
begin
	insert into [scm_ViewModelDisplayItem]
		([idViewModelDisplaySolution], [code], [name], [title], [position]
		, [canDisplay], [display], [isReadonly], [groupCode], [groupName]
		, [groupTitle], [groupPosition], [listCanDisplay], [listDisplay], [listIsReadOnly]
		, [expressionName], [orignalTitle])
	values ((select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode), @code, @code, @title
        , (select MAX(isnull(position, 0)) + 1 from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [groupPosition] = 2)
		, 1, 0, 0, N'Detail', N'GroupDetail'
		, N'表体', 2, 0, 0, 0
		, N'', @orignalTitle)
end";
                db.addParamenter(new SqlParameter("@voucherTypeCode", voucherTypeCode));
                db.addParamenter(new SqlParameter("@code", item.FieldName));
                db.addParamenter(new SqlParameter("@title", item.Title));
                db.addParamenter(new SqlParameter("@orignalTitle", item.OriginalTitle));
                db.executeNonQuery(sql);
            }
            else
            {
                string sql = @"
if exists (select 1 from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [code] = @code and [groupName] = N'GroupDetail')
begin
	delete from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution] = (select top 1 [id] from [scm_ViewModelDisplaySolution] where [code] = @voucherTypeCode) and [code] = @code and [groupName] = N'GroupDetail'
end";
                db.addParamenter(new SqlParameter("@voucherTypeCode", voucherTypeCode));
                db.addParamenter(new SqlParameter("@code", item.FieldName));
                db.executeNonQuery(sql);
            }
            db.close();
        }
    }
}
