/*
 * Validates imported member-type detail rows and stages them in a session memory cache instead of
 * saving them, and adjusts the import template's grid metadata. CacheImportParams stores
 * per-voucher parameters. CheckDTOValid and BeforeAddToCache later read the "Type" entry from
 * those parameters to pick the inventory-class rules ("01") or the brand rules ("02"), so the
 * parameters must be cached before rows arrive. Each row goes through ConcreteImportData: unit
 * fill-in, inventory checks, exclusivity and duplicate checks against rows already staged, removal
 * of the fields the other mode uses, and finally an append to the staged list. Other code reads
 * that list through GetImportedDTOsFromCache and drops it with ClearCachedDTOs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.VCache;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DTO;

namespace Ufida.T.AA.DR.UIP.ImportExport
{
    using DTO = Ufida.T.EAP.Domains.DTO;

   public class MemberTypeDetailsImportBase : BaseIOData, IAlterTemplateInRunTime
    {  
        protected virtual string ExportFileName
        {
            get { return string.Empty; }
        }

        protected virtual string ExcelFirstRowTip
        {
            get { return string.Empty; }
        }
        public virtual T.EAP.SystemObject.MelverelGrid.TableInfo AlterTemplateMetaData(string name)
        {
            // CloneBase is called on the table info a subclass supplies by overriding
            // GetTableInfo, since the base version returns null; every column named
            // Inventory_Code, in any letter case, is then hidden.
            var tableInfo=GetTableInfo().CloneBase() as T.EAP.SystemObject.MelverelGrid.TableInfo;
            foreach (T.EAP.SystemObject.MelverelGrid.TableColumnInfo item in tableInfo.Columns)
            {
                if (item.Name.Equals("Inventory_Code",StringComparison.CurrentCultureIgnoreCase))
                {
                    item.Visible = false;
                }
            }
            // The Excel file name is set only when a subclass gives a non-empty ExportFileName,
            // but the title below takes the value even when it is empty.
            if (!string.IsNullOrEmpty(ExportFileName))
            {
                tableInfo.SetFieldValue("ExcelFileName", ExportFileName);
            }
            tableInfo.SetFieldValue("FirstRowTip", ExcelFirstRowTip);
            tableInfo.SetFieldValue("FirstRowHeightMultiples", 6);
            tableInfo.Title = ExportFileName;            
            return tableInfo;
        }

        protected virtual TableInfo GetTableInfo()
        {
            return null;
        }

        public VoucherInfo AlterTemplate(string voucherName)
        {
            throw new NotImplementedException("Not Use This Method");
        }

        /// <summary>
        /// Both prefixes are joined with the voucher name, so parameters and staged rows live in
        /// separate session caches per voucher; for voucher "X" they are "MemberTypeDetailsParam_X"
        /// and "MemberTypeDetails_X".
        /// </summary>
        private static string _cacheParamNamePre = "MemberTypeDetailsParam_";

        private static string _cacheDTONamePre = "MemberTypeDetails_";

        public static void CacheImportParams(string name, Dictionary<string, string> parm)
        {
            ICache cache = CacheManager.getMemoryCache(_cacheParamNamePre + name, CacheType.Session);
            foreach (var item in parm)
            {
                cache.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Copies the cached parameters into a new dictionary, turning each value into a string; an
        /// empty cache gives an empty dictionary.
        /// </summary>
        private Dictionary<string, string> GetImportParamsFromCache(string name)
        {
            var dic = new Dictionary<string, string>();
            ICache cache = CacheManager.getMemoryCache(_cacheParamNamePre + name, CacheType.Session);
            if (cache.Count > 0) {
                foreach (string item in cache.Keys)
                {
                    dic.Add(item, cache[item].ToString());
                }
            }
            return dic;
        }

        public override void ConcreteImportData(string voucherName, DTO dto)
        {
            // A null row is skipped without error and is not staged.
            if (dto == null)
                return;
            // Order matters: the unit is filled and the row validated before it is staged, so
            // duplicate checks compare only against rows staged earlier.
            FillInventoryDTOProperty(dto);
            CheckDTOValid(voucherName, dto);
            BeforeAddToCache(voucherName, dto);
            CacheImportedDTO(voucherName, dto);
        }

        private void FillInventoryDTOProperty(DTO dto)
        {
            var inventoryDTO = dto.GetFieldValue("Inventory") as InventoryDTO;
            if (inventoryDTO!=null)
            {
                // The sync runs on a one-element list, and "Inventory" is read again afterwards so
                // the unit name comes from the inventory object as it stands after the sync.
                ServiceFactory.getService<Ufida.T.AA.DR.Interface.ICommon>().SyncReferenceProperty(new List<DTO> {dto});
                inventoryDTO = dto.GetFieldValue("Inventory") as InventoryDTO;
                dto.SetFieldValue("InventoryUnit", inventoryDTO.Unit.Name);
            }
        }

        protected virtual void CheckDTOValid(string voucherName, DTO dto)
        {
            CheckInventoryDTO(dto);
            var dic = GetImportParamsFromCache(voucherName);
            // Any "Type" other than "01" or "02" leaves only the inventory checks above.
            if (dic["Type"] == "01")
            {
                CheckDTOValidByInventoryClassAndInventory(voucherName, dto);
            }
            else if (dic["Type"] == "02")
            {
                CheckDTOValidByBrandAndInventory(voucherName, dto);
            }
        }

        private void CheckDTOValidByInventoryClassAndInventory(string voucherName, DTO dto)
        {
            var inventoryDTO = dto.GetFieldValue("Inventory") as InventoryDTO;
            var inventoryClassDTO = dto.GetFieldValue("InventoryClass") as InventoryClassDTO;
            // Exactly one of inventory or inventory class is required: both missing gives error
            // 0001, both present gives 0002.
            if (inventoryDTO==null&&inventoryClassDTO==null) { 
                throw new BusinessException("AADR_MemberType_ImportError_0001");
            }
            if (inventoryDTO != null && inventoryClassDTO != null)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0002");
            }
            // The new row is compared with every row already staged for this voucher in the
            // session.
            ArrayList list = GetImportedDTOsFromCache(voucherName);
            if (list!=null&&list.Count>0)
            {
                foreach (DTO item in list)
                {
                    var pre_inventoryDTO = item.GetFieldValue("Inventory") as InventoryDTO;
                    var pre_inventoryClassDTO = item.GetFieldValue("InventoryClass") as InventoryClassDTO;
                    // IDs are compared as strings, ignoring case; if a staged row has inventory ID
                    // 5 and the new row also has 5, error 0003 is thrown.
                    if (inventoryDTO!=null&&pre_inventoryDTO != null && inventoryDTO.ID.ToString().Equals(pre_inventoryDTO.ID.ToString(),StringComparison.CurrentCultureIgnoreCase))
                    {
                        throw new BusinessException("AADR_MemberType_ImportError_0003");
                    }
                    if (inventoryClassDTO!=null&&pre_inventoryClassDTO != null && inventoryClassDTO.ID.ToString().Equals(pre_inventoryClassDTO.ID.ToString(),StringComparison.CurrentCultureIgnoreCase))
                    {
                        throw new BusinessException("AADR_MemberType_ImportError_0004");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the class rules, with the brand enum item in place of the inventory
        /// class: none gives 0008, both gives 0009, and a repeated brand Id gives 0010.
        /// </summary>
        private void CheckDTOValidByBrandAndInventory(string voucherName, DTO dto)
        {
            var inventoryDTO = dto.GetFieldValue("Inventory") as InventoryDTO;
            var brandDTO = dto.GetFieldValue("Brand") as EnumItem;
            if (inventoryDTO == null && brandDTO == null)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0008");
            }
            if (inventoryDTO != null && brandDTO != null)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0009");
            }
            ArrayList list = GetImportedDTOsFromCache(voucherName);
            if (list != null && list.Count > 0)
            {
                foreach (DTO item in list)
                {
                    var pre_inventoryDTO = item.GetFieldValue("Inventory") as InventoryDTO;
                    var pre_brandDTO = item.GetFieldValue("Brand") as EnumItem;
                    if (inventoryDTO != null && pre_inventoryDTO != null && inventoryDTO.ID.ToString().Equals(pre_inventoryDTO.ID.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        throw new BusinessException("AADR_MemberType_ImportError_0003");
                    }
                    if (brandDTO != null && pre_brandDTO != null && pre_brandDTO.Id.ToString().Equals(brandDTO.Id.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {

                        throw new BusinessException("AADR_MemberType_ImportError_0010");
                    }
                }
            }
        }

        /// <summary>
        /// Rows with no inventory, that is class-only or brand-only rows, pass. Otherwise the
        /// checks run in order: row permission for the current user (0014), sale flag (0011), then
        /// disabled (0012), and the first failure is thrown.
        /// </summary>
        private void CheckInventoryDTO(DTO dto)
        {
            var inventoryDTO = dto.GetFieldValue("Inventory") as InventoryDTO;
            if (inventoryDTO == null)
            {
                return;
            }
            // The service is fetched without a type argument and cast to IUserService here and to
            // IHoldRowAuthService below.
            var service = ServiceFactory.getService();
            var loginUserCardDTO = (service as IUserService).GetCurrentUser();
            if (!(ServiceFactory.getService() as IHoldRowAuthService).IsHasRowObjectAuth((loginUserCardDTO.ID).ToString(), "InventoryDTO", inventoryDTO.ID.ToString()))
            {
                throw new BusinessException("AADR_MemberType_ImportError_0014");
            }
            if (!inventoryDTO.IsSale)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0011");
            }
            if (inventoryDTO.Disabled)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0012");
            }
        }

        /// <summary>
        /// Clears the field that belongs to the other mode: "01" drops Brand, and "02" drops
        /// InventoryClass together with IdinventoryClass.
        /// </summary>
        protected virtual void BeforeAddToCache(string voucherName, DTO dto)
        {
            var dic = GetImportParamsFromCache(voucherName);
            if (dic["Type"] == "01")
            {
                if (dto.GetFieldValue("Brand") is EnumItem)
                {
                    dto.SetFieldValue("Brand", null);
                }
            }
            else if (dic["Type"] == "02")
            {
                if (dto.GetFieldValue("InventoryClass") is InventoryClassDTO)
                {
                    dto.SetFieldValue("InventoryClass", null);
                    dto.SetFieldValue("IdinventoryClass", null);
                }
            }
        }

        /// <summary>
        /// The staged rows sit as a single ArrayList under key "0"; the as-cast yields null when
        /// the stored value is not an ArrayList, and callers test for null.
        /// </summary>
        public static ArrayList GetImportedDTOsFromCache(string voucherName)
        {
            ICache cache = CacheManager.getMemoryCache(_cacheDTONamePre + voucherName, CacheType.Session);
            return cache["0"] as ArrayList;
        }

        /// <summary>
        /// Removes the whole staged-row cache for the voucher; the parameter cache is left as it
        /// is.
        /// </summary>
        public static void ClearCachedDTOs(string voucherName)
        {
            CacheManager.RemoveCache(_cacheDTONamePre + voucherName);
        }

        /// <summary>
        /// Appends to the existing staged list, or to a new one on the first row, then stores the
        /// list again under key "0".
        /// </summary>
        private void CacheImportedDTO(string voucherName, DTO dto)
        {
            var list = GetImportedDTOsFromCache(voucherName);
            if (list==null)
            {
                list = new ArrayList();
            }
            list.Add(dto);
            CacheImportedDTOs(voucherName, list);
        }

        private void CacheImportedDTOs(string voucherName, ArrayList list) {
            ICache cache = CacheManager.getMemoryCache(_cacheDTONamePre + voucherName, CacheType.Session);
            cache.Add("0", list);
        }

    }
}
