/*
 * Loads enabled rows from TeXtSpecialAccount into SpecialAccount objects, either all of them or
 * the one matching a data-source name. As each row is read, it is also recorded in DWDBCache under
 * its account info and type name, so both queries fill the cache as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Configuration;

using Ufida.T.EAP.Data;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.AopBase.Melverel.Aop.Imp
{
	public class SpecialAccount
	{
		private static readonly ILog _logger = LogManager.ForSource("EAP");

		private int _id;

		private string _accInfo;

		private bool _isEnable;

		private string _typeName;

	    public int Id { get { return _id; } set { _id = value; } }

	    public string AccInfo { get { return _accInfo; } set { _accInfo = value; } }

	    public bool IsEnable { get { return _isEnable; } set { _isEnable = value; } }

	    public string TypeName { get { return _typeName; } set { _typeName = value; } }

	    public static List<SpecialAccount> GetSpecialAccounts()
		{
			List<SpecialAccount> list = new List<SpecialAccount>();
			DWDBHelper dwdbHelper = new DWDBHelper();
			try
			{
				using (dwdbHelper.CreateCommand($"select SpecialAccID,SpecialAccInfo,IsEnable,TypeName from TeXtSpecialAccount where IsEnable = {dwdbHelper.SetParam("flag", DbType.Boolean, true)}"))
				{
					dwdbHelper.Query();
					// Reads rows until ReadSave reports none, adding one object per row.
					while (dwdbHelper.ReadSave() > 0)
					{
					    dwdbHelper.GetValue("SpecialAccID", out object value);
					    dwdbHelper.GetValue("SpecialAccInfo", out string strAccInfo);
					    dwdbHelper.GetValue("IsEnable", out object value2);
					    dwdbHelper.GetValue("TypeName", out string key);
					    // The key joins AccInfo and TypeName with '!' and the value joins the raw
					    // ID and flag with ','. For example, "Special:Acc1", type "X", id 5 and
					    // enabled give key "Special:Acc1!X" and value "5,True".
					    string key2 = strAccInfo + "!" + key;
					    // An existing key is left unchanged, so the first value cached for an
					    // account and type is kept.
					    if (!DWDBCache.ContainsKey(key2))
					    {
					        DWDBCache.Insert(key2, value + "," + value2);
					    }
						SpecialAccount specialAccount = new SpecialAccount();
						// Id and IsEnable need the columns to arrive as int and bool. Any other
						// type, or a database null, gives an empty nullable, and Value then throws
						// InvalidOperationException.
						specialAccount.Id = (value as int?).Value;
						specialAccount.AccInfo = strAccInfo;
						specialAccount.IsEnable = (value2 as bool?).Value;
						specialAccount.TypeName = key;
						list.Add(specialAccount);
					}
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
			return list;
		}

		public static SpecialAccount GetSpecialAccount(string dsName)
		{
			SpecialAccount specialAccount = null;
			DWDBHelper dwdbHelper = new DWDBHelper();
			try
			{
				// Matches SpecialAccInfo against "Special:" plus dsName among enabled rows only;
				// for example, dsName "Acc1" matches "Special:Acc1".
				using (dwdbHelper.CreateCommand($"select SpecialAccID,SpecialAccInfo,IsEnable,TypeName from TeXtSpecialAccount where SpecialAccInfo = {dwdbHelper.SetParam("strNet", DbType.String, "Special:" + dsName)} and IsEnable = {dwdbHelper.SetParam("flag", DbType.Boolean, true)}"))
				{
					dwdbHelper.Query();
					// Only the first matching row is used; without one the method returns null.
					if (dwdbHelper.ReadSave() > 0)
					{
					    dwdbHelper.GetValue("SpecialAccID", out object value);
					    dwdbHelper.GetValue("SpecialAccInfo", out string strAccInfo);
					    dwdbHelper.GetValue("IsEnable", out object value2);
					    dwdbHelper.GetValue("TypeName", out string key);
					    string key2 = strAccInfo + "!" + key;
						if (!DWDBCache.ContainsKey(key2))
						{
							DWDBCache.Insert(key2, value + "," + value2);
						}
						specialAccount = new SpecialAccount();
						specialAccount.Id = (value as int?).Value;
						specialAccount.AccInfo = strAccInfo;
						specialAccount.IsEnable = (value2 as bool?).Value;
						specialAccount.TypeName = key;
					}
				}
			}
			finally
			{
				if (dwdbHelper != null)
				{
					((IDisposable)dwdbHelper).Dispose();
				}
			}
			return specialAccount;
		}
	}
}
