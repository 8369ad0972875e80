/*
 * Reads server and key settings from the AQD_ServerInfo and AQD_KeysInfo tables through a Conn
 * helper, and hands server settings to a service object for saving. Each query method takes a
 * connection from conn, builds a SELECT, fills a DataSet, takes the first column of the first row
 * or a default, and then closes the connection. In Cloud deployment the queries are limited to the
 * current user's CardNo from TPContext. Otherwise server rows are matched by product version
 * number and key rows by KeyID alone. getServerSign falls back to a time-based sign, and
 * getKeySign and saveServerInfo both build on it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.SM.Login.Interface;

public class AdminInc :System.Web.UI.Page 
{
    /// <summary>
    /// Created once per page instance; every query method takes its connection from it and returns
    /// it through closeSQLConn.
    /// </summary>
    private Conn conn;
    public AdminInc()
    {
        conn = new Conn();
    }

    /// <summary>
    /// Doubles each single quote so the value sits inside a quoted SQL literal, e.g. O'Neil becomes
    /// O''Neil; null stays null and concatenates as an empty string.
    /// </summary>
    private static string SqlValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Lowercases urlType, turns a null result into empty, then strips everything except ASCII
    /// letters, digits and underscore; e.g. "Ex-Ternal" gives "external", so the column read is
    /// external_URL.
    /// </summary>
    private static string UrlColumn(string urlType)
    {
        return System.Text.RegularExpressions.Regex.Replace(Microsoft.VisualBasic.Strings.LCase(urlType) ?? "", "[^a-zA-Z0-9_]", "");
    }

    #region 获得真实URL地址
    /// <summary>
    /// Returns the &lt;urlType&gt;_URL column of the first matching server row, or "" when no row
    /// matches; an empty urlType asks for a column named just _URL.
    /// </summary>
    public string getServerURL(string urlType) {
        System.Data.IDbConnection conn1 = conn.getDbConnection();
        string productVersion = this.conn.GetProductVersionNo();
        System.Data.Common.DbDataAdapter da;
        string sql = "";
        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            // The cast throws if the current context user is not a UserInfo, so Cloud calls need a
            // logged-in user.
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
            sql = "SELECT " + UrlColumn(urlType) + "_URL FROM AQD_ServerInfo where CardNo='" + SqlValue(uid_z) + "'";
        }
        else
        {
            sql = "SELECT " + UrlColumn(urlType) + "_URL FROM AQD_ServerInfo where VersionNo = '" + SqlValue(productVersion) + "'";
        }
       
        da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);
        
        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_ServerInfo");
        DataTable dt = ds.Tables["AQD_ServerInfo"];

        string strurl = "";
        if (dt.Rows.Count > 0)
        {
            // Only the first row is read; a DBNull value converts to "".
            strurl = dt.Rows[0][0].ToString();
        }
        // Not inside a finally block, so an exception from Fill propagates before this close runs.
        this.conn.closeSQLConn(ref conn1);

		return strurl;
    }
    #endregion
    #region 生成签名
    public string createServerSign()
    {
        // Six fixed digits followed by local time in yyyyMMddhhmmss, 20 characters in all; hh is
        // the 12-hour clock, so 2:05:09 AM and 2:05:09 PM both give time digits 020509.
        string returnStr = "658168" + DateTime.Now.ToString("yyyyMMddhhmmss");

        return returnStr;
    }
    #endregion

    #region 获得签名
    /// <summary>
    /// Returns the stored Server_Number for this deployment, or a freshly generated sign when there
    /// is no row or the value is empty.
    /// </summary>
    public string getServerSign()
    {
        System.Data.IDbConnection conn1 = conn.getDbConnection();

        string signstr = "";
        string productVersion = this.conn.GetProductVersionNo();
        string sql = "";
        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
            sql = "SELECT Server_Number FROM AQD_ServerInfo where  CardNo='" + SqlValue(uid_z) + "'";
        }
        else
        {
            sql = "SELECT Server_Number FROM AQD_ServerInfo where VersionNo = '" + SqlValue(productVersion) + "'";
        }
        System.Data.Common.DbDataAdapter da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);

        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_ServerInfo");
        DataTable dt = ds.Tables["AQD_ServerInfo"];

        
        if (dt.Rows.Count > 0)
        {
            signstr = dt.Rows[0][0].ToString(); 
        }
        // The generated sign is not written back here, so repeated calls with no stored value can
        // return different signs.
        if (signstr=="")
        {
            signstr = createServerSign();
        }

        this.conn.closeSQLConn(ref conn1);

		return signstr;
    }
    #endregion

    #region 判断服务器是否设置了配置 
    /// <summary>
    /// Always filters by the current user's CardNo, whatever the deployment type, and returns true
    /// when any row exists, even one whose Server_Number is empty.
    /// </summary>
    public bool getServerIsSetting()
    {
        System.Data.IDbConnection conn1 = conn.getDbConnection();

        bool isSetting = false;
        string productVersion = this.conn.GetProductVersionNo();
        UserInfo userInfoz = (UserInfo)TPContext.Current.User;
        string uid_z = userInfoz.CardNo;

        System.Data.Common.DbDataAdapter da = conn.getDataAdapter("SELECT Server_Number FROM AQD_ServerInfo where CardNo='" + SqlValue(uid_z) + "'", (System.Data.Common.DbConnection)conn1);

        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_ServerInfo");
        DataTable dt = ds.Tables["AQD_ServerInfo"];

        if (dt.Rows.Count > 0)
        {
            isSetting = true;
        }

        this.conn.closeSQLConn(ref conn1);

		return isSetting;
    }
    #endregion

    #region 返回授权用户名
    /// <summary>
    /// Returns UserName of the first key row matching KeyID, or "" when none matches; in Cloud the
    /// row must also belong to the caller's CardNo.
    /// </summary>
    public string getUserName(string KeyID)
    {
        string userid_xun ="";

        System.Data.IDbConnection conn1 = conn.getDbConnection();
        System.Data.Common.DbDataAdapter da;
        string sql = "";

        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
            sql = "SELECT UserName FROM AQD_KeysInfo Where KeyID='" + SqlValue(KeyID) + "' AND CardNo='" + SqlValue(uid_z) + "'";
        }
        else
        {
            sql = "SELECT UserName FROM AQD_KeysInfo Where KeyID='" + SqlValue(KeyID) + "'";
        }
        da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);
        

        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_KeysInfo");
        DataTable dt = ds.Tables["AQD_KeysInfo"];

        if (dt.Rows.Count > 0)
        {
            userid_xun = dt.Rows[0][0].ToString();
        }

        this.conn.closeSQLConn(ref conn1);

        return userid_xun;
    }
    #endregion

    #region 判断KeyID是否存在
    /// <summary>
    /// Same query as getUserName, reduced to whether any row matched.
    /// </summary>
    public bool isExisKeyID(string keyID)
    {
        System.Data.IDbConnection conn1 = conn.getDbConnection();

        bool isExistKeyID = false;

        System.Data.Common.DbDataAdapter da;
        string sql = "";
        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
             sql = "SELECT UserName FROM AQD_KeysInfo Where KeyID='" + SqlValue(keyID) + "' AND CardNo='" + SqlValue(uid_z) + "'";
        }
        else
        {
             sql = "SELECT UserName FROM AQD_KeysInfo Where KeyID='" + SqlValue(keyID) + "'";
        }

         da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);
        

        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_KeysInfo");
        DataTable dt = ds.Tables["AQD_KeysInfo"];

        if (dt.Rows.Count > 0)
        {
            isExistKeyID = true;
        }
        else
        {
            isExistKeyID = false;
        }

        this.conn.closeSQLConn(ref conn1);

        return isExistKeyID;
    }

    #endregion

    #region 保存服务器设置
    /// <summary>
    /// Saves with the current sign, which getServerSign may have just generated, the same url as
    /// both internal and external address, operation "create", the current product version and
    /// NoKey "False".
    /// </summary>
    public void saveServerInfo(string url)
    {
        string tInternalURL, tExternalURL, operType,VersionNo,NoKey;
        string tServerID = getServerSign();

        tExternalURL = url;
        tInternalURL = url;
        operType = "create";
        VersionNo = this.conn.GetProductVersionNo();
        NoKey = "False";

        saveServerInfo(tServerID, tInternalURL, tExternalURL, operType, VersionNo, NoKey);
    }
    public void saveServerInfo(string tServerID, string tInternalURL, string tExternalURL,string operType,string VersionNo,string NoKey)
    {
        // The cast throws InvalidCastException if the factory returns an object that does not
        // implement IAQDService.
        IAQDService service =  (IAQDService) ServiceFactory.getService();
        service.saveServerInfo(tServerID, tInternalURL, tExternalURL, operType, VersionNo, NoKey);
    }
    #endregion
    
    #region 获得授权码
    /// <summary>
    /// Returns a six-digit random number followed by the server sign from getServerSign.
    /// </summary>
    public object getKeySign()
    {
        object functionReturnValue = null;
        byte[] randomBytes = new byte[4];
        using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
        {
            rng.GetBytes(randomBytes);
        }
        // The random uint modulo 900000 lies in 0..899999, and adding 100000 gives 100000..999999;
        // e.g. 1234567 % 900000 = 334567, plus 100000 = 434567. The int cast cannot overflow
        // because the remainder is below 900000.
        string msg = Convert.ToString((int)(BitConverter.ToUInt32(randomBytes, 0) % 900000u) + 100000);
        msg = msg + getServerSign();
        functionReturnValue = msg;

        return functionReturnValue;
    }
    #endregion
    #region 返回授权eap用户

    /// <summary>
    /// Returns EapAccount of the first key row matching KeyID, or "" when none matches.
    /// </summary>
    public string getEapAccount(string KeyID)
    {
        string userid_xun="";

        System.Data.IDbConnection conn1 = conn.getDbConnection();
        string sql = "";
        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
            sql = "SELECT EapAccount FROM AQD_KeysInfo Where KeyID='" + SqlValue(KeyID) + "' AND CardNo='" + SqlValue(uid_z) + "'";
        }
        else
        {
            sql = "SELECT EapAccount FROM AQD_KeysInfo Where KeyID='" + SqlValue(KeyID) + "'";
        }
        System.Data.Common.DbDataAdapter da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);
        
        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_KeysInfo");
        DataTable dt = ds.Tables["AQD_KeysInfo"];

        if (dt.Rows.Count > 0)
        {
            userid_xun = dt.Rows[0][0].ToString();
        }

        this.conn.closeSQLConn(ref conn1);

        return userid_xun;

    }
    #endregion

    #region 解析方括号中的账套编码
    /// <summary>
    /// Collects the numbers written in square brackets as a comma-separated list, e.g. "A[12]B[3]"
    /// splits into "A", "12]B", "3]" and yields "12,3". Text before the first '[' and pieces with
    /// no ']' are ignored. A null code makes Split throw.
    /// </summary>
    public string getEapAccountCode(string code)
    {
        string ret;
        bool ISAD = true;
        ret = "";
        string[] codes = code.Split('[');
        string k;
        foreach (string fcode in codes)
        {
            // InStr is 1-based, so 1 means ']' comes first, as in an empty "[]"; this replaces
            // everything collected so far with "000" and leaves ISAD unchanged, so "[][5]" yields
            // "0005".
            if (Microsoft.VisualBasic.Strings.InStr(fcode, "]", Microsoft.VisualBasic.CompareMethod.Binary) == 1)
            {
                ret = "000";
            }
            else if (Microsoft.VisualBasic.Strings.InStr(fcode, "]", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
            {
                if (ISAD == false)
                {
                    ret = ret + ",";
                }
                ISAD = false;
                // The bracket text must be numeric or the conversion throws; Int drops any
                // fraction, so "[1.7]" contributes 1.
                k = fcode.Substring(0, Microsoft.VisualBasic.Strings.InStr(fcode, "]", Microsoft.VisualBasic.CompareMethod.Binary) - 1);
                ret = ret + Microsoft.VisualBasic.Conversion.Int((object)k);
                // These checks test the whole accumulated string, so only a first code of zero
                // becomes "000"; "[0][1]" yields "000,1".
                if (ret == "0")
                {
                    ret = "000";
                }
                if (ret == "")
                {
                    ret = "000";
                }
            }
        }
        return ret;
    }
    #endregion

    #region 判断指定KeyID是否存在
    /// <summary>
    /// Returns the KeyID stored in the matching row, or "" when none matches, so callers can test
    /// for existence by comparing with empty.
    /// </summary>
    public string ckeyID(string KeyID)
    {
        System.Data.IDbConnection conn1 = conn.getDbConnection();

        string userid_xun=""; 
        string sql = "";
        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
             sql = "SELECT KeyID FROM AQD_KeysInfo Where KeyID ='" + SqlValue(KeyID) + "' AND CardNo='"+ SqlValue(uid_z) +"'";
        }
        else
        {
             sql = "SELECT KeyID FROM AQD_KeysInfo Where KeyID ='" + SqlValue(KeyID) + "'";
        }

        System.Data.Common.DbDataAdapter da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);
        

        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_KeysInfo");
        DataTable dt = ds.Tables["AQD_KeysInfo"];

        if (dt.Rows.Count > 0)
        {
            userid_xun = dt.Rows[0][0].ToString();
        }

        this.conn.closeSQLConn(ref conn1);

        return userid_xun;
    }

    #endregion

    #region 获取后缀地址
    /// <summary>
    /// Returns the ServerURL of the first key row matching KeyID, boxed as object; it is a string
    /// and "" when none matches.
    /// </summary>
    public object getEditURL(string KeyID)
    {
        object functionReturnValue = null;

        System.Data.IDbConnection conn1 = conn.getDbConnection();

        string userid_xun;
        userid_xun = "";
        string sql = "";
        if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
        {
            UserInfo userInfoz = (UserInfo)TPContext.Current.User;
            string uid_z = userInfoz.CardNo;
             sql = "SELECT ServerURL FROM AQD_KeysInfo Where KeyID='" + SqlValue(KeyID) + "' AND CardNo='" + SqlValue(uid_z) + "'";
        }
        else
        {
             sql = "SELECT ServerURL FROM AQD_KeysInfo Where KeyID='" + SqlValue(KeyID) + "'";
        }

        System.Data.Common.DbDataAdapter da = conn.getDataAdapter(sql, (System.Data.Common.DbConnection)conn1);
        

        DataSet ds = new DataSet();

        da.Fill(ds, "AQD_KeysInfo");
        DataTable dt = ds.Tables["AQD_KeysInfo"];
        if (dt.Rows.Count > 0)
        {
            userid_xun = dt.Rows[0][0].ToString();
        }

        this.conn.closeSQLConn(ref conn1);

        functionReturnValue = userid_xun;

        return functionReturnValue;
    }
    #endregion
}
