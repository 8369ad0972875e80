-- The system database (data source UFTSystem): the tables and columns that the project's own SQL
-- names, in plain SQL that SQLite (the site, the tests) and PostgreSQL (085's uftsystem) both run.
-- ./run.sh start makes App_Data/UFTSystem.sqlite from this file, ./run.sh service the PostgreSQL
-- database uftsystem; the tests make theirs from it too.

-- The accounts (EapAccountInterface; 092's upload records).
create table EAP_Account (ID text, DsName text, SubscriberID text, CloudOrganizationID text, OpenCloudAppState integer);
-- The account the site signs in to (data source UFTData_demo), bound to no cloud organisation.
insert into EAP_Account (ID, DsName, OpenCloudAppState) values ('demo', 'UFTData_demo', 0);

-- System options; 092 keeps the cloud upload record of each organisation as TOCLOUDRECORD_<orgId>.
create table EAP_SystemOption (name text, value text, Updated timestamp);

-- The cloud settings of the application server (093's BPs).
create table CloudGlobalSetting (ClassName text, Name text, Description text, Value text);
create table CloudUploadRecord (ID text, CreateDate timestamp, OrgIDs text, PartnerCode text);
create table CloudWebInstance (DataSource text, ServiceIp text, ServicePort integer, OrgId text);

-- Server addresses and keys of 005's admin helpers (AdminInc).
create table AQD_ServerInfo (CardNo text, VersionNo text, internal_URL text, external_URL text, Server_Number text);
create table AQD_KeysInfo (KeyID text, CardNo text, UserName text, EapAccount text, ServerURL text);

-- The subscriptions of the cloud cards (085's SaaSAuthenticationService, EapCard).
create table EAP_CloudAuthentication (cardno text, buyInfos text, productname text, users integer, accountCount integer,
    queryaccountcount integer, startdate timestamp, expirydate timestamp, licenseN text);
create table EAP_Enterprise_AppOrder (id serial primary key, orgid text, appid text, orderid text, message text);
create table Eap_Card (Id integer, Cardno text, CloudOrganizationID text);
