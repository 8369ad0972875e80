using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Ufida.T.Tool.Sync.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.Tool.Sync.DTO;
using Ufida.T.EAP.DataStruct;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Data;
using System.Globalization;
using System.Web.Security;

[WebService(Namespace = "http://www.vendor.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class GLSyncService : System.Web.Services.WebService
{
    private static bool logined = false;
    private string multiReqKey = "webservice";

    public GLSyncService()
    {
    }

    /// <summary>
    /// 登陆测试
    /// </summary>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public string GetToken(string accountNum, string userName, string passWord , string loginDate)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(accountNum + userName + passWord + loginDate);
        helper.VersionCheck();
        WSMethodReturns wsReturn = new WSMethodReturns();
        AccInfo accInfo = new AccInfo();
               
        accInfo.Acc = string.Format("[{0}]", accountNum);
        accInfo.AccID = accountNum;
        accInfo.LoginTime = loginDate;
        accInfo.UserName = userName;
        accInfo.UserPwd = passWord;

        string Uid = helper.GetCallContextCuid();
        if (string.IsNullOrEmpty(Uid))
        {
            Uid = Guid.NewGuid().ToString();
            try
            {
                helper.SetToken(Uid);
            }
            catch (Exception ex)
            {
                wsReturn.AddErrorMessage(ex.ToString());
                return wsReturn.ToJson();
            }

        }
        DateTimeFormatInfo myDTFI = new DateTimeFormatInfo();
        myDTFI.ShortDatePattern = "yyyy-MM-dd";
        DateTime dtLoginDate;
        try
        {
            dtLoginDate = Convert.ToDateTime(accInfo.LoginTime, myDTFI);
        }
        catch
        {
            wsReturn.AddErrorMessage("LoginDate Error");
            return wsReturn.ToJson();
        }

        if (!helper.CheckIsLoginedEx(accountNum, userName, passWord))
        {
            bool Result = false;
            try
            {
                Result = helper.SimulateLoginEx(accInfo.Acc, accInfo.UserName, accInfo.UserPwd, loginDate);
            }
            catch (Exception ex)
            {
                wsReturn.Succes = false;
                wsReturn.AddErrorMessage(ex.ToString());
                return wsReturn.ToJson();
            }

            if (!Result)
            {
                wsReturn.Succes = false;
                wsReturn.AddErrorMessage("模拟登录不成功");
                return wsReturn.ToJson();
            }
        }
        wsReturn.Succes = true;
        wsReturn.AddSuccessMesssage("token", Uid);
        return wsReturn.ToJson();
    }

    /// <summary>
    /// 退出登录
    /// </summary>
    /// <param name="token"></param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public string Logout(string token)
    {
        CheckHost();
        WSMethodReturns wsReturn = new WSMethodReturns();

        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(token);
        helper.VersionCheck();

        try
        {
            helper.LoginOut(token);
            wsReturn.Succes = true;
            wsReturn.AddSuccessMesssage("token", string.Empty);
        }
        catch (Exception ex)
        {
            wsReturn.Succes = false;
            wsReturn.AddErrorMessage("LogOut " + token + "Error :" + ex.ToString());
        }
        return wsReturn.ToJson();
    }

    /// <summary>
    /// 调用服务方法
    /// </summary>
    /// <param name="json"></param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public string CallExternalMethodCall(string token, string json)
    {
        CheckHost();

        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(token + json);
        helper.VersionCheck();

        WSMethodReturns wsReturn = new WSMethodReturns();
        string Uid = helper.GetCallContextCuid();
        if (string.IsNullOrEmpty(token))
        {
            token = this.Session.SessionID;
            wsReturn.AddSuccessMesssage("SessionID", token);
            return wsReturn.ToJson();
        }

        try
        {
            helper.SetToken(token);
        }
        catch (Exception ex)
        {
            wsReturn.AddErrorMessage(ex.ToString());
            return wsReturn.ToJson();
        }

        var JsonResult = string.Empty;
        try
        {
            JsonResult = ExternalMethodCall(helper, json);
        }
        catch (Exception ex)
        {
            if (ex.InnerException != null && ex.InnerException.Message.ToLower().IndexOf("\"errormessages\":") > -1)
            {
                JsonResult = ex.InnerException.Message;
            }
            else if (ex.Message != null && ex.Message.ToLower().IndexOf("\"errormessages\":") > -1)
            {
                JsonResult = ex.Message;
            }
            else
            {
                wsReturn.Succes = false;
                wsReturn.AddErrorMessage(ex.Message);
                JsonResult = wsReturn.ToJson();
            }
        }


        return JsonResult;
    }

    private string ExternalMethodCall(ISyncServiceHelper syncServiceHelper, string json)
    {
        string JsonResult = string.Empty;

        if (string.IsNullOrEmpty(json))
        {
            throw new Exception("Json string is empty");
        }

        WSMethodParameter wsMethodPara = null;
        try
        {
            wsMethodPara = this.JSON_parse<WSMethodParameter>(json);
        }
        catch (Exception)
        {

            throw new Exception("Process method parameter Error");
        }


        if (wsMethodPara == null)
        {
            throw new Exception("Json object is null");
        }


        var callModuleName = wsMethodPara.Module;
        var callMethod = wsMethodPara.Method;

        if (string.IsNullOrEmpty(callModuleName) || string.IsNullOrEmpty(callMethod))
        {
            throw new Exception("Not set call module or method");
        }

        DataRow[] drItems = null;
        DataTable dtCallMap = syncServiceHelper.GetExternalMethodMapTable();
        DataTable dtSource =  syncServiceHelper.GetServiceConfigTable();
        if (dtCallMap != null)
        {
            drItems = dtCallMap.Select(string.Format("module='{0}' and method='{1}'", callModuleName.Replace("'", "''"), callMethod.Replace("'", "''")));
            if (drItems != null && drItems.Length > 0)
            {
                callModuleName = drItems[0]["name"].ToString();
                callMethod = drItems[0]["callmethod"].ToString();
            }
        }

        if (drItems == null || drItems.Length < 1)
        {
            throw new Exception(string.Format("No Find the Map {0}.{1}!", callModuleName, callMethod));
        }

        drItems = dtSource.Select(string.Format("name='{0}'", callModuleName.Replace("'", "''")));
        if (drItems == null || drItems.Length < 1)
        {
            throw new Exception(string.Format("No Find the config {0}.{1}!", callModuleName, callMethod));
        }

        var loadFrom = drItems[0]["loadFrom"].ToString();
        var className = drItems[0]["className"].ToString();
        if (loadFrom.Length > 2)
        {
            string[] ary = loadFrom.Split('\\');
            loadFrom = ary[ary.Length - 1];
        }

        object[] parameters = new object[0];
        object Result = null;

        if (!string.IsNullOrEmpty(loadFrom) && (!string.IsNullOrEmpty(className)))
        {

            var types = GetInterface(callModuleName);

            Type typeInterface = types[0];
            Type typeClass = types[1];

            object handle = Ufida.T.EAP.Aop.ServiceFactory.getService(typeInterface);

            MethodInfo method = null;
            try
            {
                method = typeInterface.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public)
                .First(m => m.Name.Equals(callMethod) && m.GetParameters().Length == (wsMethodPara.Parameters == null ? 0 : wsMethodPara.Parameters.Length));
            }
            catch
            {

            }

            if (method == null)
            {
                foreach (var item in typeInterface.GetInterfaces())
                {
                    try
                    {
                        method = item.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public)
                        .First(m => m.Name.Equals(callMethod) && m.GetParameters().Length == (wsMethodPara.Parameters == null ? 0 : wsMethodPara.Parameters.Length));
                    }
                    catch
                    {

                    }
                    if (method != null)
                    {
                        break;
                    }
                }
            }

            if (method == null)
            {
                throw new Exception(string.Format("not find method {0}", callMethod));
            }

            ParameterInfo[] methodParameters = method.GetParameters();
            parameters = new object[methodParameters.Length];

            //反列化参数
            try
            {
                for (int i = 0; i < methodParameters.Length; i++)
                {
                    object paraItem = JSON_parse(wsMethodPara.Parameters[i], methodParameters[i].ParameterType);
                    parameters[i] = paraItem;
                }
            }
            catch (Exception)
            {
                throw new Exception("Some Error In Deserialize Json Parameter");
            }


            try
            {
                Result = method.Invoke(handle, parameters);
            }
            catch (Exception ex)
            {

                throw ex;
            }


            if (method.ReturnType.Name == "String")
            {
                JsonResult = (string)Result;
            }
            else
            {
                if (Result is Ufida.T.EAP.Data.UFTable)
                {
                    JsonResult = JSON_stringify((Result as Ufida.T.EAP.Data.UFTable).DataTable);
                }
                else
                {
                    JsonResult = JSON_stringify(Result);
                }
                WSMethodReturns wsReturn = new WSMethodReturns();
                wsReturn.Succes = true;

                wsReturn.AddSuccessMesssage("return", JsonResult);
                JsonResult = wsReturn.ToJson();
            }

        }
        else
        {
            throw new Exception("service config error");
        }

        return JsonResult;
    }

    public T JSON_parse<T>(string jsonString)
    {
        Object obj = null;
        JavaScriptSerializer json = new JavaScriptSerializer();
        if (typeof(T).Name == "DataTable")
        {
            obj = DeserializerTable(json, jsonString);
        }
        else
        {
            obj = json.Deserialize<T>(jsonString);
        }

        return (T)obj;
    }

    public object JSON_parse(string jsonString, Type targetType)
    {
        Object obj = null;
        JavaScriptSerializer json = new JavaScriptSerializer();

        if (targetType.Name == "DataTable")
        {
            obj = DeserializerTable(json, jsonString);
        }
        else
        {
            obj = json.Deserialize(jsonString, targetType);
        }
        return obj;
    }

    public static string JSON_stringify(Object jsonObject)
    {
        string JsonResult = string.Empty;
        JavaScriptSerializer serializer = new JavaScriptSerializer();
        if (jsonObject is DataTable)
        {
            System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> list = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();

            DataTable dt = (DataTable)jsonObject;
            foreach (DataRow dr in dt.Rows)
            {
                System.Collections.Generic.Dictionary<string, object> dic = new System.Collections.Generic.Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    dic.Add(dc.ColumnName, dr[dc].ToString());
                }
                list.Add(dic);
            }
            JsonResult = serializer.Serialize(list);
        }
        else
        {
            JsonResult = serializer.Serialize(jsonObject);
        }

        return JsonResult;
    }



    private DataTable DeserializerTable(JavaScriptSerializer serializer, string strJson)
    {
        DataTable table = new DataTable();

        //字典数组
        System.Collections.ArrayList dictList = serializer.Deserialize<System.Collections.ArrayList>(strJson);
        if (dictList == null)
        {
            return null;
        }
        //遍历字典数组，拼装为DataRow
        if (dictList.Count > 0)
        {
            foreach (Dictionary<string, object> item in dictList)
            {
                if (table.Columns.Count == 0)
                {
                    foreach (string key in item.Keys)
                    {
                        //创建列
                        table.Columns.Add(key, item[key].GetType());
                    }
                }

                DataRow dr = table.NewRow();
                foreach (string key in item.Keys)
                {
                    //为该行赋值
                    dr[key] = item[key];
                }
                table.Rows.Add(dr);
            }
        }
        return table;
    }

    private Type[] GetInterface(string interfaceName)
    {
        if (string.IsNullOrEmpty(interfaceName))
        {
            throw new Exception(string.Format("No Find the config {0}!", interfaceName));
        }

        Hashtable serviceTable = Ufida.T.EAP.Aop.Util.ServicesLoader.getNormalServices();


        string serviceName = string.Empty;
        Type typeClass = null;
        string implementClassName = string.Empty;


        IDictionaryEnumerator dicEnum = serviceTable.GetEnumerator();

        while (dicEnum.MoveNext())
        {
            if (dicEnum.Key.ToString().Contains(interfaceName))
            {
                Ufida.T.EAP.Aop.Util.ServiceInfo info = dicEnum.Value as Ufida.T.EAP.Aop.Util.ServiceInfo;
                typeClass = info.ServiceClassType;
                implementClassName = info.Classname;
                serviceName = dicEnum.Key.ToString();
                break;
            }
        }

        Type typeAnser = typeClass.GetInterface(interfaceName);

        return new Type[] { typeAnser, typeClass };
    }

    private static string MatchInterface(string interfaceFullName, List<string> conditions)
    {
        foreach (var item in conditions)
        {
            if (interfaceFullName.Contains(item))
            {
                return item;
            }
        }

        return null;
    }

    private List<string> FormatInterfaceName(string methodName)
    {
        List<string> result = new List<string>();

        var ary = methodName.Split('.');
        result.Add(string.Format("Ufida.T.{0}.Interface.I{1}Service", ary[1], ary[2]));
        result.Add(string.Format("Ufida.T.{0}.Interface.I{1}Services", ary[1], ary[2]));
        result.Add(string.Format("Ufida.T.{0}.Interface.I{1}", ary[1], ary[2]));

        if (ary.Length >= 4)
        {
            result.Add(string.Format("Ufida.T.{0}.{1}.Interface.I{2}", ary[1], ary[2], ary[3]));
        }

        return result;
    }



    /// <summary>
    /// 从WebService获取源账套Json
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public byte[] GetSourceAccountDataTable(string versionType)
    {
        CheckHost();
        if (versionType == string.Empty)
        {
            //默认 标准版
            versionType = "YYTPro";
        }
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(versionType);
        helper.VersionCheck();

        return helper.GetSourceAccountDataTable(versionType);
    }

    /// <summary>
    /// 模拟登录
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public bool SimulationLogin(string toAccountName, string AdminPwd, string currentYear)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(toAccountName + AdminPwd + currentYear);
        helper.VersionCheck();



        logined = helper.SimulateLogin(toAccountName, AdminPwd, currentYear);
        return logined;
    }

    /// <summary>
    /// 模拟登录
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public bool SimulationLoginNew(string toAccountName, string UserName, string AdminPwd, string currentYear)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(toAccountName + UserName + AdminPwd + currentYear);
        helper.VersionCheck();



        logined = helper.SimulateLogin(toAccountName, UserName, AdminPwd, currentYear);
        return logined;
    }
    /// <summary>
    /// 同步类 调用本地方法
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public byte[] GetSourceDataByService(string assemblyName, string className, string methodName, byte[] methodPara)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.VersionCheck();
        return helper.GetSourceDataByService(assemblyName, className, methodName, methodPara);
    }


    /// <summary>
    /// 同步类调用 本地文件系统操作
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public byte[] GetSourceDataFileByService(string assemblyName, string className, string methodName, byte[] methodPara)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.VersionCheck();
        return helper.GetSourceDataFileByService(assemblyName, className, methodName, methodPara);
    }

    /// <summary>
    /// 分块下文件
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public byte[] DownLoadBlockFile(string fileName)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(fileName);
        helper.VersionCheck();
        return helper.DownLoadBlockFile(fileName);
    }


    /// <summary>
    /// 文件上传
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public bool UploadBlockFile(byte[] data, string fileName, string acc_num, string userName, string psw)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.VersionCheck();
        return helper.UploadBlockFile(data, fileName, acc_num, userName, psw);
    }

    /// <summary>
    /// 代理获取异步任务线程
    /// </summary>
    /// <param name="taskid"></param>
    /// <returns></returns>
    [WebMethod]
    public byte[] ProxyGetSyncTask(string acc_num, string userName, string psw, int waitingSecond, string taskid, string currentYear)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.InterceptCheck(acc_num + userName + psw + taskid + currentYear);
        helper.VersionCheck();
        return helper.ProxyGetSyncTask(acc_num, userName, psw, waitingSecond, taskid, currentYear);
    }

    [WebMethod]
    public byte[] ExcuteMethodOfGLSyncService(string className, string methodName, byte[] methodPara)
    {
        CheckHost();
        ISyncServiceHelper helper = ServiceFactory.getService() as ISyncServiceHelper;
        helper.VersionCheck();
        return helper.ExcuteMethodOfGLSyncService(className, methodName, methodPara);
    }

    /// <summary>
    /// 检查请求服务器的IP
    /// </summary>
    private void CheckHost()
    {
        //判断是否是本地Host
        var fromhost = this.Context.Request.IsLocal;
        if (!fromhost)
        {
            throw new Exception("请求地址错误");
        }
    }
}
