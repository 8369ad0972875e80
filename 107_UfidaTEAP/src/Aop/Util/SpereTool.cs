/*
 * Static helpers for the messaging layer: copying objects, hex and integer byte packing, the
 * registration frame, TCP and multicast frames, stream reading, gzip and hashing. Outgoing events
 * are serialized with BinaryFormatter and framed by UConnection.computeCheckData; getTCPSendData
 * then optionally gzips and encrypts the payload, stamps a checksum byte and drops the buffer's
 * first 8 bytes. getTCPReiceiveObj and getMutiCastReiceiveObj reverse this by checking,
 * decrypting, gunzipping and deserializing. getRegisterBytes pairs with getRegisterInfo, and
 * getRefOrOutArgs with getReturnRefOrOutArgs.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Aop.Imp;
using ICSharpCode.SharpZipLib.GZip;
namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// 框架基础接口类.
    /// </summary>
    public sealed class SpereTool
    {
        /// <summary>
        /// Chunk size for reading decompressed data in deCompressData.
        /// </summary>
        public const int BUFFERSIZE = 4096;

        #region 对象克隆
        /// <summary>
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static object deepCopyBySerlizer(object obj)
        {
            // Round-trips obj through the XML helper's string form and back into obj's runtime
            // type; a null obj throws at GetType.
            return XML.Deserialize(XML.Serializetostr(obj), obj.GetType());
        }

        /// <summary>
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static byte[] getObjectBuffer(object obj)
        {
            ByteArrayOutputStream bos = new ByteArrayOutputStream();
            // Serializes with BinaryFormatter, which requires every object in the graph to be
            // marked serializable.
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(bos, obj);
            bos.Flush();
            bos.Close();
            return bos.GetBuffer();
        }

        #endregion 对象克隆

        #region 从report中装载持久化的对象rap
        /// <summary>
        /// 从report中装载持久化的对象
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static object DeserializePersistObject(FileStream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // Reads one BinaryFormatter graph from the stream's current position; the caller keeps
            // ownership of the stream.
            return formatter.Deserialize(stream);
        }

        public static object XmlDeserializePersistObject(FileStream stream, Type classType)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(classType);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTD processing is prohibited and no resolver is set, so a document containing a DTD
            // fails to load, and no external resource is fetched while reading.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return xmlSerializer.Deserialize(XmlReader.Create(stream, settings));
        }
        #endregion 从report中装载持久化的对象
        #region 对象克隆功能
        public static object shallowCopyByProperty(object obj)
        {
            return null;
        }

        public static object shallowCloneByFields(object obj)
        {
            Type type = obj.GetType();
            // The runtime type needs a parameterless constructor; otherwise
            // Activator.CreateInstance throws.
            object o = Activator.CreateInstance(type);// 不用java 的

            // Private fields declared in base classes are not returned by GetFields on the derived
            // type, so they are not copied; static fields are written back with their own values.
            FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static
                                                | BindingFlags.Instance);
            System.Reflection.FieldInfo fi = null;
            System.Runtime.Serialization.ISerializable iSerial = obj as System.Runtime.Serialization.ISerializable;
            // For ISerializable objects, fields marked XmlIgnore are skipped; other objects get
            // every returned field copied. The copy is shallow, so reference fields end up shared
            // by both objects.
            if (iSerial != null)
            {
                System.Collections.ArrayList objFieldsInfo = new ArrayList();
                foreach (FieldInfo field in fields)
                {
                    if (System.Attribute.GetCustomAttribute(field, typeof(System.Xml.Serialization.XmlIgnoreAttribute)) == null)
                    {
                        objFieldsInfo.Add(field);
                    }
                }
                IEnumerator fieldsInfoEnum = objFieldsInfo.GetEnumerator();
                while (fieldsInfoEnum.MoveNext())
                {
                    fi = (System.Reflection.FieldInfo)fieldsInfoEnum.Current;
                    fi.SetValue(o, fi.GetValue(obj));
                }
                return o;
            }

            foreach (FieldInfo field in fields)
            {
                field.SetValue(o, field.GetValue(obj));
            }
            return o;
        }

        public static void shallowCopyToByFields(object from, object to)
        {
            // Throws when the runtime types differ, even if one derives from the other.
            if (to.GetType() != from.GetType())
                throw new Exception();
        }
        #endregion 对象克隆功能
        #region 处理异步目录获得被调用的类实际返回的数据
        /// <summary>
        /// 处理异步目录获得被调用的类实际返回的数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        public static object getAyncValidReturnObject(Type type, object o)
        {
            return o;
        }
        #endregion 处理异步目录获得被调用的类实际返回的数据


        #region 得到一个异常的根——异常链的最后的异常
        /// <summary>
        /// 得到一个异常的根——异常链的最后的异常
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static Exception getRootException(Exception e)
        {
            // Unwraps a reflection invocation wrapper first, then steps down at most one more
            // level: for a TargetInvocationException around A around B around C, the result is B,
            // not C. A null input returns null.
            if (e is System.Reflection.TargetInvocationException)
            {
                e = ((System.Reflection.TargetInvocationException)e).InnerException;
            }
            if (e != null && e.InnerException != null)
                e = e.InnerException;
            return e;
        }

        #endregion 得到一个异常的根

        #region 16进制装换
        #region Hex类型转换

        /// <summary>
        /// Convert a byte array to a hexadecimal string.
        /// </summary>
        /// <param name="array">Byte to Convert.</param>
        /// <returns>String.</returns>
        public static string GetHexString(byte[] bytes)
        {
            // Each byte becomes two lowercase digits, high nibble first: 0xAB gives "ab", so the
            // result is twice as long as the array; a null array throws.
            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF];
            }
            return new string(chars);
        }

        /// <summary>
        /// Lookup table indexed by a nibble value from 0 to 15.
        /// </summary>
        private static char[] hexDigits = {
                                              '0', '1', '2', '3', '4', '5', '6', '7',
                                              '8', '9', 'a', 'b', 'c', 'd', 'e', 'f'};

        /// <summary>
        /// Convert a byte array to a hexadecimal string.
        /// </summary>
        /// <param name="arrByte">Byte to Convert.</param>
        /// <param name="reverse">True to reverse the bytes; otherwise false.</param>
        /// <returns>String.</returns>
        public static string ConvertBytesToHex(byte[] arrByte, bool reverse)
        {
            StringBuilder strBuilder = new StringBuilder();

            // On little-endian machines the bytes are always written last to first, whatever
            // reverse says: { 0x01, 0xAB } gives "ab01". Forward order is used only on big-endian
            // hardware with reverse false.
            if (reverse || BitConverter.IsLittleEndian)
            {
                for (int i = arrByte.Length; i > 0; i--)
                {
                    strBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0:x2}", arrByte[i - 1]);
                }
            }
            else
            {
                for (int i = 0; i < arrByte.Length; i++)
                {
                    strBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0:x2}", arrByte[i]);
                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Convert a hexadecimal string to a byte array.
        /// </summary>
        /// <param name="value">String to convert.</param>
        /// <returns>Byte array.</returns>
        public static byte[] ConvertHexToBytes(string value)
        {
            // Null or empty input returns null, not an empty array. An odd trailing character is
            // ignored, so "0a1" gives { 0x0A }, and a non-hex pair makes byte.Parse throw.
            if (null == value || 0 >= value.Length) return null;

            byte[] arrBytes = new byte[value.Length / 2];
            for (int i = 0; i < value.Length / 2; i++)
            {
                arrBytes[i] = byte.Parse(value.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return arrBytes;
        }
        #endregion Hex类型转换
        #endregion 16进制装换
        #region vmid操作
        /// <summary>
        /// 根据类或方法的全名计算其唯一的VMID
        /// </summary>
        /// <param name="String"></param>
        public static byte[] getMethodUIDString(MethodBase m)
        {
            return null;
        }

        /// <summary>
        /// 判断obj是否是superClass的子类或实现其接口
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="superClass"></param>
        /// <returns></returns>
        public static bool isExtendsClass(Type obj, Type superClass)
        {
            // IsAssignableFrom is also true for the type itself and for interfaces it implements.
            return superClass.IsAssignableFrom(obj);
        }
        /// <summary>
        /// 得到方法的参数类型
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public static Type[] getParametersType(MethodBase method)
        {
            // Types come back in declaration order; ref and out parameters appear as their by-ref
            // types.
            return Array.ConvertAll(method.GetParameters(), p => p.ParameterType);
        }

        public static byte[] getIntbytes(int forIntValue)
        {
            // Big-endian order: 300 becomes { 0, 0, 1, 44 }; readInt reverses it.
            return new byte[] { ((byte)((forIntValue >> 24) & 0xff)), ((byte)((forIntValue >> 16) & 0xff)),
                        ((byte)((forIntValue >> 8) & 0xff)), ((byte)(forIntValue & 0xff)) };
        }

        public static bool vmidEqual(byte[] vmid1, byte[] vmid2)
        {
            if (vmid1 == null || vmid2 == null)
            {
                Console.WriteLine("Debug========vmidEqual null");
                return false;
            }
            // Only the first vmid1.Length bytes are compared, so a longer vmid2 with the same
            // start counts as equal; a null on either side gives false.
            for (int i = 0; i < vmid1.Length; i++)
            {
                if (vmid1[i] != vmid2[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion  vmid操作
        #region 类型转换
        public static string getStrFromBytes(byte[] bytes)
        {
            // UTF7Encoding.Default is the inherited static Encoding.Default, so this and the other
            // UID conversions use the platform default encoding, not UTF-7.
            return System.Text.UTF7Encoding.Default.GetString(bytes);
        }

        public static int readInt(byte[] fourbyte)
        {
            uint u0 = fourbyte[0];
            uint u1 = fourbyte[1];
            uint u2 = fourbyte[2];
            uint u3 = fourbyte[3];
            // Reads four bytes big-endian; a first byte of 0x80 or higher gives a negative int.
            return (int)(u0 << 24) | (((int)u1) << 16) | (((int)u2) << 8) | ((int)u3);
        }
        public static byte[] getUIDBytesByString(string s)
        {
            return System.Text.UTF7Encoding.Default.GetBytes(s);
        }

        /// <summary>
        /// 由于Linux环境下，SessionID为32位，Windows环境，SessionID为24位
        /// 为了避免在虚拟化环境下出现不一致的情况，调整为32位，以Windows端的数据为准。
        /// 如果大于32位，则截取前32位，如果小于32位，则添加
        /// </summary>
        /// <param name="cuid"></param>
        /// <returns></returns>
        public static string changeCuidStr(string cuid)
        {
            // Forces exactly 32 characters: longer ids are cut, and shorter ones get filler.
            if (cuid.Length == 32)
            {
                return cuid;
            }
            else if (cuid.Length > 32)
            {
                return cuid.Substring(0, 32);
            }
            else
            {
                //小于32的，开始添加
                StringBuilder strBuilder = new StringBuilder(32);
                // The filler text starts with cuid itself, hyphens removed, and only then the GUID
                // digits. A 24-character id therefore gets its own first 8 characters appended,
                // while a 10-character id gets itself again plus 12 GUID hex digits. A null cuid
                // throws.
                string padding = cuid + System.Guid.NewGuid().ToString();
                padding = padding.Replace("-", "");
                strBuilder.Append(cuid);
                strBuilder.Append(padding.Substring(0, 32 - cuid.Length));
                cuid = strBuilder.ToString();
            }
            return cuid;
        }

        public static string getUIDStringByBytes(byte[] bs)
        {
            return System.Text.UTF7Encoding.Default.GetString(bs);
        }
        public static void printVmid(byte[] vmid)
        {
            for (int i = 0; i < vmid.Length; i++)
            {
                Console.Write((sbyte)vmid[i]+":");
            }
            Console.WriteLine();
        }
        #endregion 类型转换

        #region RPM帧格式转换
        public static byte[] getRegisterBytes(byte[] cuids, bool longConn, bool isSwitch, bool webCall, string sessionID,
            short sessionout, string useName, string password)
        {
            // Builds a frame with a single cuid, which must hold at least 32 bytes; when webCall
            // is false, the user name and password are blanked.
            RegisterInfo info = new RegisterInfo();
            info.cuids = new byte[][] { cuids };
            info.longConn = (byte)(longConn ? 1 : 0);
            info.isSwitch = (byte)(isSwitch ? 1 : 0);
            info.webCall = (byte)(webCall ? 1 : 0);
            info.sessionid = sessionID;
            if (webCall)
            {
                info.sessionout = sessionout;
                info.username = useName;
                info.password = password;
            }
            else
            {
                info.sessionout = sessionout;
                info.username = "";
                info.password = "";
            }
            return getRegisterBytes(info);
        }

        public static byte[] getUnRegisterBytes(byte[] cuids, bool longConn)
        {
            RegisterInfo info = new RegisterInfo();
            info.cuids = new byte[][] { cuids };
            info.longConn = (byte)(longConn ? 1 : 0);

            // An unregister frame always carries isSwitch 0, an empty session, a session timeout
            // of 120 and unregister 1.
            info.isSwitch = (byte)(false ? 1 : 0);
            info.sessionid = "";
            info.webCall = 0;
            info.sessionout = 120;
            info.username = "";
            info.password = "";
            info.unregister = 1;
            return getRegisterBytes(info);
        }

        /// <summary>
        /// 根据info获取register的字节
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private static byte[] getRegisterBytes(RegisterInfo info)
        {
            // Layout: 32 bytes per cuid, the longConn, isSwitch and webCall flag bytes, then
            // session id, user name and password each preceded by a one-byte length, then
            // sessionout and unregister as 4-byte big-endian ints.
            byte[] usernameBytes = info.username != null ? getUIDBytesByString(info.username) : new byte[0];
            byte[] passwordBytes = info.password != null ? getUIDBytesByString(info.password) : new byte[0];
            //20个byte加上3个string的长度
            int bSize = 20 + info.cuids.Length * 32 +
                        (info.sessionid != null ? info.sessionid.Length : 0) +
                        usernameBytes.Length + passwordBytes.Length;
            // The fixed bytes after the cuids are 3 flags, 3 lengths and 8 int bytes, 14 in all,
            // so the last 6 of the 20 reserved stay zero. Example: one cuid, session "abc", user
            // "u" and an empty password give 20 + 32 + 3 + 1 = 56 bytes.
            byte[] bytes = new byte[bSize];
            int start = 0;
            for (int i = 0; i < info.cuids.Length; i++)
            {
                Array.Copy(info.cuids[i], 0, bytes, start, 32);
                start += 32;
            }
            bytes[start++] = info.longConn;
            bytes[start++] = info.isSwitch;
            bytes[start++] = info.webCall;
            // preserve remembers the slot of the length byte, which is filled in after the string
            // is copied; a length of 256 or more wraps in this single byte.
            int preserve = start++;
            if (info.sessionid != null && info.sessionid.Length > 0)
            {
                Array.Copy(getUIDBytesByString(info.sessionid), 0, bytes, start, info.sessionid.Length);
                start += info.sessionid.Length;
            }
            bytes[preserve] = (byte)(start - preserve - 1);//session的长度
            //为了兼容老的帧格式
            preserve = start++;
            if (info.username != null && info.username.Length > 0)
            {
                Array.Copy(usernameBytes, 0, bytes, start, usernameBytes.Length);
                start += usernameBytes.Length;
            }
            bytes[preserve] = (byte)(start - preserve - 1);
            preserve = start++;
            if (info.password != null && info.password.Length > 0)
            {
                Array.Copy(passwordBytes, 0, bytes, start, passwordBytes.Length);
                start += passwordBytes.Length;
            }
            bytes[preserve] = (byte)(start - preserve - 1);


            Array.Copy(getIntbytes(info.sessionout), 0, bytes, start, 4);
            start += 4;
            Array.Copy(getIntbytes(info.unregister), 0, bytes, start, 4);
            start += 4;
            return bytes;
        }

        /// <summary>
        /// Reads back only the first cuid, the three strings and the two ints; the flag bytes at
        /// offsets 32 to 34 are skipped, so longConn, isSwitch and webCall keep their defaults. Any
        /// read past the end is logged and yields null.
        /// </summary>
        public static RegisterInfo getRegisterInfo(byte[] bytes)
        {
            int start = 0;
            int end =17;//除去长连接和isSwitch之外，还剩多少个字节
            try
            {
                RegisterInfo info = new RegisterInfo();
                info.cuids = new Byte[1][];

                for (int i = 0; i < 32; i = i + 32)
                {
                    byte[] cuid = new byte[32];
                    Array.Copy(bytes, i, cuid, 0, 32);
                    info.cuids[i / 32] = cuid;
                }
                start = 32 + 3;
                info.sessionid = getDataFromBytes(bytes, ref start);
                info.username = getDataFromBytes(bytes, ref start);
                info.password = getDataFromBytes(bytes, ref start);
                byte[] b = new byte[4];
                Array.Copy(bytes, start, b, 0, 4);
                start += 4;
                info.sessionout = readInt(b);
                Array.Copy(bytes, start, b, 0, 4);
                start += 4;
                info.unregister = readInt(b);
                return info;
            }
            catch (Exception e)
            {
                var log = LogFactory.getLog(typeof(SpereTool));
                log.Error(e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 从bytes互换出string来
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="start">开始的位置，读取后下一次应该从新的位置开始让用来读取</param>
        /// <returns></returns>
        private static string getDataFromBytes(byte[] bytes, ref int start)
        {
            // A length byte of 0 yields null, so an empty string written by getRegisterBytes comes
            // back as null.
            byte b = bytes[start++];
            if (b > 0)
            {
                byte[] data=new byte[b];
                Array.Copy(bytes,start,data,0,b);
                start = start + b;
                return getUIDStringByBytes(data);
            }
            return null;
        }

        public static CompressionLevel getCompressLevel(byte level)
        {
            // Unknown level bytes fall back to DEFAULT_COMPRESSION.
            switch (level)
            {
                case (byte)EAP.Aop.Imp.CompressionLevel.NoCompression:
                    return EAP.Aop.Imp.CompressionLevel.NoCompression;
                case (byte)EAP.Aop.Imp.CompressionLevel.BestSpeed:
                    return EAP.Aop.Imp.CompressionLevel.BestSpeed;
                case (byte)EAP.Aop.Imp.CompressionLevel.DEFAULT_COMPRESSION:
                    return EAP.Aop.Imp.CompressionLevel.DEFAULT_COMPRESSION;
                case (byte)EAP.Aop.Imp.CompressionLevel.BEST_COMPRESSION:
                    return EAP.Aop.Imp.CompressionLevel.BEST_COMPRESSION;
                default:
                    return EAP.Aop.Imp.CompressionLevel.DEFAULT_COMPRESSION;
            }
        }
        #endregion RPM帧格式转换
        #region 设置ref和out参数的返回值
        /// <summary>
        /// 得到ref接送方法的返回值
        /// 设置与参数类型相同的参数
        /// </summary>
        /// <param name="pis">参数</param>
        /// <param name="args">参数值</param>
        /// <param name="returnargs">需要返回的对象</param>
        public static void getReturnRefOrOutArgs(ParameterInfo[] pis, object[] args, object returnargs)
        {
            Console.WriteLine("设置返回值数据");
            Type t = returnargs.GetType();
            int index = 0;
            foreach (ParameterInfo pi in pis)
            {
                Console.WriteLine("设置返回值数据" + pi.Name);
                // Only by-ref parameters (out ones included) and parameters of exactly the return
                // object's type get a value; all others are set to null.
                if (pi.ParameterType.IsByRef || (t == pi.ParameterType && pi.ParameterType.IsPointer == false))
                {
                   
                    // Property_N is looked up with string as its property type, so only string
                    // values are copied back. N counts by-ref parameters in order, matching the
                    // numbering in getRefOrOutArgs.
                    PropertyInfo p1 = t.GetProperty("Property_" + index, typeof(string));
                    if (p1 != null)
                    {
                        Console.WriteLine("设置返回值数据2" + pi.Name);
                        args[pi.Position] = p1.GetValue(returnargs, null);
                    }
                    else
                    {
                        object o = Activator.CreateInstance(pi.ParameterType);
                        args[pi.Position] = pi.ParameterType.IsByRef ? o : null;
                    }
                }
                else
                {
                    args[pi.Position] = null;
                }
                if (pi.ParameterType.IsByRef) index++;
            }
        }

        public static object getRefOrOutArgs(ParameterInfo[] pis, object[] args)
        {
            // Adds a Property_N member for each ref or out parameter to a type from PropertyUtil
            // and stores the argument in it. N starts at 0 and counts only those parameters, so
            // for (int a, ref string b, out int c), b becomes Property_0 and c becomes Property_1.
            Type t = PropertyUtil.createJsonType();
            object o = Activator.CreateInstance(t);
            int i = 0;
            foreach (ParameterInfo info in pis)
            {
                if (info.IsOut || info.ParameterType.IsByRef)
                {
                    PropertyUtil.addProperty("Property_" + i, info.ParameterType, t);
                }
                if (info.ParameterType.IsByRef || info.IsOut)
                {
                    o.SetPropertyValue("Property_" + (i++), args[info.Position]);
                }
            }
            return o;
        }
        #endregion 设置ref和out参数的返回值
        #region 得到发送消息的数据
        /// <summary>
        /// 得到发送消息的数据
        /// </summary>
        /// <param name="info">发送的消息</param>
        /// <returns></returns>
        public static byte[] getTCPSendData(UEventInfo info)
        {
            byte[] datas = getTCPBytesFromObject(info);
            // The compress level and encrypt flag are read from fixed header offsets of the frame
            // built by getTCPBytesFromObject; everything from FRAME_HEAD_LENGTH + 8 on is payload.
            byte compress = datas[(UConnection.VMID_LEN + 1) * 3 + 32];
            byte engrypt_raw = datas[(UConnection.VMID_LEN + 1) * 3 + 33];//如果chiper为空的话，engrypt=0,否则engrypt=1
            bool engryptBit = engrypt_raw != 0 ? true : false;
            int length = datas.Length;
            byte[] sendBytes = null;

            // Compression happens only when the header asks for it and the whole frame is longer
            // than LimitSize_bigByte; smaller frames keep their payload unchanged.
            if ((byte)EAP.Aop.Imp.CompressionLevel.NoCompression != compress && length > UConnection.LimitSize_bigByte)
            {
                //大，需要压缩
                byte[] content = new byte[length - UConnection.FRAME_HEAD_LENGTH-8];//帧头数据
                Array.Copy(datas, UConnection.FRAME_HEAD_LENGTH+8, content, 0, length - UConnection.FRAME_HEAD_LENGTH-8);
             
                //对数据进行压缩
                try
                {
                    content = UConnection.compressData(content, getCompressLevel(compress));
                }
                catch (Exception)
                {
                    throw;
                }
                sendBytes = new byte[UConnection.FRAME_HEAD_LENGTH + 8 + content.Length];
                Array.Copy(content, 0, sendBytes, UConnection.FRAME_HEAD_LENGTH + 8, content.Length);
            }
            else
            {
                //小数据
                sendBytes = new byte[length];
                Array.Copy(datas, UConnection.FRAME_HEAD_LENGTH + 8, sendBytes, UConnection.FRAME_HEAD_LENGTH + 8, length - UConnection.FRAME_HEAD_LENGTH-8);
            }
            // The header is copied over after the payload, so the new frame keeps the original
            // header whatever the payload's new length.
            Array.Copy(datas, 0, sendBytes, 0, UConnection.FRAME_HEAD_LENGTH + 8);
            //对内容进行加密
            if (engryptBit)
            {
                // Encryption runs on the payload after compression, and the checksum below is
                // taken over the encrypted bytes; the receiver checks and decrypts before it
                // decompresses.
                Array.Copy(UConnection.engyptData(sendBytes, UConnection.FRAME_HEAD_LENGTH + 8, sendBytes.Length - UConnection.FRAME_HEAD_LENGTH -8), 0,
                    sendBytes, UConnection.FRAME_HEAD_LENGTH + 8, sendBytes.Length - UConnection.FRAME_HEAD_LENGTH-8);
            }
            //简单的校验位
            sendBytes[UConnection.FRAME_HEAD_LENGTH + 4] = UConnection.getCheckByte(sendBytes, UConnection.FRAME_HEAD_LENGTH + 8, sendBytes.Length - UConnection.FRAME_HEAD_LENGTH-8);
            
            // The first 8 bytes of the working buffer are not sent, so the checksum byte written
            // at FRAME_HEAD_LENGTH + 4 sits at FRAME_HEAD_LENGTH - 4 in the returned frame.
            byte[] sendBytes1 = new byte[sendBytes.Length - 8];
            Array.Copy(sendBytes, 8, sendBytes1, 0, sendBytes1.Length);

            return sendBytes1;
        }
        #endregion 得到发送消息的数据
        #region 所有String都强制进行UTF编码处理——添加方法——by2009_09_16
        public static byte[] getTCPRegisterBytes(Socket socket)
        {
            object o = socket.RemoteEndPoint;
            // Any endpoint type other than IPEndPoint makes the method return null.
            if (o is System.Net.IPEndPoint)
            {
                return getStrBytes(UConnection.REGISTER_STR);
            }
            new OperateNotPermittedException("LOC_BBFCC2D000210024",
                                                                  "远程端口类型不能为[{0}]", ErrorSourceType.UBFAOP,
                                                                  o.GetType().Name);
            return null;
        }

        public static byte[] getTCPReceiveBytes(Socket socket)
        {
            
            // Reads exactly FRAME_HEAD_LENGTH + 8 bytes, blocking until all of them have arrived.
            byte[] bs = new byte[UConnection.FRAME_HEAD_LENGTH+8];
            batchReadData(bs, socket);
            
            // If the buffer reads as the text T21, it is unpacked as a serialized object, and a
            // failure there is logged and gives null; otherwise the raw bytes are returned.
            if (isSyncByT21(bs))
            {
                try
                {
                    return (byte[])getObjectFromBuffer(bs);
                }
                catch (Exception e)
                {
                    //LOC_BBFCC2D000210021 远程监听命令失败 
                    var  log = LogFactory.getLog(typeof(SpereTool));
                    string msg = ResManager.LoadKDString("LOC_BBFCC2D000210021", "远程监听命令失败", ErrorSourceType.UBFAOP);
                    if (LogUtil.exceptionIsOpen())
                        log.Error(msg, e);
                    return null;
                }
            }
            else
            {
                return bs;
            }
        }
        /// <summary>
        ///  receive指定长度的bytes
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="socket"></param>
        private static void batchReadData(byte[] bs, Socket socket)
        {
            int off = 0;
            int len = bs.Length;
            while (len > 0)
            {
                int read;
                read = socket.Receive(bs, off, len, SocketFlags.None);
                // Receive returning 0 means the peer closed the connection, which ends in an
                // IOException before the buffer is full.
                if (read < 1)
                {
                    if (read < 0)
                        throw new Exception("数据流失败");
                    throw new IOException("无效数据");
                }
                off += read;
                len -= read;

            }
        }
        
        public static byte[] getTCPReceiveBytes(NetworkStream stream)
        {
            byte[] bs = new byte[UConnection.FRAME_HEAD_LENGTH+8];
            batchReadData(bs, stream);
        
            if (isSyncByT21(bs))
            {
                try
                {
                    return (byte[])getObjectFromBuffer(bs);
                }
                catch (Exception e)
                {
                    //LOC_BBFCC2D000210021 远程监听命令失败 
                    var  log = LogFactory.getLog(typeof(SpereTool));
                    string msg = ResManager.LoadKDString("LOC_BBFCC2D000210021", "远程监听命令失败", ErrorSourceType.UBFAOP);
                    if (LogUtil.exceptionIsOpen())
                        log.Error(msg, e);
                    return null;
                }
            }
            else
            {
                return bs;
            }
        }

        public static void batchRead(byte[] bs, Stream stream)
        {
            int off = 0;
            int len = bs.Length;
            while (len > 0)
            {
                int read;
                // Fills bs completely from any stream; the end of the stream before that throws
                // IOException.
                read = stream.Read(bs, off, len);
                if (read < 1)
                {
                    if (read < 0)
                        throw new Exception("读取数据正确流失败");
                    throw new IOException("无效的数据流");
                }
                off += read;
                len -= read;

            }
        }

        private static void batchReadDataOld(byte[] bs, NetworkStream stream)
        {
            // A single Read call, which may return fewer bytes than requested and leave the rest
            // of bs unchanged.
            stream.Read(bs, 0, bs.Length);
        }
        private static void batchReadData(byte[] bs, NetworkStream stream)
        {
            int off = 0;
            int len = bs.Length;
            while (len > 0)
            {
                int read;
                read = stream.Read(bs, off, len);
                if (read < 1)
                {
                    if (read < 0)
                        throw new Exception("读取数据正确流失败");
                    throw new IOException("无效的数据流");
                }
                off += read;
                len -= read;

            }
        }

        public static bool isSyncByT21(byte[] bytes)
        {
            // The whole array is decoded with the default encoding, so only an array whose full
            // text is T21 matches, compared case-sensitively.
            return string.Compare(getStrFromBytes(bytes),"T21",false)==0;
        }
        #endregion 所有String都强制进行UTF编码处理——添加方法
        /// <summary>
        /// 将byte[]转换为对象
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static UEventInfo getTCPReiceiveObj(byte[] bytes)
        {
            // The payload starts at FRAME_HEAD_LENGTH + 8; the compress level, encrypt flag and
            // checksum are read from fixed offsets 24, 25 and 30.
            int defaultIndex = UConnection.FRAME_HEAD_LENGTH + 8;
            int dataSize = bytes.Length - defaultIndex;
            int size = 0;
            int off = 0;
            byte[] buffer = new byte[dataSize];
            byte compress = bytes[24];
            //t4增加chiper字段
            byte engrypt_raw = bytes[25];
            bool engryptBit = engrypt_raw != 0 ? true : false;
            //进行简单的效验
            byte chsum = bytes[30];
            byte chsumNew = UConnection.getCheckByte(bytes, defaultIndex, bytes.Length - defaultIndex);
            // The checksum byte is compared with the received bytes before decryption and again
            // after it; a mismatch either time prints to the console and returns null.
            if (chsum != chsumNew)
            {
                Console.WriteLine("前出错了啊-----" + chsum + "=====" + chsumNew);
                return null;
            }

            //解密
            if (engryptBit)
            {
                byte[] databytes = UConnection.deEngyptData(bytes, defaultIndex, bytes.Length - defaultIndex);
                Array.Copy(databytes, 0, bytes, 0, databytes.Length);
            }

            chsumNew = UConnection.getCheckByte(bytes, defaultIndex, bytes.Length - defaultIndex);
            if (chsum != chsumNew)
            {
                Console.WriteLine("出错了啊-----" + chsum + "=====" + chsumNew);
                return null;
            }
            //解压
            if (compress != 0)
            {
                // A nonzero compress byte means the payload is gunzipped; the level is mapped by
                // UConnection.getUnCompressLevel.
                Array.Copy(bytes, defaultIndex, buffer, off, dataSize);
                size = dataSize;
                ByteArrayOutputStream bos = new ByteArrayOutputStream();
                bos.Write(buffer, 0, size);
                buffer = deCompressData(bos.GetBuffer(), UConnection.getUnCompressLevel(compress));
            }
            else
            {
                Array.Copy(bytes, defaultIndex, buffer, off, dataSize);
            }

            // getObjectFromBuffer expects a type tag at index 4 and serialized data from index 21
            // of the recovered buffer.
            return (UEventInfo)getObjectFromBuffer(buffer);
        }
        #region 获得byte[]转换的对象
        /// <summary>
        /// 获得byte[]转换的对象
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static object getObjectFromBuffer(byte[] bytes)
        {
            object o = null;
            // Tags 0, 1 and 2, the values getObjectType assigns, are deserialized with
            // BinaryFormatter from offset 21; any other tag throws OperateNotPermittedException.
            byte type = bytes[4];
            MemoryStream mos = new MemoryStream(bytes, 21, bytes.Length - 21);
            switch (type)
            {
                case 0:
                case 1:
                case 2:
                    BinaryFormatter bf = new BinaryFormatter();
                    o = bf.Deserialize(mos);
                    break;
                default:
                    //LOC_BBFCC2D000210022 对象格式错误
                    string msg = ResManager.LoadKDString("LOC_BBFCC2D000210022", "对象格式错误", ErrorSourceType.UBFAOP);
                    throw new OperateNotPermittedException("LOC_BBFCC2D000210014", msg, ErrorSourceType.UBFAOP, null);
            }
            return o;
        }
        #endregion 获得byte数组转换的对象
        #region 将对象转换为bytes
        /// <summary>
        /// 将对象转换为bytes
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static byte getObjectType(object o)
        {
            // Tags are 0 for UEvent_IOC_1_Info_Msg, 1 for the Sync type and 2 for the Normal type,
            // tested in that order, so a subclass matches its first listed base; any other object
            // gets 127.
            if (o is EventData.UEvent_IOC_1_Info_Msg)
            {
                return 0;
            }
            else if (o is EventData.UEvent_IOC_1_Info_Sync)
            {
                return 1;
            }
            else if (o is EventData.UEvent_IOC_1_Info_Normal)
            {
                return 2;
            }
            else
            {
                //LOC_BBFCC2D000210022 对象格式错误
                string msg = ResManager.LoadKDString("LOC_BBFCC2D000210022", "对象格式错误", ErrorSourceType.UBFAOP);
                new OperateNotPermittedException("LOC_BBFCC2D000210022", msg, ErrorSourceType.UBFAOP, null);
            }
            return 127;
        }

        /// <summary>
        /// 将对象转换为bytes
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static byte[] getTCPBytesFromObject(object o)
        {
            if (o == null)
            {
                // A null object sends the registration bytes for the current user session's socket
                // instead of an event.
                return getTCPRegisterBytes(AppGlobal.UserSession.GetSocket());
            }
            byte[] bytes = null;
            BinaryFormatter bf = new BinaryFormatter();
            ByteArrayOutputStream bos = new ByteArrayOutputStream();

            bf.Serialize(bos, o);

            bos.Flush();
            bos.Close();
            byte[] buffer = bos.GetBuffer();
            //默认不进行压缩
            byte compress = UConnection.getCompressLevel(CompressionLevel.NoCompression);
            byte encrypt = 0;
            if (o is T.EAP.Aop.EventData.UEvent_IOC_2_Info_Msg_Wait)
            {
                compress = ((EventData.UEvent_IOC_2_Info_Msg_Wait)o).compress;
                encrypt = ((EventData.UEvent_IOC_2_Info_Msg_Wait)o).encrypt;
            }


            // computeCheckData builds the frame, and getTCPSendData later reads the compress and
            // encrypt settings back from its header.
            int defaultIndex = UConnection.FRAME_HEAD_LENGTH + 8;
            //取校验和
            bytes = UConnection.computeCheckData(buffer, encrypt, compress, defaultIndex);

            return bytes;
        }
        #endregion 将byte数组转换为bytes
        #region 返回组播的byte数组
        public static byte[] getMutiCastSendBuffer(object info)
        {
            // Null throws, and so does any type other than the two message classes; each message
            // supplies its own compress level and encrypt flag.
            if (info == null)
            {
                //LOC_BBFCC2D000210023 对象为空传输错误
                throw new OperateNotPermittedException("LOC_BBFCC2D000210017", ResManager.LoadKDString("LOC_BBFCC2D000210023", "对象为空传输错误", ErrorSourceType.UBFAOP), ErrorSourceType.UBFAOP, null);
            }
            byte[] sendBytes = null;
            if (info is EventData.UEvent_IOC_1_Info_Msg)
            {
                EventData.UEvent_IOC_1_Info_Msg o = (EventData.UEvent_IOC_1_Info_Msg)info;
                sendBytes = getMutiCastBytesFromObject(o, o.compress, o.encrypt != 0 ? true : false);
            }
            else if (info is EventData.UEvent_IOC_2_Info_Msg_Bast)
            {
                EventData.UEvent_IOC_2_Info_Msg_Bast o = (EventData.UEvent_IOC_2_Info_Msg_Bast)info;
                sendBytes = getMutiCastBytesFromObject(o, o.compress, o.encrypt != 0 ? true : false);
            }
            else
            {
                //LOC_BBFCC2D000210024 对象传输错误
                throw new OperateNotPermittedException("LOC_BBFCC2D000210018", ResManager.LoadKDString("LOC_BBFCC2D000210024", "对象传输错误", ErrorSourceType.UBFAOP), ErrorSourceType.UBFAOP, null);
            }
            return sendBytes;
        }

        public static byte[] getMutiCastBytesFromObject(object o, byte compress, bool engrypt)
        {
            if (o == null)
            {
                // A null object yields an empty array rather than an exception.
                return new byte[0];
            }
            byte[] bytes = null;
            BinaryFormatter bf = new BinaryFormatter();
            ByteArrayOutputStream bos = new ByteArrayOutputStream();

            bf.Serialize(bos, o);

            bos.Flush();
            bos.Close();
            byte[] buffer = bos.GetBuffer();

            byte encrypt = (byte)(engrypt ? 1 : 0);

            int defaultIndex =UConnection.FRAME_HEAD_LENGTH + 8;
            //取校验和
            bytes = UConnection.computeCheckData(buffer, encrypt, compress, defaultIndex);

            return bytes;
        }

        /// <summary>
        ///将组播发送的byte[]转换为对象
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static UEventInfo getMutiCastReiceiveObj(byte[] bytes)
        {
            int defaultIndex = UConnection.FRAME_HEAD_LENGTH + 8;
            int dataSize = bytes.Length - defaultIndex;
            int size = 0;
            int off = 0;
            byte[] buffer = new byte[dataSize];
            // Uses the same header offsets and checks as getTCPReiceiveObj, but the recovered
            // payload is deserialized from index 0 directly instead of through
            // getObjectFromBuffer.
            byte compress = bytes[24];
           
            //t4增加chiper字段
            byte engrypt_raw = bytes[25];
            bool engryptBit = engrypt_raw != 0 ? true : false;
            //进行简单的效验
            byte chsum = bytes[30];
            byte chsumNew = UConnection.getCheckByte(bytes, defaultIndex, bytes.Length - defaultIndex);
            if (chsum != chsumNew)
            {
                Console.WriteLine("出错了啊" + chsum + "=====" + chsumNew);
                return null;
            }

            //解密
            if (engryptBit)
            {
                byte[] databytes = UConnection.deEngyptData(bytes, defaultIndex, bytes.Length - defaultIndex);
                Array.Copy(databytes, 0, bytes, 0, databytes.Length);
            }
            chsumNew = UConnection.getCheckByte(bytes, defaultIndex, bytes.Length - defaultIndex);
            if (chsum != chsumNew)
            {
                Console.WriteLine("出错了啊" + chsum + "=====" + chsumNew);
                return null;
            }
          
            //解压
            if (compress != 0)
            {
                Array.Copy(bytes, defaultIndex, buffer, off, dataSize);
                size = dataSize;
                ByteArrayOutputStream bos = new ByteArrayOutputStream();
                bos.Write(buffer, 0, size);
                buffer = deCompressData(bos.GetBuffer(), UConnection.getUnCompressLevel(compress));
            }
            else
            {
                Array.Copy(bytes, defaultIndex, buffer, off, dataSize);
            }
            object o = null;
            MemoryStream mos = new MemoryStream(buffer);
            BinaryFormatter bf = new BinaryFormatter();
            o = bf.Deserialize(mos);

            return (UEventInfo)o;
        }

        /// <summary>
        /// 组播时读入数据
        /// </summary>
        /// <param name="udpClient"></param>
        /// <param name="remotePoint"></param>
        /// <returns></returns>
        public static byte[] getMutiCastReceiveBytes(UdpClient udpClient, IPEndPoint remotePoint)
        {
            // Blocks until one datagram arrives; remotePoint is a by-value parameter here, so the
            // sender address is not passed back to the caller.
            return udpClient.Receive(ref remotePoint);
        }
        #endregion 返回组播的byte数组
        #region 将String转换为bytes
        /// <summary>
        /// 将String转换为bytes
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] getStrBytes(string s)
        {
            // Uses UTF-8, unlike getUIDBytesByString and getStrFromBytes, which use the default
            // encoding.
            return System.Text.UTF8Encoding.UTF8.GetBytes(s);
        }
        #endregion 将String转换为bytes

        #region 单节点使用===2014-9-10
        public static byte[] readBytesFromStream(System.IO.Stream stream, int length)
        {
            byte[] buffer = new byte[length];

            // One Read call; if the stream delivers fewer bytes, the tail of the buffer stays
            // zero.
            stream.Read(buffer, 0, length);

            return buffer;
        }
        public static byte[] readBytesFromZipStream(System.IO.Stream stream)
        {

            byte[] datas = new byte[1024];
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            int size;
            // Copies the stream in 1024-byte chunks until Read returns 0; the last pass writes
            // zero bytes.
            do
            {
                size = stream.Read(datas, 0, 1024);
                ms.Write(datas, 0, size);
            } while (size > 0);
            return ms.ToArray();
        }

        public static byte[] EngyptData(byte[] datas)
        {
            try
            {
                return AtomDot.ACETool.Util.BinSecTool.getBinary(datas);
            }
            catch (Exception e)
            {
                //LOC_BBFCC2D000190045 数据加密失败
                string msg = ResManager.LoadKDString("LOC_BBFCC2D000190045", "数据加密失败", ErrorSourceType.UBFAOP);
                // Encryption failures are wrapped with an error code, while deEngyptData rethrows
                // the original exception.
                throw new OperateNotPermittedException("LOC_BBFCC2D000190045", msg, ErrorSourceType.UBFAOP, e);
            }
        }

        public static byte[] deEngyptData(byte[] datas)
        {
            try
            {
                return AtomDot.ACETool.Util.BinSecTool.getoriginalBytes(datas);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 对数据进行压缩\解压
        public static byte[] compressData(byte[] datas, CompressionLevel level)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // The gzip stream must be disposed before ToArray so that its trailer is
                    // written; MemoryStream.ToArray still works after the stream is closed.
                    using (GZipOutputStream gzip = new GZipOutputStream(ms))
                    {
                        gzip.Write(datas, 0, datas.Length);
                    }
                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static byte[] deCompressData(byte[] datas, CompressionLevel level)
        {
            try
            {
                using (GZipInputStream gzip = new GZipInputStream(new MemoryStream(datas)))
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[BUFFERSIZE];
                    int read;
                    // Reads decompressed data in BUFFERSIZE chunks until the gzip stream is
                    // exhausted; invalid gzip input makes the library throw.
                    while ((read = gzip.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    return ms.ToArray();
                }
            }
            catch (System.IO.IOException)
            {
                throw;
            }
        }

        public static string compressData(string str, CompressionLevel level)
        {
            return str;
        }

        public static string deCompressData(string str, CompressionLevel level)
        {
            return str;
        }

        public static byte[] compressData(byte[] datas)
        {
            return compressData(datas, CompressionLevel.NoCompression);
        }

        public static byte[] deCompressData(byte[] datas)
        {
            return deCompressData(datas, CompressionLevel.NoCompression);
        }
        #endregion 对数据进行压缩\解压
        #endregion 单节点使用===2014-9-10
        #region 重新计算发送时间
        /// <summary>
        /// Maps a size to an interval step of 0, 1, 2, 3, 5 or 10, chosen by the first SIZE_LEVEL
        /// threshold that dataSize falls below; sizes at or above SIZE_LEVEL_5 give 10.
        /// </summary>
        public static int getSendInterval(int dataSize)
        {
            int intevral = 0;
            if (dataSize < UConnection.SIZE_LEVEL_1)
            {
                intevral = 0;
            }
            else if (dataSize < UConnection.SIZE_LEVEL_2)
            {
                intevral = 1;
            }
            else if (dataSize < UConnection.SIZE_LEVEL_3)
            {
                intevral = 2;
            }
            else if (dataSize <UConnection.SIZE_LEVEL_4)
            {
                intevral = 3;
            }
            else if (dataSize < UConnection.SIZE_LEVEL_5)
            {
                intevral = 5;
            }
            else
            {
                intevral = 10;
            }
            return intevral;
        }

        #region 加密解密相关
        public static string EncryptPass(string password)
        {
            return null;
        }

        /// <summary>
        /// 登录密码转换算法
        /// </summary>
        /// <param name="oldPwd"></param>
        /// <returns></returns>
        public static string PwdToMD52Base64(string oldPwd)
        {
            // HashAlgorithm.Create() returns the runtime's default hash algorithm; the UTF-8 bytes
            // of the password are hashed, and the digest is returned as Base64 without line
            // breaks. A null password throws.
            HashAlgorithm sha1 = HashAlgorithm.Create();
            byte[] clearTextBytes = new UTF8Encoding().GetBytes(oldPwd);
            byte[] hashedBytes = sha1.ComputeHash(clearTextBytes);
            return Convert.ToBase64String(hashedBytes, Base64FormattingOptions.None);
        }

        /// <summary> 
        /// MD5加密字符串 
        /// </summary> 
        /// <param name="str"></param> 
        /// <returns></returns> 
        public static string EncodeMD5(string str)
        {
            string pwd = "";
            MD5 md5 = MD5.Create();
            // Hashes the UTF-16 little-endian bytes of str; ToString("X") writes no leading zero,
            // so a byte 0x0A adds "A", and the result can be shorter than 32 characters.
            byte[] s = md5.ComputeHash(Encoding.Unicode.GetBytes(str));
            for (int i = 0; i < s.Length; i++)
            {
                pwd = pwd + s[i].ToString("X");
            }
            return pwd;
        }
        public static string EncodeSHA1(string str)
        {
            string pwd = "";
            // Hashes the UTF-8 bytes; as in EncodeMD5, each byte is written in uppercase hex
            // without padding, so bytes below 0x10 add a single character.
            SHA1 sha1 = SHA1.Create();
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = sha1.ComputeHash(Encoding.UTF8.GetBytes(str));
            for (int i = 0; i < s.Length; i++)
            {
                pwd = pwd + s[i].ToString("X");

            }
            return pwd;
        }
        #endregion 加密解密相关
        #region 测试计算时间差方法
        public static long CreateTimeStamp()
        {
            // DateTime.Now is local time, so these milliseconds since 1970 include the local zone
            // offset and differ from a UTC Unix timestamp by that offset.
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return (long)ts.TotalMilliseconds;
        }
        #endregion 测试计算时间差方法
    }
    #endregion 重新计算发送时间
}
