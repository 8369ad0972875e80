/*
 * An attribute that only carries per-method settings: transaction use, scope option and isolation
 * level, logging, persistence, compression, encryption, serialization format and a server-side
 * plugin. Each setting is a plain property with a default, so a property that is not set keeps
 * that default.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Transactions;

namespace Ufida.T.EAP.Aop.Imp
{
	/// <summary>
	/// Service should implements the serialized interface
	/// </summary>
	/// 
	[Serializable]
    public sealed partial class ServiceMethod : Attribute
    {
		/// <summary>
		/// Defaults: transaction Required with TransactionScopeOption.Required and an unspecified
		/// isolation level, system logging, DSP persistence, no compression or encryption, binary
		/// serialization and no plugin.
		/// </summary>
		private AutoTran autoTran=AutoTran.Required;	
		private TransactionScopeOption tranSactionScopeOption=TransactionScopeOption.Required;
		private IsolationLevel isolationLevel=IsolationLevel.Unspecified;
        private LogIt logIt = LogIt.SysLog;

        private Persist persist = Persist.DSP;
		
        private CompressionLevel compressionLevel = CompressionLevel.NONE;
		private Engypt engypt=Engypt.NONE;
        private SerializeType serializeType = SerializeType.BIN;
        
        private Plugin pluginForServerInvoke = Plugin.NONE;
        public Engypt Engypt
		{
			get{ return engypt;}
			set{ engypt=value;}
		}

		public CompressionLevel CompressionLevel
		{
			get{ return compressionLevel;}
			set{compressionLevel=value;}
		}
		
		public ServiceMethod()
		{
		}

		public AutoTran AutoTran
		{
			get{ return this.autoTran;}
			set{ this.autoTran=value;}
		}

		public TransactionScopeOption TranSactionScopeOption
		{
			get{ return tranSactionScopeOption;}
			set{ tranSactionScopeOption=value;}
		}

		public IsolationLevel IsolationLevel
		{
			get{ return isolationLevel;}
			set{ isolationLevel=value;}
		}


        public LogIt LogIt
		{
			get{ return logIt;}
			set{ logIt=value;}
		}

        public Persist Persist
		{
			get{ return persist;}
			set{ persist=value;}
		}
		
        public SerializeType SerializeType
		{
			get{ return serializeType;}
			set{ serializeType=value;}
		}

        public Plugin PluginForServerInvoke
        {
            get { return pluginForServerInvoke; }
            set
            {
                pluginForServerInvoke = value;
            }
        }
    }
}
