using System;
using System.Net.Sockets;
using Ufida.T.EAP.Aop.Util;
using static Ufida.T.EAP.Aop.Util.SupportClass;
using Ufida.T.EAP.Logging;
using Ufida.T.DataStruct;  
 
namespace Ufida.T.EAP.Aop.Client
{ 
	public partial class ClientEventDispatcher:ThreadClass
	{ 
        private const int SendWaitTime=300;
		private bool stopped=false;
		private EventQuene events;  
		// used to tell subject to stay or quit
		private bool pleaseWaiting=true;

		// receive events from ClienReceiveHandler
		private ClientReceiveHandler receivehandler;

		// 错误的event
		private UEventInfo error=new UEventInfo(EventConstants.ERROR,null);
		private NetworkStream stream=null;
		// 发送的时候有异常统一放出，接收线程进行连接恢复
		private ClientChannel channel=null;
		// 成功发送消息的event
		private UEventInfo success=new UEventInfo(EventConstants.SENDSUCCESS,null);

		private int maxSendAttemps = GetInt("maxSendAttemps",3);
		private int dispatcher_sendinterval = GetInt("dispatcher_sendinterval", 50);
        public ClientEventDispatcher(ClientChannel channel, ClientReceiveHandler receive)
		{
            this.channel = channel;
            this.receivehandler = receive;
            events = new EventQuene();
            stream = channel.getStream();
		}

        public virtual bool PleaseWaiting
        {
            get => pleaseWaiting;
            set => pleaseWaiting = value;
        }
		/// <summary>
		/// send message ,if success return true,else return false;
		/// </summary>
		/// <returns></returns>
        private bool sendMessage(byte[] newbs)
		{
			bool ok=false;
			int errorCount=0;
			while( !stopped && errorCount < maxSendAttemps)
			{
				try{       
					stream.Write(newbs, 0, newbs.Length);
					errorCount=0;
					ok=true;
					break;                
				}catch(Exception e){
					channel.ReceiveHandler.addEvent(error);//ClientSendMessageExcetption
					errorCount++;
					try
					{
						TimeSpan ts = new TimeSpan(dispatcher_sendinterval*10000);
						System.Threading.Thread.Sleep(ts);
					}
					catch(Exception ei)
					{
					}
					if(EventConstants.REFUSEMESSAGE == e.Message) //server refuse this invoke or can't connect server
						break;
				}
			}
			return ok;
		}

		private bool loopSendMessage(UEventInfo info)
		{
            byte[] bs = getSendData(info);

            bool sendOk = sendMessage(bs);
            // check the stream  
            while (!sendOk)
			{ 
				if(stopped==true||info.getType()==EventConstants.EXIT)
				{// client is closing; info event is 
					break;
				}
				channel.ReceiveHandler.addEvent(error);// maybe stream is null  
				if(info.getType()==EventConstants.CALL)
				{ 
					// ClientChannel will maintain always,
					// when time out,maybe throw exceptions
					try
					{ 
						if(channel.isConnected()==false)
						{
							System.Threading.Thread.Sleep(SendWaitTime);   
							continue;
						} 
					}
					catch(Exception e)
					{ 
						Log.Error(e.StackTrace, e); 
						// client not find server or the server is some wrong, interrupt the aop action;
						return false; 
					}    
				}else{
					return false;
				}
                sendOk = sendMessage(bs);
			}
			return true;
		} 
        // stop the dispatcher;end the thread
        public virtual void halt()
		{
			lock(this)
			{ 
				stopped=true;
				notifyAll();
			}
		}

		public void addEvent(Object eventInfo)
		{ 
			events.Add(eventInfo); 
		}
	}
}
