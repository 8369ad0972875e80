/*
 * Provides one shared identifier built from the loopback address, the hash code of the first
 * thread to ask for it, and a UTC tick count. The VMID property creates this instance once and
 * caches it in a static field. Equals compares those fields plus guid, and createIndetifier packs
 * them into a byte array.
 */
using System;
using System.Net;
using System.Threading;
/// <summary>
/// 认为使用ip+hash+时间 基本可以唯一区分一个进程。
/// </summary>
namespace Ufida.T.EAP.Aop.Util
{
    /**
    * Factory class to create unique identifiers that are either iteratable
    * or apply across class loaders.
    *
    * 认为使用ip+hash+时间 基本可以唯一区分一个进程。
    *
    */
    [Serializable()]
    public sealed class VMIDFactory : Ufida.T.EAP.Aop.Util.VMID
    {
        private IPAddress inetAddress = null;
        private int address = 0;
        private int hash = 0;
        private long time = DateTime.UtcNow.Ticks;
        private Guid guid;
        /// <summary>
        /// This field holds the single cached instance that the VMID property returns.
        /// </summary>
        private static VMID vmid = null;


        // 仅共享ip+hash
        private VMIDFactory(IPAddress inetAddress, long time, int hash)
        {
            this.inetAddress = inetAddress;
            this.time = time;
            this.hash = hash;

            // The dotted address text is packed into one int by translate.
            address = translate(inetAddress);
        }

        // return IPAddress of local host. can be cached by clients
        public static IPAddress LocalHost
        {
            get
            {
                // This returns the loopback address, not a network interface address, so the
                // address part is identical on every host.
                return IPAddress.Loopback;
            }
        }

        /**
         *
         * 创建VMID.
         * 包括时间，UUID，address,hash.
         * @return VMID the created VMID
         */
        public static VMID VMID
        {
            get
            {
                // The instance is built on the first read only, and later reads return the same
                // object.
                if (vmid == null)
                {
                    IPAddress addr = LocalHost;
                    // The hash comes from whichever thread reads the property first.
                    int hash = Thread.CurrentThread.GetHashCode();

                    //使用ip+hash+时间 基本可以唯一区分一个进程。
                    vmid = new VMIDFactory(addr, DateTime.UtcNow.Ticks, hash);
                }

                return VMIDFactory.vmid;
            }
        }
		private static long clientID = 0;
        public long ClientID
		{
			get 
			{
                // Each read returns the current local time in ticks, not a stored value, so two
                // reads normally differ.
                return DateTime.Now.Ticks;				
			}
		}
        public override int GetHashCode()
        {
            return guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == this)
                return true;
            else if (obj is VMIDFactory)
            {
                VMIDFactory factory = (VMIDFactory)obj;
                // All four parts must match. The address is compared null-aware, and time must be
                // the exact tick value.
                if (factory.hash == this.hash
                        && ((factory.inetAddress == null) ? (this.inetAddress == null) : (factory.inetAddress.Equals(this.inetAddress)))
                        && factory.time == this.time
                        && factory.guid.Equals(this.guid))
                    return true;
            }
            
            return false;
        }

        private int translate(IPAddress localaddress)
        {
            string[] ips = localaddress.ToString().Split('.');
            int addr = 0;
            for (int i = 3; i >= 0; i--)
            {
                int v = Convert.ToInt32(ips[i]);
                addr = addr | v;
                if (i != 0)
                    addr = addr << 8;
            }
            return addr;
        }
        private string translateToString(int packed)
        {
            char[] addr = new char[4];
            for (int i = 0; i < 4; i++)
            {
                addr[3 - i] = (char)(packed & 0xFF);
                packed >>= 8;
            }
            return new String(addr);
        }

        /**
         *  创建VMID 二进制浏览
         * @return VMID a byte浏览ID的二进制
         */
        public byte[] createIndetifier()
        {
            //fit4 + 8 = 12
            byte[] guidb = guid.ToByteArray();

            // The GUID fills bytes 0 to 11, and the four hash bytes overwrite bytes 12 to 15.
            byte[] tmp = BitConverter.GetBytes(this.hash);
            byte[] ba1 = new byte[12 + tmp.Length];
            guidb.CopyTo(ba1, 0);
            tmp.CopyTo(ba1, 12);

            // Next come 8 bytes of time and then 4 bytes of packed address, all in the machine's
            // byte order, for a total of 28 bytes.
            tmp = BitConverter.GetBytes(this.time);
            byte[] ba2 = new byte[ba1.Length + tmp.Length];
            ba1.CopyTo(ba2, 0);
            tmp.CopyTo(ba2, ba1.Length);

            //fit 4
            tmp = BitConverter.GetBytes(address);
            byte[] result = new byte[ba2.Length + tmp.Length];
            ba2.CopyTo(result, 0);
            tmp.CopyTo(result, ba2.Length);

            return result;
        }
    }
}
