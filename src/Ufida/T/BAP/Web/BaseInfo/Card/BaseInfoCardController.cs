using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.BAP.Web.BaseInfo.Card
{
    /// <summary>
    /// The controller of a base-information card (one archive record, e.g. a member or a store)
    /// kept by the service TService. The page's Load action shows the record of the posted ID, or
    /// a new one; Save creates a new record or updates a changed one and shows it again; the
    /// first, previous, next and last moves page through the records of SearchSql.
    /// </summary>
    public abstract class BaseInfoCardController<TService, TDTO> : ControllerBase
        where TService : class, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DTO
    {
        private VoucherInfo voucherInfo;

        protected BaseInfoCardController()
        {
            SearchSql = " 1=1 ";
            State = CommonVoucherState.Edit;
            CardState = CommonVoucherState.Edit;
        }

        protected TService CurrentService
        {
            get { return ServiceFactory.getService<TService>(); }
        }

        /// <summary>
        /// The record the card shows.
        /// </summary>
        protected TDTO CurrentDTO { get; private set; }

        /// <summary>
        /// The card's voucher: the DTO's name without "DTO" (MemberDTO: Member).
        /// </summary>
        protected virtual string VoucherName
        {
            get
            {
                string name = typeof(TDTO).Name;
                return name.EndsWith("DTO") ? name.Substring(0, name.Length - 3) : name;
            }
        }

        /// <summary>
        /// The card's template (its controls, tables and tabs): the voucher service's, unless
        /// another is set.
        /// </summary>
        protected VoucherInfo VoucherInfo
        {
            get { return voucherInfo ?? (voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(VoucherName)); }
            set { voucherInfo = value; }
        }

        /// <summary>
        /// The condition (and order) of the records the card pages through.
        /// </summary>
        protected string SearchSql { get; set; }

        /// <summary>
        /// What a new record is made from (GetInstance's argument), e.g. the class node chosen
        /// beside the list.
        /// </summary>
        protected object InitArgument { get; set; }

        /// <summary>
        /// The state the page is in after the action.
        /// </summary>
        protected CommonVoucherState State { get; set; }

        /// <summary>
        /// The state the card's record is shown in: View leaves it read-only.
        /// </summary>
        protected CommonVoucherState CardState { get; set; }

        public virtual void SetDTO(TDTO dto)
        {
            CurrentDTO = dto;
        }

        /// <summary>
        /// A new record with its initial values.
        /// </summary>
        public virtual TDTO GetInstance(object args)
        {
            return CurrentService.GetInstance(args);
        }

        public virtual TDTO FindById(object id)
        {
            return CurrentService.FindById(id);
        }

        public virtual void Update(TDTO dto)
        {
            CurrentService.Update(dto);
        }

        public virtual TDTO FindFirst(TDTO dto)
        {
            return Move(dto, ids => 0);
        }

        public virtual TDTO FindPrev(TDTO dto)
        {
            return Move(dto, ids => ids.IndexOf(ToKey(dto.ID)) - 1);
        }

        public virtual TDTO FindNext(TDTO dto)
        {
            return Move(dto, ids => ids.IndexOf(ToKey(dto.ID)) + 1);
        }

        public virtual TDTO FindLast(TDTO dto)
        {
            return Move(dto, ids => ids.Count - 1);
        }

        /// <summary>
        /// The record at the place the move picks among the IDs of SearchSql, in its order; the
        /// record itself again when the place is outside the list.
        /// </summary>
        private TDTO Move(TDTO dto, System.Func<List<string>, int> place)
        {
            List<string> ids = new List<string>();
            UFTable table = CurrentService.FindTable("ID", SearchSql);
            if (table != null && table.DataTable != null)
            {
                foreach (System.Data.DataRow row in table.DataTable.Rows)
                {
                    ids.Add(ToKey(row[0]));
                }
            }
            int index = place(ids);
            return FindById(index >= 0 && index < ids.Count ? ids[index] : dto.ID);
        }

        private static string ToKey(object id)
        {
            return System.Convert.ToString(id);
        }

        protected virtual void InitTemplateInfo()
        {
        }

        protected virtual void InitVoucher()
        {
        }

        protected virtual void InitStaticVoucherTemplate()
        {
        }

        /// <summary>
        /// Adds the conditions of the card's reference controls.
        /// </summary>
        protected virtual void LoadRef()
        {
        }

        protected virtual void RegisterEvent()
        {
        }

        protected virtual void SetToolbarState()
        {
        }

        protected virtual void SetVoucherState()
        {
        }

        protected virtual void SetVoucherControlState()
        {
        }

        /// <summary>
        /// Sets the state of the header control of the ID; a control the card has not is passed
        /// over.
        /// </summary>
        protected void SetControlState(string controlID, ControlState state)
        {
            LabelControlInfo control = VoucherInfo == null ? null : VoucherInfo.FindLabelControl(controlID);
            if (control == null)
            {
                return;
            }
            if (state == ControlState.Enable || state == ControlState.Disable)
            {
                control.SetFieldValue("Enable", state == ControlState.Enable);
            }
            else
            {
                control.SetFieldValue("ReadOnly", state == ControlState.ReadOnly);
            }
        }

        /// <summary>
        /// The posted record ("dto") is read as the card's DTO.
        /// </summary>
        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            object dto;
            if (data.TryGetValue("dto", out dto) && dto is JToken)
            {
                data["dto"] = ((JToken)dto).ToObject<TDTO>();
            }
            InitTemplateInfo();
        }

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            TDTO dto = ctx.RequestData.ContainsKey("dto") ? ctx.RequestData["dto"] as TDTO : null;
            switch (Action)
            {
                case "Load":
                    object id;
                    SetDTO(ctx.RequestData.TryGetValue("ID", out id) ? FindById(id) : GetInstance(InitArgument));
                    break;
                case "Save":
                    if (dto.Status == DTOStatus.New)
                    {
                        CurrentService.Create(dto);
                    }
                    else
                    {
                        Update(dto);
                    }
                    SetDTO(FindById(dto.ID));
                    State = CommonVoucherState.Browse;
                    break;
                case "FirstPage":
                    SetDTO(FindFirst(dto));
                    break;
                case "PrevPage":
                    SetDTO(FindPrev(dto));
                    break;
                case "NextPage":
                    SetDTO(FindNext(dto));
                    break;
                case "LastPage":
                    SetDTO(FindLast(dto));
                    break;
            }
        }

        /// <summary>
        /// Answers with the record the card shows after the action, unless the action answered
        /// with data of its own.
        /// </summary>
        public override ResponseData ExecuteAjaxActionInternal(string action, Dictionary<string, object> data)
        {
            ResponseData response = base.ExecuteAjaxActionInternal(action, data);
            if (response.Data == null)
            {
                response.Data = CurrentDTO;
            }
            return response;
        }
    }
}
