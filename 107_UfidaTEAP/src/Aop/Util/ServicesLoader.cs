/*
 * Builds process-wide lookup tables of service classes and their methods by reflection, using
 * service lists read from framework config files. getInstance creates the single loader under a
 * lock, then runs LoadCacheSyn and LoadApps, which checks apps and passes each config file through
 * LookUpOtherServices and LoadService. LoadService loads the type, wraps each method in a
 * ServiceMethod and fills static Hashtables keyed by a method-and-class key, by method uid and by
 * request URL. The static getters hand out those same tables. LoadServicesByFile and
 * UnloadServicesByFile change them after startup and rewrite text dumps of them.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.MDD.Common;
using Ufida.T.EAP.AppBase;

namespace Ufida.T.EAP.Aop.Util
{
    public class ServicesLoader
    {
        private static readonly ILog Log = LogFactory.getLog(typeof(ServicesLoader));

        #region 内部字段

        /// <summary>
        /// Instance logger named after SchedulingLoader; only the scheduling database loader below
        /// writes to it.
        /// </summary>
        private ILog scheduleLoaderLog = LogFactory.getLog(typeof(SchedulingLoader));
        static Hashtable serviceTypes = new Hashtable();
        /// <summary>
        /// Maps ServiceMethod.UidString to the ServiceInfo of the class that declares the method;
        /// all methods of one class point at the same ServiceInfo object, so Values holds that
        /// object once per distinct uid.
        /// </summary>
        static Hashtable normalServices = new Hashtable();
        /// <summary>
        /// Maps ServiceMethod.RequestUrl to ServiceInfo, and only for methods whose attribute
        /// supplied a RequestMethod.
        /// </summary>
        static Hashtable restServices = new Hashtable();
        static Hashtable persistServices = new Hashtable();
        static Hashtable persistLocks = new Hashtable();
        /// <summary>
        /// Holds SchedulingServiceInfo values; LoadService reads it to copy a MethodUid onto a
        /// newly loaded service whose type uid matches.
        /// </summary>
        static Hashtable schedulingServices = new Hashtable();
        /// <summary>
        /// Maps the key from GetUniInterfaceKey(methodName, className) to the ServiceMethod
        /// carrying that method's attribute metadata; the first method stored under a key stays.
        /// </summary>
        static Hashtable methodAttibutes = new Hashtable();
     
        //发布开启应用后，是否还需要注册客户端session信息
        public static readonly bool PERSISTBYXML;
        /// <summary>
        /// Built once during static initialization from the current user's local application data
        /// folder, so the path differs per user account; the field is public and can be reassigned.
        /// </summary>
        public static string PERSISTFIFEPATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Kingdee.BOS.Net\\persist.flush";
        public static string SESSIONFIFEPATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Kingdee.BOS.Net\\session.flush";

        static string domain = null;
        static string domainDesc = null;

        /// <summary>
        /// Maps "Name.ClassName" keys to the class name, filled by innerHashServiceNames;
        /// getClassName reads it without a lock.
        /// </summary>
        static Hashtable classNames = new Hashtable();
        /// <summary>
        /// Maps both a service's Name and its Desc to the key "Name.Desc"; Hashtable.Add throws on
        /// a repeated key, and hashServiceNames catches that.
        /// </summary>
        static Hashtable interfaceClassNames = new Hashtable();
        /// <summary>
        /// Same keys as methodAttibutes, but holds the reflected MethodInfo that getMethodByName
        /// returns.
        /// </summary>
        static Hashtable classMethodNames = new Hashtable();

        static Hashtable restNewServices = new Hashtable();

        /// <summary>
        /// Covers public and non-public, static and instance members; FlattenHierarchy adds public
        /// and protected static members of base types to what GetMethods returns.
        /// </summary>
        BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy | BindingFlags.Public
                             | BindingFlags.Static
                             | BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.GetProperty |
                             BindingFlags.GetField
                             | BindingFlags.SetField | BindingFlags.SetProperty
                             | BindingFlags.Public
                             | BindingFlags.NonPublic;

        /// <summary>
        /// Three states: null before any load, false while a load runs or after one failed, true
        /// once getInstance has finished loading.
        /// </summary>
        static bool? isServicesInited;

        public static bool IsServicesInited
        {
            get { return isServicesInited.HasValue && isServicesInited.Value; }
            set { isServicesInited = value; }
        }

        #endregion 内部字段

        #region 单件方法
        /// <summary>
        /// Assigned before loading starts and reset to null if loading throws, so a failed load is
        /// tried again by the next getInstance call.
        /// </summary>
        static ServicesLoader CONSTANTS;

        private ServicesLoader()
        {
        }

        /// <summary>
        /// Double-checked creation: the outer test lets callers through without locking once
        /// loading is done, and sends them into the lock while IsServicesInited is false, where
        /// they wait for a load in progress. Inside the lock only a null CONSTANTS starts a load,
        /// so a caller that waited out a running load gets the finished instance.
        /// </summary>
        public static ServicesLoader getInstance()
        {
            if (CONSTANTS == null || !IsServicesInited)
            {
                lock (typeof(ServicesLoader))
                {
                    if (CONSTANTS == null)
                    {
                        // Assigned before loading, so code reached from LoadCacheSyn or LoadApps
                        // that calls getInstance on this thread re-enters the lock (Monitor locks
                        // are re-entrant) and gets this partly loaded instance instead of starting
                        // a second load.
                        CONSTANTS = new ServicesLoader();
                        IsServicesInited = false;
                        try
                        {
                            CONSTANTS.LoadCacheSyn();
                            CONSTANTS.LoadApps();
                        }
                        catch
                        {
                            // Clears the singleton so the next call loads again; the static tables
                            // are not cleared, and the ContainsKey checks in LoadService make a
                            // second pass keep the entries left by the failed one.
                            CONSTANTS = null;
                            throw;
                        }
                        IsServicesInited = true;
                        // Completion is written at Error level behind exceptionIsOpen, the same
                        // gate used for the other startup milestones in LoadCacheSyn.
                        if (LogUtil.exceptionIsOpen())
                        {
                            Log.Error("-----服务加载完成-----");
                        }
                    }
                }
            }
            return CONSTANTS;
        }
        #endregion 单件方法

        #region 保留原来的接口,方便T3级别的客户不影响
        
        #region Domain

        public static string Domain
        {
            set { domain = value; }
            get { return domain; }
        }
        public static string DomainDesc
        {
            set { domainDesc = value; }
            get { return domainDesc; }
        }

        #endregion Domain

        #region 缓存
        // 显示加载过的DtoMetaData
        private void LoadCacheSyn()
        {
            if (LogUtil.exceptionIsOpen())
            {
                Log.Error("加载缓存元数据开始");
            }
            PlatformParams p_config = null;
            // A failure to read the platform configuration is only logged, so loading goes on
            // without it.
            try
            {
                p_config = AppContext.GetPlatform();
            }
            catch (Exception ex)
            {
                if (LogUtil.exceptionIsOpen())
                {
                    Log.Error("读取平台配置PlatformConfig失败：" + ex.StackTrace);
                }
            }
            LoadDtoMetaDataCache();

            if (LogUtil.exceptionIsOpen())
            {
                Log.Error("加载缓存元对象完成");
            }
        }
        // 把DtoMetaData转成对应的Type
        private void LoadDtoMetaDataCache()
        {
            if (LogUtil.exceptionIsOpen())
            {
                Log.Error("加载缓存类型开始");
            }

            if (LogUtil.exceptionIsOpen())
            {
                Log.Error("加载缓存类型完成");
            }
        }
        #endregion 缓存
        #region 从服务器META工具得到清单文件
        /// <summary>
        /// 加载应用注册的服务信息
        /// </summary>
        private void LoadApps()
        {
            // checkApps must run before LookUpServices; an exception from either leaves
            // getInstance, which then resets the singleton.
            IAppHandler appHandler = this.getAppFilter();
            if (appHandler == null)
            {
                throw F1CustomException.CreateException("ServicesLoader.LoadApps.appHandler", ErrorSourceType.UBFAOP, "LOC_BBFCC2D000260044 应用检查器必须实现IAppHandler接口");
            }
            appHandler.checkApps();
            this.LookUpServices();
        }
        /// <summary>
        /// Always supplies a new SimpleAppHandler for each load.
        /// </summary>
        private IAppHandler getAppFilter()
        {
            return new SimpleAppHandler();
        }
        #endregion 从服务器META工具得到清单文件
        #region 查询缓存资源信息
        /// <summary>
        /// 得到类的名称
        /// </summary>
        /// <param name="uidString"></param>
        /// <returns></returns>
        public static string getClassName(string uidString)
        {
            // Expects a key in the "Name.ClassName" form that innerHashServiceNames stores; an
            // unknown key gives null. Unlike getMethodByName, this does not start a load.
            return (string)classNames[uidString];
        }
        public static MethodInfo getMethodByName(string interface_className, string uidString)
        {
            // Calling getInstance first forces the initial load. LoadService stores keys as
            // GetUniInterfaceKey(method name, class name), so the first argument must be the
            // method name and the second the configured class name: ("Save", "A.IOrder") looks up
            // "Save.A.IOrder".
            ServicesLoader loader = getInstance();
            string key = loader.GetUniInterfaceKey(interface_className, uidString);
            MethodInfo method = null;
            lock (classMethodNames.SyncRoot)
            {
                method = (MethodInfo)classMethodNames[key];
            }
            return method;
        }
        public static ServiceMethod getMethodAttribute(string interface_className, string uidString)
        {
            // Same key rule as getMethodByName, but returns the attribute metadata instead of the
            // MethodInfo, or null when the key is absent.
            ServicesLoader loader = getInstance();
            string key = loader.GetUniInterfaceKey(interface_className, uidString);
            ServiceMethod method = null;
            lock (methodAttibutes.SyncRoot)
            {
                method = (ServiceMethod)methodAttibutes[key];
            }
            return method;
        }
        public static object getServiceType(string claszName)
        {
            return serviceTypes[claszName];
        }
        public static Hashtable getNormalServices()
        {
            // Each getter returns the live shared table, not a copy, so a caller that changes it
            // changes the loader's state; writers in this class lock the table's SyncRoot.
            return normalServices;
        }
        public static Hashtable getRestServices()
        {
            return restServices;
        }
        public static Hashtable getOpenApiNewServices()
        {
            return restNewServices;
        }
        public static Hashtable getPersistServices()
        {
            return persistServices;
        }
        public static Hashtable getPersistLocks()
        {
            return persistLocks;
        }
        public static Hashtable getSchedulingServices()
        {
            return schedulingServices;
        }
        public static Hashtable getServiceTypes()
        {
            return serviceTypes;
        }
        #endregion 查询缓存资源信息

        #region 加载服务信息
        /// <summary>
        /// 加载服务信息
        /// </summary>
        private void LoadSpecialService(string loadPath)
        {
            // Registers one fixed interface under the service name "MetaDataService", with no
            // description and no load source.
            string className = "Ufida.T.EAP.Aop.Util.IMetaDataService";
            string name = "MetaDataService";
            LoadService(className, name, null, loadPath, null);
        }
        /// <summary>
        /// 装载服务信息，以备查询使用
        /// </summary>
        /// <param name="cfg"></param>
        private void LoadService(string className, string name, string desc, string loadPath, string loadFrom)
        {
            MethodInfo[] methodInfos = null;
            Assembly assem = null;
            Type stype = null; ;

            //LOC_BBFCC2D000260045 加载类型:[{0}]
            string msg = ResManager.LoadKDString("LOC_BBFCC2D000260045", "加载类型:[{0}]", ErrorSourceType.UBFAOP, className);
            if (LogUtil.infoIsOpen())
            {
                Log.Info(msg);
            }
            if (className != null)
            {
                IType iType = null;
                // Both branches build the type the same way through TypeDotNET; the dot position
                // only changes the debug message and how much help text the error carries.
                int pos = className.IndexOf(".");
                string rootPath = null;
                if (loadPath == null)
                {
                    rootPath = F1Operator.getRootPath();
                }
                else
                {
                    rootPath = loadPath;
                }
                if (pos == -1)
                {
                    try
                    {
                        //LOC_BBFCC2D000260046 用Assembly类装载类 [{0}]
                        msg = ResManager.LoadKDString("LOC_BBFCC2D000260046", "用Assembly类装载类 [{0}]", ErrorSourceType.UBFAOP, className);
                        if (LogUtil.debugIsOpen())
                        {
                            Log.Debug(msg);
                        }
                        // The type is resolved inside the TypeDotNET constructor; any exception
                        // there is reported as a load error for className.
                        iType = new TypeDotNET(className);
                    }
                    catch (Exception e)
                    {
                        //LOC_BBFCC2D000260047 装载类型[{0}]时出现错误
                        msg = ResManager.LoadKDString("LOC_BBFCC2D000260047", "装载类型[{0}]时出现错误", ErrorSourceType.UBFAOP, className);
                        // Wraps the cause under error code 610101 with the class name as argument
                        // and rethrows, which ends the current load.
                        F1CustomException exv = new F1CustomException(610101, msg, ErrorSourceType.UBFAOP, e, new object[] { className });
                        if (LogUtil.exceptionIsOpen())
                        {
                            Log.Error(msg, e);
                        }
                        throw exv;
                    }
                }
                else
                {
                    string sourceOrLibName = className.Substring(0, pos);

                    try
                    {
                        //工程文件的源代码|库文件的名字 查找装配程序对象
                        //LOC_BBFCC2D000260048 当源代码或库的名字等于 [{0}]时用Assembly类装载类 [{1}]
                        msg = ResManager.LoadKDString("LOC_BBFCC2D000260048", "当源代码或库的名字等于 [{0}]时用Assembly类装载类 [{1}]", ErrorSourceType.UBFAOP, sourceOrLibName, className);
                        if (LogUtil.debugIsOpen())
                        {
                            Log.Debug(msg);
                        }
                        iType = new TypeDotNET(className);
                    }
                    catch (Exception e)
                    {
                        F1CustomException exv = new F1CustomException(610101, ResManager.LoadKDString("LOC_BBFCC2D000260047", "装载类型[{0}]时出现错误", ErrorSourceType.UBFAOP, className), ErrorSourceType.UBFAOP, e, new object[] { className });
                        // The appended hints describe where the type's assembly or source project
                        // is searched for; they are added only when the name contains a dot.
                        exv.AppendErrorInfo(ResManager.LoadKDString("LOC_BBFCC2D000260049", "不用当前工作路径打开文件和装配程序[{0}]", ErrorSourceType.UBFAOP, className));
                        exv.AppendErrorInfo(ResManager.LoadKDString("LOC_BBFCC2D000260050", "不用内核源代码编译目录打开文件和源代码工程[{}]", ErrorSourceType.UBFAOP, className));
                        exv.AppendErrorInfo(ResManager.LoadKDString("LOC_BBFCC2D000260051", "使用配置文件spereframework.config中的模块配置属性工程root=xxx.proj  \n例：<module id='dx.framework.metadatasvr' root='dx.framework.metadatasvr.proj' />")//
                            + ResManager.LoadKDString("LOC_BBFCC2D000260052", "或模块配置文件 *.config中的[{0}]和[{1}]之间的路径名")//
                                    + ResManager.LoadKDString("LOC_BBFCC2D000260053", "或者如果你的类型[{0}]包含有源代码操作符标示[::]时，开发工具会自动到您本地内核编译源代码路径下寻找工程文件"
                                            + "打开链接类型库或源代码工程", ErrorSourceType.UBFAOP, new object[] { AssemblyInfo.RootOfDefaultInDebugMode, AssemblyInfo.RootOfDefaultInDebugMode, className }));
                        if (LogUtil.exceptionIsOpen())
                        {
                            Log.Error(msg, e);
                        }
                        throw exv;
                    }
                }
                // Gets the runtime Type behind the TypeDotNET wrapper; GetMethods uses the
                // class-level flags, so non-public methods and inherited static methods are
                // included.
                stype = ((TypeDotNET)iType).GetLoadType();
                methodInfos = stype.GetMethods(flags);
            }

            // methodInfos is null only when className was null, and then no table is touched.
            if (methodInfos != null)
            {
                // One ServiceInfo per loaded class; every ServiceMethod below is added to it, and
                // it becomes the value shared by all table entries for this class.
                ServiceInfo info = new ServiceInfo(name, desc, stype, loadFrom);
                //LOC_BBFCC2D000260054 初始化服务类型[{0}]，共[{1}]个方法
                msg = ResManager.LoadKDString("LOC_BBFCC2D000260054", "初始化服务类型[{0}]，共[{1}]个方法", ErrorSourceType.UBFAOP, className, methodInfos.Length);
                if (LogUtil.debugIsOpen())
                {
                    Log.Debug(msg);
                }
                for (int i = 0; i < methodInfos.Length; i++)
                {
                    MethodInfo m = methodInfos[i];
                    // Skips property accessors by name prefix, so an ordinary method whose name
                    // starts with get_ or set_ is skipped too.
                    if (m.Name.IndexOf("get_") == 0 || m.Name.IndexOf("set_") == 0)
                    {
                        continue;
                    }
                    object[] myMemInfo = m.GetCustomAttributes(true);
                    // Starts from a ServiceMethod built from the method alone, so methods without
                    // the attribute are still registered, just with default metadata.
                    ServiceMethod serviceMethod = new ServiceMethod(m);
                    foreach (object mem in myMemInfo)
                    {
                        // The attribute is matched by case-insensitive type name and then fetched
                        // by its exact type; its request, response, description and permission
                        // settings are copied onto a new ServiceMethod bound to m.
                        if (mem.GetType().Name.ToLower().Equals(typeof(ServiceMethod).Name.ToLower()))
                        {
                            serviceMethod = new ServiceMethod(m);
                            object[] objAttrs = null;
                            ServiceMethod attribute = null;
                            objAttrs = m.GetCustomAttributes(typeof(ServiceMethod), true);
                            if (objAttrs[0] is ServiceMethod)
                                attribute = (ServiceMethod)objAttrs[0];
                            serviceMethod.RequestMethod = attribute.RequestMethod;
                            serviceMethod.RequestParam = attribute.RequestParam;
                            serviceMethod.ResponseParam = attribute.ResponseParam;
                            serviceMethod.ResponseSuccess = attribute.ResponseSuccess;
                            serviceMethod.ResponseSuccessDesc = attribute.ResponseSuccessDesc;
                            serviceMethod.Name = attribute.Name;
                            serviceMethod.Desc = attribute.Desc;
                            serviceMethod.Example = attribute.Example;
                            serviceMethod.RequestMethodDesc = attribute.RequestMethodDesc;
                            serviceMethod.ResponseParamDesc = attribute.ResponseParamDesc;
                            serviceMethod.RequestParamType = attribute.RequestParamType;
                            serviceMethod.ResponseParamType = attribute.ResponseParamType;
                            serviceMethod.ResourcePath = attribute.ResourcePath;
                            serviceMethod.AllowRead = attribute.AllowRead;
                            serviceMethod.AllowEdit = attribute.AllowEdit;
                            serviceMethod.RequestForm = attribute.RequestForm;
                            serviceMethod.IsUserPopedom = attribute.IsUserPopedom;
                        }
                    }

                    // The key is "methodName.className". Overloads share a name, so only the first
                    // overload that GetMethods returns is kept in methodAttibutes and
                    // classMethodNames.
                    string key = this.GetUniInterfaceKey(m.Name, className);
                    lock (methodAttibutes.SyncRoot)
                    {
                        if (!methodAttibutes.ContainsKey(key))
                            methodAttibutes.Add(key, serviceMethod);
                    }

                    lock (classMethodNames.SyncRoot)
                    {
                        if (!classMethodNames.ContainsKey(key))
                            classMethodNames.Add(key, m);
                    }
                    info.setMethod(serviceMethod);
                    lock (normalServices.SyncRoot)
                    {
                        // Keyed by UidString; when two methods share a uid, the ServiceInfo
                        // registered first stays.
                        if (!normalServices.ContainsKey(serviceMethod.UidString))
                            normalServices.Add(serviceMethod.UidString, info);
                    }
                    lock (restServices.SyncRoot)
                    {
                        // Only methods whose attribute set RequestMethod can be reached by URL.
                        if (!restServices.ContainsKey(serviceMethod.RequestUrl) && serviceMethod.RequestMethod != null)
                            restServices.Add(serviceMethod.RequestUrl, info);
                    }
                }
                lock (schedulingServices.SyncRoot)
                {
                    // Every scheduling entry whose type uid matches this type is visited, so with
                    // several matches the last one's MethodUid wins.
                    foreach (DictionaryEntry entry in schedulingServices)
                    {
                        SchedulingServiceInfo sinfo = (SchedulingServiceInfo)entry.Value;

                        string uid = ((TypeDotNET)stype).GetTypeUID();
                        if (sinfo.equals(uid))
                        {
                            info.MethodUid = sinfo.MethodUid;
                        }
                    }
                }
                // Records the class under "name.className" in classNames so getClassName can
                // resolve it.
                this.innerHashServiceNames(info, classNames);
            }
        }
        /// <summary>
        /// 查找服务等并组织成结构化数据，以备查询使用
        /// </summary>
        private void LookUpServices()
        {
            List<ServiceInfo> sls = null;
            //返回所有config文件的路径
            List<EAPFolderSearchConfig> cfgl = F1Operator.getSpereFrameworkConfigList();
            foreach (EAPFolderSearchConfig item in cfgl)
            {
                //LOC_BBFCC2D000260055 查找SpereFramework.config中的服务 配置项数量为[{0}]
                string msg = ResManager.LoadKDString("LOC_BBFCC2D000260055", "查找SpereFramework.config中的服务 配置项数量为[{0}]", ErrorSourceType.UBFAOP, cfgl.Count);
                if (LogUtil.debugIsOpen())
                {
                    Log.Debug(msg);
                }
                // A null list from the XML handler skips this file with a warning instead of
                // failing the whole load.
                sls = LookUpOtherServices(item.ConfigFile,false);
                if (sls == null)
                {
                    //LOC_BBFCC2D000260056 查找服务时没有找到配置的服务文件[{0}]
                    msg = ResManager.LoadKDString("LOC_BBFCC2D000260056", "查找服务时没有找到配置的服务文件[{0}]", ErrorSourceType.UBFAOP, item.ConfigFile);

                    if (LogUtil.warningIsOpen())
                    {
                        Log.Warning(msg);
                    }
                    continue;
                }

                foreach (ServiceInfo sl in sls)
                {
                    if(LogUtil.infoIsOpen())
                    {
                        Log.Info(ResManager.LoadKDString("LOC_BBFCC2D000260062",
                        "加载服务类 [{0}] 加载文件路径 [{1}] ",
                        ErrorSourceType.UBFAOP, sl.Name, item.ConfigFile));                    
                    }
                    LoadService(sl.Name, sl.Desc, sl.Desc, item.ConfigFile, null);
                }
            }
        }

        /// <summary>
        /// 查找服务等并组织成结构化数据，以备查询使用
        /// </summary>
        private void LoadOpenApiServices()
        {
            //LOC_BBFCC2D000260055 查找SpereFramework.config中的服务 配置项数量为[{0}]
            string msg = ResManager.LoadKDString("LOC_BBFCC2D000260055", "查找SpereFramework.config中的服务 配置项数量为[{0}]", ErrorSourceType.UBFAOP);
            if (LogUtil.debugIsOpen())
            {
                Log.Debug(msg);
            }
        }
        #endregion 加载服务信息

        #region 配置服务
        /// <summary>
        /// getInstance inside the loop makes sure the startup load ran before these services are
        /// added; afterwards the name tables are rebuilt and the dump files rewritten. An exception
        /// from LoadService stops the loop, and services already loaded stay registered.
        /// </summary>
        public static void LoadServicesByFile(string configFilePath)
        {
            List<ServiceInfo> sls = LookUpOtherServices(configFilePath);
            if (sls != null)
            {
                foreach (ServiceInfo sl in sls)
                {
                    ServicesLoader.getInstance().LoadService(sl.Name, sl.Desc, sl.Desc, configFilePath, null);
                }
            }
            ServicesLoader.getInstance().hashServiceNames();
            ServicesLoader.getInstance().hashServiceMethodNames();
        }

        public static void UnloadServicesByFile(string configFilePath)
        {
            // Only normalServices loses entries; methodAttibutes, classMethodNames, restServices
            // and classNames keep what the file registered.
            LookUpOtherServices(configFilePath, true);
            ServicesLoader.getInstance().hashServiceNames();
            ServicesLoader.getInstance().hashServiceMethodNames();
        }

        private static List<ServiceInfo> LookUpOtherServices(string fileName)
        {
            return LookUpOtherServices(fileName, false);
        }
        private static List<ServiceInfo> LookUpOtherServices(string fileName, bool isUnload)
        {
            #region 将原来自定义的XmlSerializeBaseType和XmlSerializeHelper单独放到外面的XmlHandlerForServices类里面
            XmlHandlerForServices xmlHandler = new XmlHandlerForServices();
            // A null result skips the removal below and is returned to the caller as it is.
            List<ServiceInfo> list = xmlHandler.GetServicesInfo(fileName);
            #endregion 将原来自定义的XmlSerializeBaseType和XmlSerializeHelper单独放到外面的XmlHandlerForServices类里面
            //卸载时从服务表中去掉该文件配置的服务（接口与实现类都相同的）
            if (isUnload && list != null)
            {
                lock (normalServices.SyncRoot)
                {
                    foreach (ServiceInfo sl in list)
                    {
                        // Enumerates a copy, because removing from a Hashtable while enumerating
                        // it invalidates the enumerator.
                        foreach (DictionaryEntry de in new Hashtable(normalServices))
                        {
                            ServiceInfo info = (ServiceInfo)de.Value;
                            // Compares against the entry's Desc and Name, the two values
                            // LoadService received for this service when it was loaded.
                            if (info.Name == sl.Desc && info.ClassName == sl.Name)
                                normalServices.Remove(de.Key);
                        }
                    }
                }
            }
            return list;
        }


        public string GetUniInterfaceKey(string interfaceName, string className)
        {
            // Joins the two names with a dot, so the key alone is ambiguous: ("a.b", "c") and
            // ("a", "b.c") both give "a.b.c".
            return interfaceName + "." + className;
        }

        private void hashServiceNames()
        {
            // Copies normalServices into a new table and passes both; the copy keeps the uid keys,
            // while the overload tests "Name.Desc" keys against it.
            Hashtable c = normalServices;

            ServicesLoader sysLoader = ServicesLoader.getInstance();
            //保存系统服务
            Hashtable sc = new Hashtable();
            foreach (DictionaryEntry de in c)
            {
                sc.Add(de.Key, de.Value);
            }
            if (sc != null)
                sysLoader.hashServiceNames(c, sc);
        }

        /// <summary>
        /// c and pc must both be dictionaries whose values are ServiceInfo, since entries are
        /// enumerated as DictionaryEntry and pc is cast to IDictionary.
        /// </summary>
        public void hashServiceNames(ICollection c, ICollection pc)
        {
            ServicesLoader sysLoader = this;
            if (c != null)
            {
                // Overwrites serviceNames.txt under AppGlobal.LogPath in UTF-8 on every call; any
                // exception while writing is swallowed by the empty catch, and the writer is
                // closed in finally.
                System.IO.TextWriter tw = new System.IO.StreamWriter(AppGlobal.LogPath + "\\serviceNames.txt", false, System.Text.Encoding.UTF8);
                try
                {
                    if (tw != null)
                    {
                        Hashtable classNames = ServicesLoader.classNames;
                        foreach (DictionaryEntry de in c)
                        {
                            ServiceInfo info = (ServiceInfo)de.Value;

                            string key = string.Format("{0}.{1}", info.Name, info.Desc);
                            // When the key is absent from pc, the class and interface names are
                            // registered here and then again just below; the repeated
                            // Hashtable.Add throws and is caught.
                            if (!((IDictionary)pc).Contains(key))
                            {
                                sysLoader.innerHashServiceNames(info, classNames);
                                try
                                {
                                    lock (ServicesLoader.interfaceClassNames.SyncRoot)
                                    {
                                        ServicesLoader.interfaceClassNames.Add(info.Name, key);
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    lock (interfaceClassNames.SyncRoot)
                                    {
                                        interfaceClassNames.Add(info.Desc, key);
                                    }
                                }
                                catch
                                {
                                    // Duplicates are appended to error.txt, which is resolved
                                    // against the process working directory, not the log folder.
                                    System.IO.TextWriter errorWriter = new System.IO.StreamWriter("error.txt", true);
                                    errorWriter.WriteLine("----------------------------------------");
                                    errorWriter.WriteLine("[{0}]已经存在,不用再添加", info.Name);
                                    errorWriter.Flush();
                                    errorWriter.Close();
                                }
                            }
                            // Runs for every entry; innerHashServiceNames ignores keys that are
                            // already present.
                            sysLoader.innerHashServiceNames(info, classNames);
                            try
                            {
                                // The service's Name and Desc go in as separate keys, both mapping
                                // to "Name.Desc"; a key that is already present is noted in
                                // error.txt instead.
                                lock (interfaceClassNames.SyncRoot)
                                {
                                    interfaceClassNames.Add(info.Name, key);
                                }
                            }
                            catch
                            {
                                System.IO.TextWriter errorWriter = new System.IO.StreamWriter("error.txt", true);
                                errorWriter.WriteLine("----------------------------------------");
                                errorWriter.WriteLine("[{0}]已经存在,不用再添加", info.Name);
                                errorWriter.Flush();
                                errorWriter.Close();
                            }
                            try
                            {
                                lock (interfaceClassNames.SyncRoot)
                                {
                                    interfaceClassNames.Add(info.Desc, key);
                                }
                            }
                            catch
                            {
                                System.IO.TextWriter errorWriter = new System.IO.StreamWriter("error.txt", true);
                                errorWriter.WriteLine("----------------------------------------");
                                errorWriter.WriteLine("[{0}]已经存在,不用再添加", info.Name);
                                errorWriter.Flush();
                                errorWriter.Close();
                            }

                            // Lists each method's class, load source, uid and declared exception
                            // types, flushing after each method.
                            foreach (ServiceMethod m in info.Methods)
                            {
                                tw.WriteLine("----------------------------------------");
                                tw.WriteLine("[{0}]方法的名称为[{1}]", m.Name, info.ClassName);
                                tw.WriteLine("[{0}]方法的所属路径为[{1}]", m.Name, info.LoadFrom);
                                tw.WriteLine("[{0}]方法的标识为[{1}]", m.Name, m.UidString);
                                if (m.ExceptionTypes != null)
                                {
                                    tw.WriteLine("[{0}]方法抛出异常", m.Name);
                                    foreach (Type t in m.ExceptionTypes)
                                    {
                                        tw.WriteLine("[{0}]", t.Name);
                                    }
                                }
                                tw.Flush();
                            }
                        }
                        tw.Close();
                    }
                }
                catch { }
                finally { tw.Close(); }
            }
        }
        private void innerHashServiceNames(ServiceInfo info, Hashtable classNames)
        {
            // The key "Name.ClassName" maps to ClassName; the first value stays, and any exception
            // is swallowed.
            string key = this.GetUniInterfaceKey(info.Name, info.ClassName);
            try
            {
                lock (classNames.SyncRoot)
                {
                    if (!classNames.ContainsKey(key))
                        classNames.Add(key, info.ClassName);
                }
            }
            catch { }
        }

        private void hashServiceMethodNames()
        {
            Hashtable normalServices = ServicesLoader.normalServices;
            // normalServices.Values repeats the same ServiceInfo once per method uid, so a class
            // appears in the dump once for each of its registered methods.
            ICollection c = normalServices.Values;

            ServicesLoader sysLoader = ServicesLoader.getInstance();
            sysLoader.hashServiceMethodNames(c, c);
        }

        public void hashServiceMethodNames(ICollection c, ICollection pc)
        {
            if (c != null)
            {
                // Overwrites serviceMethemod.txt under AppGlobal.LogPath on each call; write
                // errors are swallowed, and the writer is closed in finally.
                System.IO.TextWriter tw = new System.IO.StreamWriter(AppGlobal.LogPath + "\\serviceMethemod.txt");
                try
                {
                    if (tw != null)
                    {

                        foreach (ServiceInfo info in c)
                        {
                            tw.WriteLine("-------------------------------------------------");
                            tw.WriteLine("类型所在路劲:{0}", info.LoadFrom);
                            tw.WriteLine("类型类名名:{0}", info.ClassName);
                            tw.WriteLine("类型别名:{0}", info.Name ?? "");
                            tw.WriteLine("类型方法父类:{0}", info.ClassName ?? "");
                            tw.WriteLine("类型方法数量:{0}", info.Methods.Count);

                            int count = 0;
                            List<ServiceMethod> serviceMethods = new List<ServiceMethod>();
                            foreach (ServiceMethod item in info.Methods)
                            {
                                // This is break, not continue: a method named T3SyncReturn ends
                                // the listing for the whole type, so methods after it in Methods
                                // order are not written.
                                if (item.Name == "T3SyncReturn")
                                {
                                    break;
                                }
                                // Only methods with IsInherit set are listed and counted; count
                                // numbers them from 0.
                                if (item.IsInherit == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    serviceMethods.Add(item);
                                    tw.WriteLine("3.1.1.第{0}个标识:{1}", count, item.UidString);
                                    tw.WriteLine("3.1.1.第{0}个方法名:{1}", count, item.Name);
                                    tw.WriteLine("3.1.1.第{0}个定制类型:{1}", count, item.RequestParamType);
                                    tw.WriteLine("3.1.1.第{0}个请求:{1}", count, item.RequestMethod);
                                    tw.WriteLine("3.1.1.第{0}个参数:{1}", count, item.RequestParam);
                                    tw.WriteLine("3.1.1.在方法集合中获取的地址:{1}", count, item.Method.Name);
                                    count++;
                                }
                            }
                            // Reports how many methods passed the filter before the loop ended.
                            tw.WriteLine("3.2.最终的方法数量:{0}", serviceMethods.Count);
                        }
                    }
                }

                catch { }
                finally { tw.Close(); }
            }
        }

        private void checkScheduingServices()
        {
            // AppGlobal.Load must run before getSyncLoadScheduing is read; the database load
            // happens only when that setting is 1.
            AppGlobal.Load(); // 静态参数初始化
            if (AppGlobal.getSyncLoadScheduing() == 1)
            {
                LoadScheduingServiceFromSysDB();
            }
        }

        private void LoadScheduingServiceFromSysDB()
        {
            // Only rows with flags 0 and isEnable 1 are read.
            string strSql = "select * from eap_service_scheduling where flags=0 and isEnable=1";
            try
            {
                System.Data.IDataReader reader = null;
                try
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            string classId = reader["classId"].ToString();
                            string methodUid = reader["methodUid"].ToString();
                            string taskName = reader["taskName"].ToString();
                            string beginTime = reader["beginTime"].ToString();
                            int cycle = (int)reader["cycle"];
                            // A NULL unit arrives as DBNull, which is not a string, so it falls
                            // back to "d".
                            string unit = reader["unit"] as string == null ? "d" : reader["unit"].ToString();
                            int second = 0;
                            // Caps the interval at 300: a cycle of 600 gives second = 300, while a
                            // cycle of 45 stays 45.
                            if (cycle >= 300)
                            {
                                second = 300;
                            }
                            else
                            {
                                second = cycle;
                            }

                            int isAsync = (int)reader["isAsync"];
                            // An isAsync value of 1 means asynchronous; any other value means
                            // synchronous.
                            bool ifAsync = (isAsync == 1 ? true : false);
                        }
                    }
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // 表eap_service_scheduling 不存在则返回
                if (scheduleLoaderLog.IsDebugEnabled)
                {
                    // Every failure, a missing table included, is swallowed; the stack trace is
                    // logged at Error level, and only when debug logging is enabled.
                    scheduleLoaderLog.Error(e.StackTrace);
                }
            }
        }

        private DateTime parseTimeStr(string timeStr)
        {
            // Defaults to the current time: null or unparsable input returns DateTime.Now, and
            // parsing follows the current culture.
            DateTime beginTime = DateTime.Now;
            if (timeStr != null)
            {
                try
                {
                    beginTime = Convert.ToDateTime(timeStr);
                }
                catch
                {
                    beginTime = DateTime.Now;
                }
            }
            return beginTime;
        }
        #endregion 装载服务
        #endregion 保留原来的接口,方便T3级别的客户不影响
    }
}
