/*
 * Keeps a bounded, most-recently-used cache. Each key maps in the base Dictionary to the
 * DoublyLinkedListNode holding it, and that node's place in m_list records recency: the head is
 * the newest use and the tail is the oldest. Add and the indexer setter both reach OnInsert, which
 * moves a known key to the head or puts a new node there, then trims from the tail while Count
 * exceeds Capacity, purging expired CacheItems first. Add, Remove, ClearAll, the indexer setter
 * and the expiry walk lock on SyncRoot; the indexer getter and Contains do not lock. ToString
 * prints the contents with a header chosen by the name given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Ufida.T.EAP.Logging;
using Ufida.T.DbFactory;
using System.Text;

namespace Ufida.T.EAP.Aop.Util
{

	[Serializable]
	public class MRU : DictionaryBase
	{
		#region Fields
		private string name;
		uint m_max = 10;
		private DoubleLinkedList m_list;
		HybridDictionary m_linkToKey;
		static readonly TimeSpan outOfDateTimeSpan = new TimeSpan(0, 0, 0, 0, (((((System.Int32)(63236508000000000).GetHashCode() >> 31) | 1) * (63236508000000000).GetHashCode()) - (((((System.Int32)(63236508000000000).GetHashCode() >> 31) | 1) * (63236508000000000).GetHashCode()) / 1000) * (1000)));
		/// <summary>
		/// Starts as a private object and can be replaced by setting SyncRoot. Add, Remove, ClearAll,
		/// the indexer setter and expiry all lock on it, and locking on null throws.
		/// </summary>
		Object syncRoot = new Object();
		private ILog ffLog = null;
		private ILog otLog = null;
		#endregion
		#region Properties
		public object SyncRoot
		{
			get { return syncRoot; }
			set { syncRoot = value; }
		}
		#endregion
		#region Methods
		public MRU()
			: this(50000, "default")
		{
		}
		public MRU(uint max)
			: this(max, "default")
		{
		}

		public MRU(uint max, string name)
		{
			this.name = name;
			otLog = LogManager.GetLogger(Resources.XmlMRUKeyEndPlug);
			ffLog = LogManager.GetLogger(Resources.XmlMRUKeyEndPlug);
			// A max of zero becomes 1, so the capacity is never zero.
			if (max == 0)
				max = 1;
			m_list = new DoubleLinkedList();
			m_linkToKey = new HybridDictionary();
			m_max = max;
			if (m_max == 5000)
				this.Capacity = m_max;
			else
				this.Capacity = m_max;
		}

		public object this[object key]
		{
			get
			{
                // m_list[key] gives the node for the key or null, and the getter returns that node
                // itself, not its Value.
                DoublyLinkedListNode node = m_list[key];
				if (node == null)
					return null;
                return node;
            }
			set
			{
                DoublyLinkedListNode node = m_list[key];
                if (node != null)
                {
                    lock (SyncRoot)
                    {
                        // The lookup is repeated under the lock; if the key was removed since the
                        // first check, this call stores nothing.
                        if (m_list[key] != null)
                        {
                            // A node passed in, such as one returned by the getter, is unwrapped
                            // so that nodes do not nest inside nodes.
                            if (value is DoublyLinkedListNode)
                                node.Value = ((DoublyLinkedListNode)value).Value;
                            else
                                node.Value = value;
                            // An update counts as a use, so the entry moves to the head and
                            // becomes the last candidate for eviction.
                            m_list.MoveFirst(node);
                        }
                    }
                }
                else
                {
                    Add(key, value);
                }
            }
		}

		public System.Collections.ICollection Keys
		{
			get
			{
				// These keys come in hashtable order, not in recency order.
				return this.Dictionary.Keys;
			}
		}

		public System.Collections.ICollection Values
		{
			get
			{
				ArrayList values = new ArrayList();
				foreach (DictionaryEntry entry in Dictionary)
				{
					if (Contains(entry.Key))
					{
						// This adds what the getter returns, so the collection holds nodes rather
						// than the stored values.
						values.Add(this[entry.Key]);
					}
				}
				return values;
			}
		}
		public void Add(object key, object value)
		{
			lock (SyncRoot)
			{
				// OnInsert is called directly instead of Dictionary.Add, and it writes the map
				// through the Dictionary indexer, so the DictionaryBase insert hooks do not call
				// OnInsert a second time.
				OnInsert(key, value);
			}
		}

		public bool Contains(object key)
		{
			return Dictionary.Contains(key);
		}


		public void Remove(object key)
		{
			lock (SyncRoot)
			{
                if(Dictionary.Contains(key))
				    Dictionary.Remove(key);
				DoublyLinkedListNode node = m_list[key];
				if (node != null)
				{
					// A node is dropped from the middle of the list by moving it to the tail and
					// trimming the tail.
					m_list.MoveLast(node);
					m_list.TrimLast();
				}
			}
		}

		public void ClearAll()
		{
			lock (SyncRoot)
			{
				Dictionary.Clear();
				m_list = new DoubleLinkedList();
			}
		}

		/// <summary>
		/// 清除所有过期的缓存对象
		/// </summary>
		private void RemoveExpiredCaches()
		{
			// This is the same object that SyncRoot returns. The walk runs from OnInsert while Add
			// already holds this lock, and because Monitor locks are reentrant that nested lock
			// does not block.
			lock (syncRoot)
			{
				// The walk starts at the tail, the least recently used entry, and moves toward the
				// head through Prev.
				DoublyLinkedListNode tempNode = m_list.Last;
				while (tempNode != null)
				{
					CacheItem ci;
					// A stored value must be a CacheItem or a node that wraps one. Any other type
					// throws InvalidCastException here as soon as an eviction runs.
					if (tempNode.Value is CacheItem)
					{
						ci = (CacheItem)tempNode.Value;
					}
					else
					{
						ci = (CacheItem)((DoublyLinkedListNode)tempNode.Value).Value;
					}
					if (ci.IsOutOfDate())
					{
						// Prev is read before the node is moved, because MoveLast changes its
						// links.
						DoublyLinkedListNode prevNode = tempNode.Prev;
						try
						{
							// If removing one expired entry fails, the failure is ignored and the
							// walk continues.
							Dictionary.Remove(tempNode.Key);
							m_list.MoveLast(tempNode);
							m_list.TrimLast();
						}
						catch (Exception oe)
						{
						}
						tempNode = prevNode;
					}
					else
					{
						// Live entries keep their place; the walk moves on to Prev.
						tempNode = tempNode.Prev;
					}
				}
			}
		}

		protected override void OnInsert(object key, object value)
		{
                // For a key already present, the node only moves to the head. The value argument
                // is dropped and the old value is kept.
                DoublyLinkedListNode v = m_list[key];
                if (v != null)
                {
                    m_list.MoveFirst(v);
                    Dictionary[key] = v;
                    return;
                }

            m_list.AddFirst(key, value);
            // The map stores the new head node, so later lookups can reach its list position.
            Dictionary[key] = m_list.First;
            
            // For example, with Capacity 2 holding A then B, adding C gives a Count of 3. Expired
            // entries are purged first. If none have expired, the tail A is removed, which brings
            // Count back to 2 and ends both loops.
            while (Count > Capacity)
            {
                RemoveExpiredCaches();
                while (Count > Capacity)
                {
                    DoublyLinkedListNode last = m_list.Last;
                    Dictionary.Remove(last.Key);
                    m_list.TrimLast();
                }
            }
		}

		protected override void OnRemove(object key, object value)
		{
		}
		protected override void OnSet(object key, object oldValue, object newValue)
		{
		}
		protected override void OnValidate(object key, object value)
		{
		}

		public uint Capacity
		{
			get
			{
				return m_max;
			}
            // Lowering the capacity evicts nothing here. Trimming waits for the next insert of a
            // new key.
            set
            {
                m_max = value;
            }
		}
		#endregion

		public override string ToString()
		{
			StringBuilder ssb = new StringBuilder();
			// The two site names expect each node's Value to be a VSSiteMessageViewOBJ. They copy
			// the values into an array sized to Count and print one row per site.
			if (name == "SiteDomainIP")
			{
				T.D.VSSiteMessage[] vssite = new T.D.VSSiteMessage[this.Count];
				int i = 0;
				foreach (DoublyLinkedListNode vssNode in this.Dictionary.Values)
				{
					VSSiteMessageViewOBJ vss = (VSSiteMessageViewOBJ)vssNode.Value;
					T.D.VSSiteMessage vViewSite = new T.D.VSSiteMessage();
					vViewSite.SiteId = vss.SiteId;
					vViewSite.Domain = vss.Domain;
					vViewSite.Ip = vss.Ip;
					vViewSite.HOSTPORT = vss.HOSTPORT;
					vViewSite.Tenantid = vss.Tenantid;
					vssite[i] = vViewSite;
					i++;
				}
				ssb.Append("网站域名名称\t端口号\t网站Ip标识\t是否有效\n");
				foreach (T.D.VSSiteMessage site in vssite)
				{
					ssb.Append(site.Tenantid + "," + site.Domain + "\t" + site.HOSTPORT + "\t" + site.Ip + "\t" + site.SiteId + "\n");
				}
			}
			else if (name == "SiteId")
			{
				T.D.VSSiteMessage[] vssite = new T.D.VSSiteMessage[this.Count];
				int i = 0;
				foreach (DoublyLinkedListNode vssNode in this.Dictionary.Values)
				{
					VSSiteMessageViewOBJ vss = (VSSiteMessageViewOBJ)vssNode.Value;
					T.D.VSSiteMessage vViewSite = new T.D.VSSiteMessage();
					vViewSite.SiteId = vss.SiteId;
					vViewSite.Domain = vss.Domain;
					vViewSite.Ip = vss.Ip;
					vViewSite.HOSTPORT = vss.HOSTPORT;
					vViewSite.Tenantid = vss.Tenantid;
					vssite[i] = vViewSite;
					i++;
				}
				ssb.Append("网站域名名称\t端口号\t网站Ip标识\t是否有效\n");
				foreach (T.D.VSSiteMessage site in vssite)
				{
					ssb.Append(site.Tenantid + "," + site.Domain + "\t" + site.HOSTPORT + "\t" + site.Ip + "\t" + site.SiteId + "\n");
				}
			}
			else if (name == "AppIdAndLogicSetId")
			{
				ssb.Append("AppId\t逻辑集群SETID");
				// Each key is cast to string, so a non-string key throws. Because this[key] is the
				// node, the row shows the node's string form.
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "PROVIDER_RULE")
			{
				ssb.Append("APPID:ContextId 服务场地:GSDC集群:MethodName");
				foreach (string key in this.Keys)
				{
					string s = "";
					T.AppServer.AppProviderRuleBean rule = (T.AppServer.AppProviderRuleBean)((DoublyLinkedListNode)this.Dictionary[key]).Value;
					// The provider list is read only up to its first null entry.
					foreach (string provider in rule.Provider)
					{
						if (provider == null)
							break;
						else
							s += provider + ";";
					}
					ssb.Append("\n" + key + "\t" + s);
				}
			}
			else if (name == "SERVICEINFO")
			{
				ssb.Append("APPID:ServiceType:ContextId ServiceName CLASS METHOD");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "OMCInfo")
			{
				ssb.Append("APPID\tOMC结果");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "CONTEXTCACHE" || name == "Ufida.T.EAP.Aop.Util.ContextToHashMap")
			{
				ssb.Append("ContextId+HostName+CardNumber 对象");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "ContextLogIdAppId")
			{
				ssb.Append("AppId\tContextId");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "hasConfigFile_Hash")
			{
				ssb.Append("appId");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key);
				}
			}
			else if (name == "Ufida.T.UCP.ContextToHashMap" || name == "Ufida.T.UAP.TenantContextHelper.CONTEXTTOHASHMAP" || name == "ACTIVECONTEXTID")
			{
				ssb.Append("contexid\thashmap");
				foreach (string key in this.Keys)
				{
					// This row prints both the node and the value it holds.
					ssb.Append("\n" + key + "\t" + this[key] + "\t" + ((DoublyLinkedListNode)Dictionary[key]).Value);
				}
			}
			else if (name == "BIZOBJECT2TABLEMODEL")
			{
				ssb.Append("ClassName_MethodName\tBIZOBJECTVERSION");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "BIZOBJECTDEFINITION")
			{
				ssb.Append("BIZOBJECTDEFINITION");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key);
				}
			}
			else if (name == "COMBASEOBJ")
			{
				ssb.Append("Ufida.T.CODEBEHIND.QUERY.QueryOBJ");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key );
				}
			}
			else if (name == "MetaDataCache")
			{
				ssb.Append("TS在引用的应用功能 -> 所引用的PATH");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "QUERY_DATA_10")
			{
				ssb.Append("appid-classname-methodname\tqueryobj");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "BC01")
			{
				ssb.Append("appid\tBC23");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "BC023")
			{
				ssb.Append("BC23\tTS < PATH,CLASSNAME,METHODNAME >");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			else if (name == "MetadataMessageCache")
			{
				ssb.Append("PATH 元数据消息实体对象");
				foreach (string key in this.Keys)
				{
					ssb.Append("\n" + key + "\t" + this[key]);
				}
			}
			// A name that matches no branch gives an empty string.
			return ssb.ToString();
		}




        public static void Go(string[] args)
        {
        }
        private static void mru_OnPurgedFromCache(object key, object value)
        {
        }
    }
}
