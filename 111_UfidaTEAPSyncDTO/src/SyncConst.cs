/*
 * Gathers the constants shared by synchronisation code: string codes for the sync modes, default
 * relative paths for the database folder and settings file, "1"/"0" text for boolean flags,
 * comma-separated column lists for the retail header, lines, payments and stored-value rows, a
 * marker string for splitting SQL, a service status number and one shared lock object. Every
 * member is static, so callers read the values straight off the class without creating an
 * instance.
 */
using System;

namespace Ufida.T.EAP.Sync.DTO
{
    /// <summary>
    /// The class is not marked static, so instances can be created, but every member is static and
    /// an instance carries no state.
    /// </summary>
    public class SyncConst
    {
        /// <summary>
        /// Declared const rather than static readonly, so its value is compiled into each calling
        /// assembly. It begins with "--", which SQL reads as a line comment, so the marker can sit
        /// between statements in one script without changing what the script runs.
        /// </summary>
        public const string OperatorSqlSpliter = "--86F741F8-4AF9-4126-ADA7-B4DF190111D6";
        /// <summary>
        /// 正常期间同步
        /// </summary>
        public static readonly string SYNCTYPE_PERIOD = "0";

        /// <summary>
        /// 首次同步
        /// </summary>
        public static readonly string SYNCTYPE_OPEN = "1";

        /// <summary>
        /// 建账数据下载方式2。
        /// 相当于首次同步下发后再下发初始化数据
        /// </summary>
        public static readonly string SYNCTYPE_INIT = "2";

        /// <summary>
        /// 建账数据下载方式1
        /// 相当于首次同步下发
        /// </summary>
        public static readonly string SYNCTYPE_OPENONLY = "3";



        /// <summary>
        /// The sync mode codes are strings, so callers have to compare them as text; "4" is the
        /// only code here without a description.
        /// </summary>
        public static readonly string SYNCTYPE_STOCK = "4";



        /// <summary>
        /// 页面模版方式下发
        /// </summary>
        public static readonly string SYNCTYPE_TEMPLATE = "99";

        /// <summary>
        /// 默认的数据库相对目录
        /// </summary>
        public static readonly string DATAPATH = "DBServer\\Data\\";

        /// <summary>
        /// 默认的配置文件目录
        /// </summary>
        public static readonly string CONFIGPATH = "/config/SyncSetting.config";

        /// <summary>
        /// true
        /// </summary>
        public static readonly string TRUE = "1";

        /// <summary>
        /// false
        /// </summary>
        public static readonly string FALSE = "0";
        /// <summary>
        /// 默认的零售单主表公共字段，不需要自己另外配置
        /// </summary>
        public static readonly string FIELDS_RETAIL = "id, code, name, docno, docclass, accountingperiod, docid, accountingyear, voucherstate, memo, \r\n                voucherdate, madedate, maker, auditor, auditeddate, makerid, auditorid, reviser, iscarriedforwardout, \r\n                iscarriedforwardin, ismodifiedcode, createdtime, sequencenumber, customername, customeraddress, customerlinkman, \r\n                customerphone, customerrequest, shiftcode, shift, auditedtime, iscancel, issaleout, poscode, posname,  \r\n                totalretailamount, totaltaxamount, discountsandallowances, totaldiscountamount, wipechange, integral, \r\n                iscleared, idshiftvoucher, userid, usercode, username, updated, updatedBy, idstore, idbusitype, idperson, \r\n                idmember, idmarketingorgan, priuserdefnvc1, priuserdefdecm1, priuserdefnvc2, priuserdefdecm2, priuserdefnvc3,\r\n                priuserdefdecm3, priuserdefnvc4, priuserdefdecm4, priuserdefnvc5, priuserdefdecm5, priuserdefnvc6, priuserdefdecm6, \r\n                pubuserdefnvc1, pubuserdefdecm1, pubuserdefnvc2, pubuserdefdecm2, pubuserdefnvc3, pubuserdefdecm3, pubuserdefnvc4, \r\n                pubuserdefdecm4, pubuserdefnvc5, pubuserdefdecm5, pubuserdefnvc6, pubuserdefdecm6,SteadCashIntegral,receivingmaturity,\r\n                balancestorage,dailycode,iddailyvoucher,storagesettleamount ";
        /// <summary>
        /// 默认的零售单表体公共字段，不需要自己另外配置
        /// </summary>
        public static readonly string FIELDS_RETAIL_B = "id, code, name, createdtime, sequencenumber, promotiontype, promotionid, promotioncode, ispresent, inventorybarcode,\r\n                quantity, retailprice, memberprice, memberdiscountrate, discountrate, price, retailamount, amount, taxrate, \r\n                taxprice, tax, taxamount,detailDiscountAmount, memo, isdel, batch, expirydate, unitexchangerate, issaleout, \r\n                updated, updatedBy, idRetailDTO, idperson, idinventory, idunit, priuserdefnvc1, priuserdefdecm1, priuserdefnvc2,\r\n                priuserdefdecm2, priuserdefnvc3, priuserdefdecm3, priuserdefnvc4, priuserdefdecm4, pubuserdefnvc1,\r\n                pubuserdefdecm1, pubuserdefnvc2, pubuserdefdecm2, pubuserdefnvc3, pubuserdefdecm3, pubuserdefnvc4, \r\n                freeItem0, freeItem1, pubuserdefdecm4, freeItem2, freeItem3, freeItem4, freeItem5, freeItem6, freeItem7, \r\n                freeItem8, freeItem9,VirtualSettleAmount,CashSettleAmount,storagesettleamount,isuseintegralandcash,\r\n                isusestorage,ismemberstorageprojet,limitedsaleid,limitedsalesubid ";

        /// <summary>
        /// 零售结算方式
        /// </summary>
        public static readonly string FIELDS_RETAIL_PAYMENT = "id, code, name, createdtime, sequencenumber, memo, origamount, amount, givechange, exchangerate, updated, updatedBy, idRetailDTO, idsettlestyle, idbankaccount, idcurrency,OverchargesAmount,SteadCashIntegral ,givechangeforstorage,integralforstorage ";

        /// <summary>
        /// Unlike the other column lists, this one has no spaces after its commas; the line breaks
        /// and indentation embedded in the other lists, and the trailing space at the end of every
        /// list, are plain whitespace to SQL. The line, payment and storage lists each include
        /// idRetailDTO, a column the header list does not have.
        /// </summary>
        public static readonly string FIELDS_RETAIL_STORAGE = "id,code,name,createdtime,sequencenumber,storagepaymentamount,balancestorage,updated,updatedBy,idRetailDTO,idmember ";
        /// <summary>
        /// Typed int, unlike the string codes above, and not readonly, so any code can reassign it
        /// at run time.
        /// </summary>
        public static int SERVICESTATUS_NEEDDOWORK = 1;

        /// <summary>
        /// 线程锁对象，为了保持同步暂停，系统中所有的同步插入，只能使用这一个全局共享锁对象
        /// </summary>
        public static object LOCKOBJ_SYNC = new Object();

    }
}
