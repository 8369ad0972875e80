/*
 * Holds one cached value for MRU2 together with its key, last-access time and absolute expiration
 * time, and reports whether it has expired at a given moment.
 */
using System;

namespace Ufida.T.EAP.AopBase.Melverel.Aop.PlatformObj
{
	public class MRU2Entity
	{
		private object _value;
		private DateTime _absoluteExpiration;
		private DateTime _lastAccessed;
		private object _key;

		public object Value { get { return _value; } set { _value = value; } }

	    public DateTime AbsoluteExpiration { get { return _absoluteExpiration; } set { _absoluteExpiration = value; } }

	    public DateTime LastAccessed { get { return _lastAccessed; } set { _lastAccessed = value; } }

	    public object Key { get { return _key; } set { _key = value; } }

		private bool CheckForExpiredTime(DateTime now)
		{
			// An entry whose AbsoluteExpiration was never set keeps DateTime.MinValue and so
			// counts as expired at any scan.
			return AbsoluteExpiration <= now;
		}

		internal bool CheckExpired(DateTime now)
		{
			if (CheckForExpiredTime(now))
				return true;
			return false;
		}
	}
}
