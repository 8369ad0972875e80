-- An account's database (data source UFTData_<account>): the tables and columns that the
-- project's own SQL names. ./run.sh start makes App_Data/UFTData_demo.sqlite from this file; the
-- tests make theirs from it too. A column "id integer primary key" numbers the rows the code
-- inserts without an id.

-- Mini program (086-089): display solutions of the voucher types with their items and execution blocks.
create table scm_ViewModelDisplaySolution (id integer primary key, code text, title text, searchName text, searchPlanId int,
    expressionName text, isSystem int, hasExecuteState int);
create table scm_ViewModelDisplayItem (id integer primary key, idViewModelDisplaySolution int, code text, name text, title text,
    position int, canDisplay int, display int, isReadonly int, groupCode text, groupName text, groupTitle text, groupPosition int,
    listCanDisplay int, listDisplay int, listIsReadOnly int, expressionName text, orignalTitle text, maxLength int, precision int);
-- The mini program's own template (GetMetaData reads it); its items are the account's to add.
insert into scm_ViewModelDisplaySolution (code) values ('miniprogramTemplate');
create table scm_ViewModelExecutedInfo (id integer primary key, idViewModelDisplaySolution int, code text, name text, title text,
    canDisplay int, display int, position int, expressionName text);
create table scm_ViewModelExecutedHeaderInfo (id integer primary key, idExecutedInfo int, code text, name text, title text, position int, style text);
create table scm_ViewModelExecutedDetailInfo (id integer primary key, idExecutedInfo int, code text, name text, title text, position int);
-- Mini program: the modules, their vouchers and the vouchers' tabs it shows; the status search conditions.
create table scm_ViewModelSetModule (id integer primary key, code text, title text, origTitle text, isSystem int, display int,
    position int, descrip text, outTitle text);
create table scm_ViewModelSetVoucher (id integer primary key, code text, title text, origTitle text, isSystem int, display int,
    idModule int, position int);
create table scm_ViewModelSetVoucherTab (id integer primary key, code text, title text, origTitle text, isSystem int, canDisplay int,
    idViewModelSetVoucher int, position int);
create table scm_ViewModelStatusRequest (id integer primary key, voucherTypeCode text, enumName text, title text, position int);
-- Mini program: the partners' contacts invited to it.
create table scm_MiniProgramInvite (id integer primary key, idPartner int, partnerCode text, partnerName text, contact text,
    phone text, status int, memo text, isDelete int default 0);

-- Partners' contacts, persons, users and enumeration items.
create table AA_PartnerAddress (id integer primary key, idPartner int, mobilePhone text, TelephoneNo text);
create table AA_Person (ID integer primary key);
create table Eap_User (ID integer primary key, isAdmin int, isStoped int, IdPerson int);
create table eap_EnumItem (ID integer primary key, Code text);

-- Vouchers the mini program writes the customer's memo and the signing into (086).
create table SA_SaleOrder (ID integer primary key, code text, customermemo text, LogisticsStatus int);
create table SA_SaleQuotation (ID integer primary key, code text, customermemo text);
create table SA_SaleDelivery (ID integer primary key, code text, customermemo text, LogisticsStatus int);
create table ST_RDRecord (ID integer primary key, code text, memo text, LogisticsStatus int);
-- Price inquiries (086's QueryPriceBP): the vendors asked, their quotations and the winning bids.
create table XT_QueryPrice_Vendor (id integer primary key, code text, idQueryPriceDTO int, idpartner int, isNoModify int, Contact text,
    TelephoneNo text, HasQuotation int, HasBidWinningOrder int, HasBidWinningResult int, IsWinBid int, QuotePriceVoucherCode text);
create table XT_Quotation (id integer primary key, idpartner int, idsourcevouchertype int, sourceVoucherId int, EstimatedDeliveryDate datetime);
create table XT_Quotation_b (id integer primary key, idQuotationDTO int, origDiscountPrice numeric, quantity numeric, taxRate numeric,
    origTaxPrice numeric, origDiscountAmount numeric, origTax numeric, origTaxAmount numeric, DetailMemo text);
create table XT_Quotation_SourceRelation (id integer primary key, idQuotationDetailDTO int, idsourcevouchertype int, sourceVoucherId int,
    sourceVoucherDetailId int);
create table XT_BidWinningOrder (id integer primary key, voucherState int);
create table XT_BidWinningOrder_b (id integer primary key, idBidWinningOrderDTO int, idpartner int, origDiscountPrice numeric, quantity numeric,
    taxRate numeric, origTaxPrice numeric, origDiscountAmount numeric, origTax numeric, origTaxAmount numeric);
create table XT_BidWinningOrder_SourceRelation (id integer primary key, idBidWinningOrderDetailDTO int, idsourcevouchertype int,
    sourceVoucherId int, sourceVoucherDetailId int);

-- Voucher trace graph (090).
create table SCM_TraceGraphicalConfig (id integer primary key, idbusinessType text, voucherTypeCode text, voucherTypeImagePath text,
    upType int, downType int, upAssemblyPath text, downAssemblyPath text, upDatasourceSql text, downDatasourceSql text);

-- Document translation (095): schemes, their rules, policy conditions and write-backs.
create table TOP_ProcessInfo (ID integer primary key autoincrement, Code text, Name text, SourceVoucher text, TargetVoucher text, ProcessType int,
    ExcessControlOptName text, DefRelation text);
create table TOP_TranslateRule (ID integer primary key, Code text, Name text, IdprocessInfo int, TranslateRuleType int, Source text,
    SourceField text, SourceFieldTitle text, Target text, TargetField text, TargetFieldTitle text, TargetFieldType text,
    Expression text, ExpressionDesc text);
create table TOP_PolicyCondition (ID integer primary key, Code text, Name text, ProcessCode text, FieldName text, FieldValue text,
    FieldType text, FieldSourceType text);
create table TOP_TransformWriteBack (ID integer primary key, Code text, Name text, SourceField text, SourceFieldType text,
    SourcePart int, TargetField text, WriteBackType text, Expression text);

-- Cloud (092/093): the account's cloud organisation options and the users bound to cloud users.
create table eap_accinformation (InfoId integer primary key, name text, value text);
create table Eap_CloudUserApp (Id integer primary key, UserID text, EncryToken text, BindState int, AppID int, Updated datetime,
    AppUserID text, UserType int, AppUserName text);

-- Portal (108's DAC, connection string "Account"): opened-page history, base settings, organisation
-- types, cloud bill menus.
create table EAP_PortalHistory (UserId text, Url text, Text text, Code text, OpenTime datetime);
create table EAP_PortalBaseSet (Code text, Value text);
create table EAP_OrgTypeRelation (ProType text, TypeCode text, TypeName text);
create table TUFO_CloudBillMenu (Code text, Name text, Url text);
