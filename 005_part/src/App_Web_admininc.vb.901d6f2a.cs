/*
 * Shared helpers for ASP.NET admin pages. They find the install root by cutting the page's
 * physical path just before its "website" folder, then read XML files there to build a database
 * connection string and product name and version strings. Install details come from the
 * local-machine registry, and GetInstalledPath needs a registry subkey named exactly as the
 * GetProductVersionNo result. The class also wraps INI file access through kernel32, Base64 with a
 * caller-chosen text encoding, and a connection factory for one fixed data-source name, and it
 * writes config-reading failures into the HTTP response instead of rethrowing them.
 */
#pragma warning disable 1591

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.UI;


/// <summary>
/// Derives from Page, so its methods use the current request's Server and Response. They only work
/// while a request is being served.
/// </summary>
public class Conn : System.Web.UI.Page {
    
    /// <summary>
    /// Uses the ANSI entry point with VB-style by-ref strings, so the native call writes straight
    /// into the managed buffer string that GetINI pre-sizes.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("kernel32", EntryPoint="GetPrivateProfileStringA", CharSet=System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling=true, SetLastError=true)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
    private static extern int GetPrivateProfileString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpApplicationName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpKeyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpDefault, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpReturnedString, int nSize, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpFileName);
    
    /// <summary>
    /// Native write counterpart used by WriteINI; a nonzero return means the write succeeded.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("kernel32", EntryPoint="WritePrivateProfileStringA", CharSet=System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling=true, SetLastError=true)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
    private static extern int WritePrivateProfileString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpApplicationName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpKeyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpString, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string lpFileName);
    
    public Conn() {
    }
    
    public string EncodeBase64(string code_type, string code) {
        byte[] bytes;
        string v1 = "";
        // GetEncoding sits outside the try, so an unknown encoding name goes to the caller instead
        // of using the fallback.
        bytes = System.Text.Encoding.GetEncoding(code_type).GetBytes(code);
        try {
            v1 = Convert.ToBase64String(bytes);
        }
        catch (Exception ex_2C) {
            ProjectData.SetProjectError(ex_2C);
            // If encoding fails, the input text is returned unchanged, so callers can't tell from
            // the result whether encoding took place.
            v1 = code;
            ProjectData.ClearProjectError();
        }
        return v1;
    }
    
    public string DecodeBase64(string code_type, string code) {
        byte[] bytes;
        string v1 = "";
        // Input that is not valid Base64 throws here, outside the try, and reaches the caller.
        // Only the byte-to-text step falls back to returning the input.
        bytes = Convert.FromBase64String(code);
        try {
            v1 = System.Text.Encoding.GetEncoding(code_type).GetString(bytes);
        }
        catch (Exception ex_2A) {
            ProjectData.SetProjectError(ex_2A);
            v1 = code;
            ProjectData.ClearProjectError();
        }
        return v1;
    }
    
    /// <summary>
    /// Builds a SQL-style connection string from the install's database config XML, with the stored
    /// password Base64-decoded as gb2312 text. It returns an empty string when the file holds no
    /// usable entry or reading fails.
    /// </summary>
    public string getDBConnString() {
        string result;
        string v2;
        System.Data.DataSet v6;
        string v7;
        string v8 = "";
        string v9 = "";
        string v10 = "";
        string v11 = "";
        string v12 = "";
        v6 = new System.Data.DataSet();
        v2 = "";
        object tbls;
        try {
            bool v13;
            v13 = false;
            try {
                // Lowercasing makes the "website" search match any casing of the folder name.
                v8 = Strings.LCase(this.Server.MapPath(""));
                // InStr is 1-based and Left keeps position minus 2 characters, which drops the
                // backslash too. For "c:\x\website\admin", "website" starts at 6, so Left keeps 4
                // characters, "c:\x". If "website" is absent, the length is negative, Strings.Left
                // throws, and the catch below reports it.
                v8 = Strings.Left(v8, checked((int)Strings.InStr(v8, "website", CompareMethod.Binary))-2);
                v13 = Operators.CompareString(v8, "", false)==0;
                if (!v13) {
                    v8 = (v8 + "\\Appserver\\config\\DataBaseConfig.xml");
                    v6.ReadXml(v8);
                    System.Collections.IEnumerator tbls0;
                    tbls0 = v6.Tables.GetEnumerator();
                    try {
                        // Every row of every table is scanned and each match overwrites the
                        // previous one, so the last row with the wanted data-source name wins.
                        while (tbls0.MoveNext()) {
                            System.Data.DataTable tbl;
                            tbl = ((System.Data.DataTable)(tbls0.Current));
                            System.Collections.IEnumerator rows;
                            rows = tbl.Rows.GetEnumerator();
                            try {
                                while (rows.MoveNext()) {
                                    System.Data.DataRow row;
                                    row = ((System.Data.DataRow)(rows.Current));
                                    if (Operators.ConditionalCompareObjectEqual(row["dsname"], "UFTSystem", false)) {
                                        v9 = Conversions.ToString(row["server"]);
                                        v12 = Conversions.ToString(row["instance"]);
                                        v10 = Conversions.ToString(row["password"]);
                                        v11 = Conversions.ToString(row["user"]);
                                    }
                                }
                            }
                            finally {
                                if ((rows is System.IDisposable)) {
                                    (rows as System.IDisposable).Dispose();
                                }
                            }
                        }
                    }
                    finally {
                        if ((tbls0 is System.IDisposable)) {
                            (tbls0 as System.IDisposable).Dispose();
                        }
                    }
                    // The server value is the only field that decides success. An empty instance,
                    // user or password still yields a string with empty parts.
                    v13 = Operators.CompareString(v9, "", false)!=0;
                    if (v13) {
                        v2 = ("Data Source=" + v9 + ";Initial Catalog=" + v12 + ";User ID=" + v11 + ";password=" + this.DecodeBase64("gb2312", v10));
                    }
                }
                // This check also covers the case where the root path came out empty and no file
                // was read.
                v13 = Operators.CompareString(v2, "", false)==0;
                if (v13) {
                    // Writes an error message and ends the response, so the page produces no
                    // further output.
                    this.Response.Write("读数据库配置文件错误！");
                    this.Response.End();
                }
            }
            catch (Exception ex_3B3) {
                ProjectData.SetProjectError(ex_3B3);
                Exception ex;
                ex = ex_3B3;
                // Exception details go into the page as list items, and the method then returns
                // whatever string it had built, which may be empty.
                this.Response.Write(("<li>message:" + ex.Message));
                this.Response.Write(("<li>source:" + ex.Source));
                this.Response.Write(("<li>stack trace:" + ex.StackTrace));
                ProjectData.ClearProjectError();
            }
        }
        finally {
            tbls = null;
        }
        v7 = v2;
        result = v7;
        return result;
    }
    
    /// <summary>
    /// Returns the name of the first version subkey under the product's registry key, taken as the
    /// setup version. It uses the same key lookup as GetInstalledPath.
    /// </summary>
    public string GetSetupVersionNum() {
        string result;
        Microsoft.Win32.RegistryKey v1;
        Microsoft.Win32.RegistryKey v2;
        Microsoft.Win32.RegistryKey v3;
        object ver;
        Microsoft.Win32.RegistryKey v4;
        string v5;
        string v6;
        v1 = Microsoft.Win32.Registry.LocalMachine;
        v2 = v1.OpenSubKey("SOFTWARE");
        // The first vendor and product pair is tried under HKLM\SOFTWARE. v5 records which product
        // key name the final lookup opens.
        v3 = v2.OpenSubKey("Lanmeria");
        v4 = v3.OpenSubKey("TPlus");
        v5 = "TPlus";
        bool v7;
        v7 = v4==null;
        if (v7) {
            Microsoft.Win32.RegistryKey v8;
            // Wow6432Node is where 64-bit Windows keeps registry entries written by 32-bit
            // programs, so the same vendor key is looked for there.
            v8 = v2.OpenSubKey("Wow6432Node");
            v7 = v8!=null;
            if (v7) {
                v3 = v8.OpenSubKey("Lanmeria");
            }
            else {
                // When there is no Wow6432Node key, a second vendor and product pair is tried, and
                // v5 switches to that product name.
                v3 = v2.OpenSubKey("Ufida");
                v4 = v3.OpenSubKey("YYTPRO");
                v5 = "YYTPRO";
                v7 = v4==null;
                if (v7) {
                    v8 = v2.OpenSubKey("Wow6432Node");
                }
                v7 = v8!=null;
                if (v7) {
                    v3 = v8.OpenSubKey("Ufida");
                }
            }
        }
        v2 = v3.OpenSubKey(v5);
        // GetSubKeyNames returns an array, and index 0 is read through late binding. The result
        // depends on the order the registry returns the names in.
        ver = v2.GetSubKeyNames();
        object[] Arguments;
        Arguments = new object[] {
            0};
        v5 = Conversions.ToString(NewLateBinding.LateIndexGet(ver, Arguments, null));
        v6 = v5;
        result = v6;
        return result;
    }
    
    /// <summary>
    /// Reads the AppServer InstalledPath value from the product key, under a subkey named by
    /// GetProductVersionNo. That build-info string must therefore match a registry subkey name
    /// exactly.
    /// </summary>
    public string GetInstalledPath() {
        string result;
        Microsoft.Win32.RegistryKey v1;
        Microsoft.Win32.RegistryKey v2;
        Microsoft.Win32.RegistryKey v3;
        Microsoft.Win32.RegistryKey v4;
        Microsoft.Win32.RegistryKey v5;
        string v6;
        string v7;
        v1 = Microsoft.Win32.Registry.LocalMachine;
        v2 = v1.OpenSubKey("SOFTWARE");
        v3 = v2.OpenSubKey("Lanmeria");
        v4 = v3.OpenSubKey("TPlus");
        v6 = "TPlus";
        bool v8;
        v8 = v4==null;
        if (v8) {
            Microsoft.Win32.RegistryKey v9;
            v9 = v2.OpenSubKey("Wow6432Node");
            v8 = v9!=null;
            if (v8) {
                v3 = v9.OpenSubKey("Lanmeria");
            }
            else {
                v3 = v2.OpenSubKey("Ufida");
                v4 = v3.OpenSubKey("YYTPRO");
                v6 = "YYTPRO";
                v8 = v4==null;
                if (v8) {
                    v9 = v2.OpenSubKey("Wow6432Node");
                }
                v8 = v9!=null;
                if (v8) {
                    v3 = v9.OpenSubKey("Ufida");
                }
            }
        }
        // GetProductVersionNo reads ProductBuildInfo.xml, so this registry lookup also depends on
        // that file. If the file fails to read, that method writes an error and ends the response.
        v5 = v3.OpenSubKey(v6).OpenSubKey(this.GetProductVersionNo());
        v2 = v5.OpenSubKey("AppServer");
        v6 = Conversions.ToString(v2.GetValue("InstalledPath"));
        v7 = v6;
        result = v7;
        return result;
    }
    
    /// <summary>
    /// Closes and disposes the connection, then clears the caller's variable through ref. A null
    /// argument does nothing.
    /// </summary>
    public void closeSQLConn(ref System.Data.IDbConnection conn) {
        bool v1;
        v1 = conn!=null;
        if (v1) {
            conn.Close();
            conn.Dispose();
            conn = null;
        }
    }
    
    /// <summary>
    /// Reads one INI value into a 256-character buffer. The native call writes a NUL-terminated
    /// string, and the text before the first NUL is returned.
    /// </summary>
    public string GetINI(string Section, string AppName, string lpDefault, string FileName) {
        string result;
        string buf;
        string v1;
        string v2;
        buf = "";
        // LSet pads the empty string with spaces to 256 characters, which gives the native call
        // room to write.
        buf = Strings.LSet(buf, 256);
        GetPrivateProfileString(ref Section, ref AppName, ref lpDefault, ref buf, Strings.Len(buf), ref FileName);
        // For a value "abc", the buffer holds "abc" and then a NUL at position 4, so Left keeps 4
        // - 1 = 3 characters.
        v1 = Strings.Left(buf, checked((int)(Strings.InStr(buf, "\0", CompareMethod.Binary)-1)));
        v2 = v1;
        result = v2;
        return result;
    }
    
    /// <summary>
    /// The lpDefault argument is the value written under the key, not a fallback value. The native
    /// int result is returned widened to long.
    /// </summary>
    public long WriteINI(string Section, string AppName, string lpDefault, string FileName) {
        long result;
        long v1;
        v1 = WritePrivateProfileString(ref Section, ref AppName, ref lpDefault, ref FileName);
        result = v1;
        return result;
    }
    
    /// <summary>
    /// Reads ProductBuildInfo.xml from the install root and returns a version string that also
    /// names the registry subkey GetInstalledPath opens.
    /// </summary>
    public string GetProductVersionNo() {
        string v1;
        string v2;
        string v4;
        string Name;
        string Edition;
        string ver;
        System.Data.DataSet v5;
        string v6;
        v4 = "";
        Name = "";
        Edition = "";
        ver = "";
        v5 = new System.Data.DataSet();
        v2 = "";
        object tbls;
        try {
            v4 = Strings.LCase(this.Server.MapPath(""));
            v4 = Strings.Left(v4, checked((int)Strings.InStr(v4, "website", CompareMethod.Binary))-2);
            bool v8;
            v8 = Operators.CompareString(v4, "", false)!=0;
            if (v8) {
                v4 = (v4 + "\\ProductBuildInfo.xml");
                v5.ReadXml(v4);
                System.Collections.IEnumerator tbls0;
                tbls0 = v5.Tables.GetEnumerator();
                try {
                    while (tbls0.MoveNext()) {
                        System.Data.DataTable tbl;
                        tbl = ((System.Data.DataTable)(tbls0.Current));
                        System.Collections.IEnumerator rows;
                        rows = tbl.Rows.GetEnumerator();
                        try {
                            while (rows.MoveNext()) {
                                System.Data.DataRow row;
                                row = ((System.Data.DataRow)(rows.Current));
                                // The last row read supplies Name, Edition and Version.
                                Name = Conversions.ToString(row["Name"]);
                                Edition = Conversions.ToString(row["Edition"]);
                                ver = Conversions.ToString(row["Version"]);
                            }
                        }
                        finally {
                            if ((rows is System.IDisposable)) {
                                (rows as System.IDisposable).Dispose();
                            }
                        }
                    }
                }
                finally {
                    if ((tbls0 is System.IDisposable)) {
                        (tbls0 as System.IDisposable).Dispose();
                    }
                }
                // The result is the version followed by the edition: Version "12.0" and Edition
                // "Std" give "12.0Std", or "12.0" alone in a Direct deployment. An empty Name leaves
                // the result empty.
                v8 = Operators.CompareString(Name, "", false)!=0;
                if (v8) {
                    // The deployment type comes from a server-side constants helper, so the result
                    // can differ between deployments that share the same build file.
                    v8 = Ufida.T.EAP.Aop.Server.ServerConstants.GetDeploymentType()==Ufida.T.EAP.DataStruct.Context.TPDeployment.DeploymentType.Direct;
                    if (v8) {
                        v2 = ver;
                    }
                    else {
                        v2 = (ver + Edition);
                    }
                }
            }
            v8 = Operators.CompareString(v2, "", false)==0;
            if (v8) {
                // An empty result means the file gave no Name or the root path was empty. An error
                // message is written and the response ends.
                this.Response.Write("读补丁构造文件错误！");
                this.Response.End();
            }
        }
        catch (Exception ex_1F2) {
            ProjectData.SetProjectError(ex_1F2);
            Exception ex;
            ex = ex_1F2;
            this.Response.Write(("<li>message:" + ex.Message));
            this.Response.Write(("<li>source:" + ex.Source));
            this.Response.Write(("<li>stack trace:" + ex.StackTrace));
            ProjectData.ClearProjectError();
        }
        finally {
            tbls = null;
        }
        string buf;
        buf = v2;
        string result;
        result = buf;
        v1 = buf;
        v6 = v1;
        result = v6;
        return result;
    }
    
    /// <summary>
    /// Same file and scan as GetProductVersionNo, but the result is the product name followed by
    /// the edition, with no version and no deployment-type check. For example, Name "X" and Edition
    /// "Std" give "XStd".
    /// </summary>
    public string GetProductVersion() {
        string v1;
        string v2;
        string v4;
        string Name;
        string Edition;
        string ver;
        System.Data.DataSet v5;
        string v6;
        v4 = "";
        Name = "";
        Edition = "";
        ver = "";
        v5 = new System.Data.DataSet();
        v2 = "";
        object tbls;
        try {
            v4 = Strings.LCase(this.Server.MapPath(""));
            v4 = Strings.Left(v4, checked((int)Strings.InStr(v4, "website", CompareMethod.Binary))-2);
            bool v8;
            v8 = Operators.CompareString(v4, "", false)!=0;
            if (v8) {
                v4 = (v4 + "\\ProductBuildInfo.xml");
                v5.ReadXml(v4);
                System.Collections.IEnumerator tbls0;
                tbls0 = v5.Tables.GetEnumerator();
                try {
                    while (tbls0.MoveNext()) {
                        System.Data.DataTable tbl;
                        tbl = ((System.Data.DataTable)(tbls0.Current));
                        System.Collections.IEnumerator rows;
                        rows = tbl.Rows.GetEnumerator();
                        try {
                            while (rows.MoveNext()) {
                                System.Data.DataRow row;
                                row = ((System.Data.DataRow)(rows.Current));
                                Name = Conversions.ToString(row["Name"]);
                                Edition = Conversions.ToString(row["Edition"]);
                                ver = Conversions.ToString(row["Version"]);
                            }
                        }
                        finally {
                            if ((rows is System.IDisposable)) {
                                (rows as System.IDisposable).Dispose();
                            }
                        }
                    }
                }
                finally {
                    if ((tbls0 is System.IDisposable)) {
                        (tbls0 as System.IDisposable).Dispose();
                    }
                }
                v8 = Operators.CompareString(Name, "", false)!=0;
                if (v8) {
                    v2 = (Name + Edition);
                }
            }
            v8 = Operators.CompareString(v2, "", false)==0;
            if (v8) {
                this.Response.Write("读产品构造文件错误！");
                this.Response.End();
            }
        }
        catch (Exception ex_19F) {
            ProjectData.SetProjectError(ex_19F);
            Exception ex;
            ex = ex_19F;
            this.Response.Write(("<li>message:" + ex.Message));
            this.Response.Write(("<li>source:" + ex.Source));
            this.Response.Write(("<li>stack trace:" + ex.StackTrace));
            ProjectData.ClearProjectError();
        }
        finally {
            tbls = null;
        }
        string buf;
        buf = v2;
        string result;
        result = buf;
        v1 = buf;
        v6 = v1;
        result = v6;
        return result;
    }
    
    /// <summary>
    ///获取数据库连接对象
    ///</summary>
    public System.Data.Common.DbConnection getDbConnection() {
        System.Data.Common.DbConnection result;
        System.Data.Common.DbConnection v1;
        // Gets a connection for the fixed data-source name from the connection factory.
        // getDataAdapter and getDbType use that same name.
        v1 = Ufida.T.EAP.Dal.DBConnectionFactory.getConnection("UFTSystem");
        result = v1;
        return result;
    }
    
    /// <summary>
    ///获取数据库连接对象
    ///</summary>
    public System.Data.Common.DbConnection getDbConnection(bool considerUseMaster) {
        System.Data.Common.DbConnection result;
        System.Data.Common.DbConnection v1;
        string dsName = "UFTSystem";
        // The non-short-circuit & means the factory's master check runs even when
        // considerUseMaster is false. "_Master" is appended only when both are true.
        if ((considerUseMaster & Ufida.T.EAP.Dal.DBConnectionFactory.IsNeedForceExecSqlOnMaster())) {
            dsName = (dsName + "_Master");
        }
        v1 = Ufida.T.EAP.Dal.DBConnectionFactory.getConnection(dsName);
        result = v1;
        return result;
    }
    
    public System.Data.Common.DbDataAdapter getDataAdapter(string sql, System.Data.Common.DbConnection objConn) {
        System.Data.Common.DbDataAdapter result;
        Ufida.T.EAP.Dict.DBType v1;
        System.Data.Common.DbDataAdapter v2;
        v1 = Ufida.T.EAP.Dal.DBConnectionFactory.getDBTypeByDsName("UFTSystem");
        bool v3;
        v3 = v1==Ufida.T.EAP.Dict.DBType.ORACLE;
        if (v3) {
            // For Oracle, two literal predicates are rewritten to boolean literals. Only exact
            // text such as "IsWeb=1" matches, so "IsWeb = 1" with spaces is left as it is.
            sql = sql.Replace("IsWeb=1", "IsWeb=true").Replace("isStoped=0", "isStoped=false");
        }
        v2 = Ufida.T.EAP.Dal.DBConnectionFactory.getDataAdapter("UFTSystem");
        // The select command comes from the caller's connection, not the factory. The caller owns
        // that connection and must open and close it.
        v2.SelectCommand = objConn.CreateCommand();
        v2.SelectCommand.CommandText = sql;
        result = v2;
        return result;
    }
    
    /// <summary>
    ///获取数据库类型 SQL or Oracle
    ///</summary>
    public Ufida.T.EAP.Dict.DBType getDbType() {
        Ufida.T.EAP.Dict.DBType buf;
        Ufida.T.EAP.Dict.DBType v1;
        // The type is looked up for the fixed data-source name only, whatever connection a caller
        // is using.
        buf = Ufida.T.EAP.Dal.DBConnectionFactory.getDBTypeByDsName("UFTSystem");
        v1 = buf;
        return v1;
    }
}

#pragma warning restore 1591
