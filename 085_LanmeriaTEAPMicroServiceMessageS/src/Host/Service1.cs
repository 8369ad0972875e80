/*
 * Windows service that, on start, configures Serilog, reads a JSON array of subscription entries
 * from the subItems app setting, passes each entry to MnsSubscribeService.Subscribe and logs the
 * outcome, then starts Zipkin tracing through ZipkinService. OnStop stops tracing and then logs
 * shutdown. Logging has to be configured first, because the later steps in this class and
 * ZipkinService's TraceLogger write through the static Log.Logger. ZipkinService.Start sits inside
 * the same try block as the subscription loop, so it runs only when parsing and every Subscribe
 * call complete without throwing.
 */
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.Services;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.mns;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using Serilog.Sinks.RollingFile;
using System;
using System.ComponentModel;
using System.Configuration;
using System.ServiceProcess;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host
{
    public class Service1 : ServiceBase
    {
        private IContainer components = null;

        public Service1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions from parsing or subscribing are caught and logged here, so OnStart returns
        /// normally and the service still reports as started.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            //配置logger
            ConfigLogFW();

            Log.Logger.Warning("服务启动");
            //订阅
            string subItemsContent = ConfigurationManager.AppSettings["subItems"];
            // An empty setting is only logged; execution continues into the try block regardless.
            if (string.IsNullOrEmpty(subItemsContent))
            {
                Log.Logger.Warning("配置文件中subItems为空");
            }
            try
            {
                var json = JsonConvert.DeserializeObject(subItemsContent);
                JArray subitems = json as JArray;
                MnsSubscribeService mnsservice = new MnsSubscribeService();
                foreach (JToken subItem in subitems)
                {
                    // Each element is read as an object with identity, theme, className and
                    // methodName; a missing property gives a null token, which Convert.ToString
                    // turns into an empty string.
                    var identity = Convert.ToString(subItem["identity"]);
                    var theme = Convert.ToString(subItem["theme"]);
                    var class_name = Convert.ToString(subItem["className"]);
                    var method_name = Convert.ToString(subItem["methodName"]);
                    // The boolean result only selects which log line is written; a failed entry
                    // does not stop the loop over the remaining entries.
                    var subres = mnsservice.Subscribe(class_name, method_name, identity, theme, "");
                    var sublog = string.Empty;
                    if (subres)
                    {
                        sublog = $"订阅成功,className:{class_name},methodName:{method_name},identity:{identity},theme:{theme}";
                    }
                    else
                    {
                        sublog = $"订阅失败,className:{class_name},methodName:{method_name},identity:{identity},theme:{theme}";
                    }
                    Log.Logger.Warning(sublog);
                }
                /** 启动追踪服务 **/
                ZipkinService.Start();
            }
            catch (JsonSerializationException ex)
            {
                // Reader errors and serialization errors get the same parse-failure message; any
                // other exception is logged by the last catch as a subscription failure.
                Log.Logger.Error($"配置文件中subItems解析失败:{ex.Message},subItems:{subItemsContent}", ex);
            }
            catch (JsonReaderException ex)
            {
                Log.Logger.Error($"配置文件中subItems解析失败:{ex.Message},subItems:{subItemsContent}", ex);
            }
            catch (Exception ex)
            {
                Log.Logger.Error($"订阅失败:{ex.Message},subItems:{subItemsContent}", ex);
            }
        }

        /// <summary>
        /// Sends output to the console and to daily files in the logs folder under the application
        /// base directory. The logger accepts Verbose, but both sinks keep only Warning and above,
        /// so Information events such as TraceLogger.LogInformation reach neither sink.
        /// </summary>
        void ConfigLogFW()
        {
            string appPath = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "logs") + System.IO.Path.DirectorySeparatorChar;
            string outputTemplate = "[{Timestamp:HH:mm:ss.FFF} {Level}] {Message} ({SourceContext:l}){NewLine}{Exception}";
            // RollingFile arguments in order: a path format with a {Date} placeholder (one file
            // per day), minimum level Warning, the template, no format provider, a 1073741824-byte
            // (1 GiB) limit per file, 31 files retained, no level switch, unbuffered writes, and
            // shared file access.
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .Enrich.WithProperty("SourceContext", null)
                .Enrich.FromLogContext()
                .WriteTo.Console(Serilog.Events.LogEventLevel.Warning, outputTemplate)
                .WriteTo.RollingFile(
                    appPath + "{Date}.log",
                    Serilog.Events.LogEventLevel.Warning,
                    outputTemplate,
                    null,
                    1073741824,
                    31,
                    null,
                    false,
                    true)
                .CreateLogger();
        }

        /// <summary>
        /// ZipkinService.Stop catches its own exceptions, so the closing warning is written even if
        /// stopping the tracer fails.
        /// </summary>
        protected override void OnStop()
        {
            ZipkinService.Stop();
            Log.Logger.Warning("服务结束");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.ServiceName = "Service1";
        }
    }
}
