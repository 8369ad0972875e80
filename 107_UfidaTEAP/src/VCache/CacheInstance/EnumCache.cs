/*
 * Answers enum lookups from one static list of enum definitions shared by all callers. Clear fills
 * that list, preferring the memory cache entry for the current data source and otherwise reading
 * from the database. getEnum loads the list on first use, and the item lookups and getEnumCode
 * search within the enum that getEnum finds.
 */
namespace Ufida.T.EAP.VCache.CacheInstance
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Ufida.T.EAP.Logging;
	using System.Web;

	using Ufida.T.EAP.Aop;
	using Ufida.T.EAP.Aop.Ado;
	using Ufida.T.EAP.Core;
	using Ufida.T.EAP.Domains;
	using Ufida.T.EAP.Exceptions;
	using Ufida.T.EAP.Aop.Cache.Impl;

	public class EnumCache 
	{
		#region Instance Field, Property

		private static readonly ILog log = LogFactory.getInstance().getLogger(typeof(EnumCache).Name);

		public static IList<EnumObj> EnumList
		{
			get;
			set;
		}
		#endregion

		private static string createKey(string dsname)
		{
			return "ENUM::" + dsname;
		}

		public static EnumObj getEnum(string enumName)
		{
			// Only a null list triggers loading, so the list stays the one loaded at the last
			// Clear even if the data source has changed since.
			if (EnumCache.EnumList == null)
			{
				EnumCache.Clear();
			}

			foreach (Ufida.T.EAP.Domains.EnumObj enumObj in EnumCache.EnumList)
			{
				if (enumObj.name == enumName)
				{
					return enumObj;
				}
			}
			return null;
		}

		public static Ufida.T.EAP.Domains.EnumItem getEnumItem(string enumName,string enumID)
		{
			Ufida.T.EAP.Domains.EnumObj enumObj = getEnum(enumName);
			if(enumObj == null)
			{
				return null;
			}
			
			foreach (Ufida.T.EAP.Domains.EnumItem enumItem in enumObj.items)
			{
				// Linear scan: the first item whose byvalue equals enumID wins, and no match
				// returns null.
				if (enumItem.byvalue.Equals(enumID))
				{
                    return enumItem;
				}
			}
			return null;

		}

		public static Ufida.T.EAP.Domains.EnumItem getEnumItemByName(string enumName,string enumItemName)
		{
			Ufida.T.EAP.Domains.EnumObj enumObj = getEnum(enumName);
			if(enumObj == null)
			{
				return null;
			}
			
			foreach (Ufida.T.EAP.Domains.EnumItem enumItem in enumObj.items)
			{
				if (enumItem.byname.Equals(enumItemName))
				{
					return enumItem;
				}
			}
			return null;
		}

		public static string getEnumCode(string enumName,string enumID)
		{
			Ufida.T.EAP.Domains.EnumItem item = getEnumItem(enumName,enumID);
			if (item == null)
			{
				// Unlike the lookups above, a missing enum or item here is an error rather than
				// null.
				throw new TException("EnumCache Err:" + enumName + " " + enumID + " not exists");
			}
            log.Debug("item is"+item.ToString());
            log.Debug("item.byname"+item.byname);

			return item.bycode;
		}

		public static void Clear()
		{
			string dsName = UFRuntime.SystemContext.getIDbContext().DataSourceName;
			// The key is "ENUM::" plus the data source name, e.g. "ENUM::demo".
			string key =createKey(dsName);
			Object obj = RedisCacheManager.getMemoryCache(key);
            if (obj != null && obj is IList<EnumObj> && ((IList<EnumObj>)obj).Count > 0)
			{
				EnumList = (IList<EnumObj>)obj;
			}
			else
			{

				IDbContext dbContext=SystemContext.getIDbContext();
				IDbEnumObj dbEnum=(IDbEnumObj)dbContext.getDbObj(DbObjType.ENUM);
				// Exceptions from loading or storing are logged and swallowed; if the load
				// succeeded but the store failed, EnumList still holds the loaded list.
				try
				{
					EnumList = dbEnum.getEnumList();
					RedisCacheManager.getMemoryCache(key).Add(key, (HashtableCache)EnumList);

				}
				catch(Exception e)
				{
					log.Error(e.StackTrace,e);
				}
			}
		}

		public EnumCache()
		{
			Clear();
		}
	}
}
