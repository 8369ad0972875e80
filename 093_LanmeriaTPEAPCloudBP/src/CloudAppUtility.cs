/*
 * Static helpers for the cloud BP classes: a lowercase hex MD5, DesKey-based Encrypto and
 * Decrypto, a System.Security.Cryptography DES Encrypt, a JSON-to-Hashtable reader, quoting of
 * string lists, current data source lookup, and account lookup from a data source code. The
 * methods are independent and share no state.
 */
using Lanmeria.TP.EAP.Cloud.DTO;
// using Lanmeria.Ufida.Security.Des; in the one-assembly build that namespace would hide Ufida.T for all code under Lanmeria, so DesKey stands in Ufida.T.EAP.DataStruct.Security (imported below)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using Ip = Ufida.T.EAP.DataStruct.Deploy.Ip;
using Ufida.T.EAP.Cloud.Common;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.AccountInterface;
using System.Security.Cryptography;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.DataStruct.Security;
using System.Transactions;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Logging;
using Ufida.T.Kernel;
using Ufida.T.Kernel.Framework;
using System.Data;
using Ufida.T.DBManager;
using Ufida.T.DB.Military;
using Ufida.T.DB;
using Ufida.T.EAP.DataStruct;
using Ufida.T.CodeBehind;
using Ufida.T.PrivilegeInterface;
using Ufida.T.EAP.RedisMessage.Interface;
using Ufida.T.EAP.RedisMessage;
using Ufida.T.EAP.RedisMessage.Subscribers;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public class CloudAppUtility
    {
        public static string GettMD5(string s)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] t = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < t.Length; i++)
            {
                // ToString("x") drops a leading zero, so PadLeft restores it (0x0A gives "0a"),
                // and the digest always comes out as 32 characters.
                sb.Append(t[i].ToString("x").PadLeft(2, '0'));
            }
            return sb.ToString();
        }
        public static string Decrypto(string str)
        {
            string decrypto = "";
            // Null or "" is returned unchanged.
            if (str == null || str == "")
                return str;
            else
            {
                byte[] data = Encoding.UTF8.GetBytes(str);
                byte[] data2 = new byte[8];
                byte[] data3 = new byte[8];
                // The first 16 UTF-8 bytes become the two 8-byte DesKey parts. The remaining bytes
                // are re-encoded to Base64 and passed through AppUtility.Convert before
                // decrypting. Input shorter than 16 bytes throws from BlockCopy.
                Buffer.BlockCopy(data, 0, data2, 0, 8);
                Buffer.BlockCopy(data, 8, data3, 0, 8);
                byte[] d = new DesKey(data2, data3).Decrypt(AppUtility.Convert(Convert.ToBase64String(data, 16, data.Length - 16)));
                decrypto = Encoding.UTF8.GetString(d);
            }
            return decrypto;
        }
        public static System.Collections.Hashtable Deserialize(string str)
        {
            JavaScriptSerializer Js = new JavaScriptSerializer();
            // The JSON object's members become Hashtable keys and values.
            return Js.Deserialize<System.Collections.Hashtable>(str);
        }
        public static string Encrypto(string str)
        {
            string Key1 = "XXXXXXXX";
            string Key2 = "XXXXXXXX";
            // Null or "" is returned unchanged.
            if (str == null || str == "")
            {
                return str;
            }
            byte[] data2 = Encoding.UTF8.GetBytes(Key1);
            byte[] data3 = Encoding.UTF8.GetBytes(Key2);
            byte[] data = Encoding.UTF8.GetBytes(str);
            DesKey deKey = new DesKey(data2, data3);
            byte[] encryptdata = null;
            encryptdata = deKey.Encrypt(data);
            // The output joins the Base64 of each key part with the Base64 of the ciphertext, in
            // that order.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Key1)) + Convert.ToBase64String(Encoding.UTF8.GetBytes(Key2)) + Convert.ToBase64String(encryptdata);
        }
        public static string ListToString(List<string> list)
        {
            if (list == null || list.Count == 0) return null;
            // For example, ["a","b"] gives "'a','b'"; null or an empty list gives null.
            return "'" + string.Join("','", list.ToArray()) + "'";
        }
        public static string GetCurDataSouce()
        {
            if (!string.IsNullOrEmpty(BoxInfo.Current.DataSource))
                return BoxInfo.Current.DataSource;
            // Falls back to "BOS" when the current box has no data source.
            return "BOS";
        }

        public static AccountStruct GetAccountStruct(string dataSource)
        {
            EapAccountInterface accountBE = new EapAccountInterface();
            DataSourceDTO dstDto = accountBE.GetDataSourceInfo(dataSource);
            // Two lookups: data source code to account id, then account id to the account.
            return accountBE.GetAccount(dstDto.AccountID);
        }
        public static bool IsUserAccManagerAuth(string tUserId)
        {
            return CloudCommon.IsUserHasAccManagerAuth(tUserId, CloudCommon.ModuleIdList);
        }

        public static string Encrypt(string str, string key)
        {
            // The same ASCII bytes serve as both the DES key and the IV, so the key must be 8
            // bytes or CreateEncryptor throws. The input is encoded with Encoding.Default, and the
            // Base64 output is padded to whole 8-byte blocks.
            byte[] iv = Encoding.ASCII.GetBytes(key);
            byte[] byKey = Encoding.ASCII.GetBytes(key);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(str);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, iv), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
