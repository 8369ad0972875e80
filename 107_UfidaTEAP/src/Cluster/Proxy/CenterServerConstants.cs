using System.Xml;


// IPC通道(可实现同一机器的跨进程调用,较为高效)
// 远程通道(可实现跨机器的进程间调用)
namespace Ufida.T.EAP.Cluster.Proxy
{
	public sealed class CenterServerConstants
    {
        private CenterServerConstants(){}
        static CenterServerConstants()
        {
#warning 开发人员、实施人员注意：集群配置需要配置2(处)
            //1)cluster.server.config，配置集群结点的链接方式
			// Process-tcp	实现同一机器上进程间的通信
			// Machine-http	实现跨机器、但同一网段的HTTP操作。
            //2) TPlugin_StartUP.xml 集群方式还是直连
			//<Remote type = "Proxy" url="http://127.0.0.1:9999/Plat" />
            //如果是服务器集群：
            //<Remote type="Cluster" url="CenterServer:9999;CenterServer2:9999" />
            XmlComponentLoader x = new XmlComponentLoader("./cluster.server.config");
            XmlNode tcpProcess = x.Components["Channel.process-tcp"];
            RemotingTcpURL = tcpProcess["Service"]["path"].InnerText;
        }

        private static CenterServerConstants CONSTANTS;
        public static string RemotingTcpURL = ""; // 远程通道URL
        public static string RemotingIpcURL = "";  // IPC 通道URL
    }
}
