using System;
using System.IO.Compression;
#if(!MONO)
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip.Compression;
#endif
namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// 事件的数据定义对象
    /// </summary>
    [Serializable]
    public sealed partial class UEventInfo
    {
        private byte header1 = 0xfb;
        private byte header2 = 0xfc;
        private byte ver = 0x01;
        private byte header = 0xFB;
        private byte contentLength1 = 0x00;
        private byte contentLength2 = 0x00;
        private byte contentLength3 = 0x00;
        private byte compress = 0;
        private byte tail = 0xFC;
        private byte[] callId = new byte[8];
        private byte[] cuidBytes = new byte[8];
        private byte[] classUidBytes = new byte[8];
        private byte[] methodUidBytes = new byte[8];
        private global::T.M msg = null;
        private string message = null;
        private string indetifier = null;
        /// <summary>
        /// 设置是否是同步事件
        /// </summary>

        public bool Sync
        {
            get { return (header1 & 0x08) == 0x08; }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xF7 | 0x08);
                }
                else
                {
                    header1 = (byte)(header1 & 0xF7);
                }
            }
        }

        /// <summary>
        ///  获取序列化的事件信息
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// 设置或获取事件的具体信息
        /// </summary>
        public string Indetifier
        {
            get { return indetifier; }
            set { indetifier = value; }
        }

        /// <summary>
        ///  方法是否被成功执行
        /// </summary>
        public bool Success
        {
            get
            {
                return (header1 & 0x04) == 0x04;
            }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xFB | 0x04);
                }
                else
                {
                    header1 = (byte)(header1 & 0xFB);
                }
            }
        }

        /// <summary>
        ///  事件是否被编码
        /// </summary>
        public bool Encrypt
        {
            get
            {
                return (header1 & 0x01) == 0x01;
            }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xFE | 0x01);
                }
                else
                {
                    header1 = (byte)(header1 & 0xFE);
                }
            }
        }

        /// <summary>
        ///  事件是否被压缩
        /// </summary>
        public byte Compress
        {
            get { return this.compress; }
            set { this.compress = value; }
        }

        /// <summary>
        /// 设置或获取调用Id
        /// </summary>
        public byte[] CallID
        {
            get { return callId; }
            set { this.callId = value; }
        }
        /// <summary>
        /// 设置或获取应用Id
        /// </summary>
        public byte[] Cuid
        {
            get { return cuidBytes; }
            set { this.cuidBytes = value; }
        }
        /// <summary>
        /// 设置或获取资源类Id
        /// </summary>
        public byte[] ClassUid
        {
            get { return classUidBytes; }
            set { this.classUidBytes = value; }
        }
        /// <summary>
        /// 设置或获取操作方法Id
        /// </summary>
        public byte[] MethodUid
        {
            get { return methodUidBytes; }
            set { this.methodUidBytes = value; }
        }

        /// <summary>
        /// 判断事件是否为广播
        /// </summary>
        public bool Broadcast
        {
            get
            {
                return (header1 & 0x02) == 0x02;
            }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xFD | 0x02);
                }
                else
                {
                    header1 = (byte)(header1 & 0xFD);
                }
            }
        }

        /// <summary>
        /// 判断事件是否为优先
        /// </summary>
        public bool PriorityBroadcast
        {
            get { return (header1 & 0x05) == 0x05; }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xF9 | 0x05);
                }
                else
                {
                    header1 = (byte)(header1 & 0xF9);
                }
            }
        }

        /// <summary>
        /// 判断事件是否为组播类型
        /// </summary>
        public bool MutiCast
        {
            get
            {
                return (header1 & 0x03) == 0x03;
            }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xF9 | 0x03);
                }
                else
                {
                    header1 = (byte)(header1 & 0xF9);
                }
            }
        }

        /// <summary>
        /// 事件执行过程是否出错
        /// </summary>
        public bool ThrowException
        {
            get
            {
                return (header1 & 0x06) == 0x06;
            }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xF9 | 0x06);
                }
                else
                {
                    header1 = (byte)(header1 & 0xF9);
                }
            }
        }
        /// <summary>
        /// 是否请求
        /// </summary>
        public bool Request
        {
            get
            {
                return (header1 & 0x07) == 0x07;
            }
            set
            {
                if (value)
                {
                    header1 = (byte)(header1 & 0xF9 | 0x07);
                }
                else
                {
                    header1 = (byte)(header1 & 0xF9);
                }
            }
        }

        /// <summary>
        /// 设置或获取实际产生事件的消息
        /// </summary>
        public global::T.M M
        {
            get { return this.msg; }
            set { this.msg = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message"></param>
        public UEventInfo(string message)
        {
            this.Message = message;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public UEventInfo()
        {
        }
        /// <summary>
        /// 清除变量方法
        /// </summary>
        public void clear()
        {
            this.message = null;
            tail = 0xFC;
            this.Indetifier = null;
        }

        /// <summary>
        /// 返回事件对象的字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Indetifier;
        }

        /// <summary>
        /// 判断事件是否等价
        /// 以message来进行判断
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            else if (!(o is UEventInfo))
            {
                return false;
            }
            else
            {
                if (((UEventInfo)o).Message == null)
                {
                    return false;
                }
                else
                {
                    return ((UEventInfo)o).Message.Equals(this.Message);
                }
            }
        }

        public override int GetHashCode()
        {
            return (Message == null) ? 0 : Message.GetHashCode();
        }
    }
}
