/*
 * Sets up a mock call context that binds a user and a data source name for the lifetime of one
 * ContextManager, and undoes it on Dispose. Each constructor rejects a null user or an empty data
 * source and copies the user's TraceInfo into _CallContextEx.Current. It then joins an existing
 * mock context or creates one, marks it with EAPCode and IsMock, and finally stores the user.
 * Joining records the outer context's Id in oldId, so a manager created inside another leaves the
 * outer context current when it is disposed.
 */
using System;
using System.Data;
using System.Transactions;
using Ufida.T.EAP.ExceptionSys;
using Environment = System.Environment;

namespace Ufida.T.EAP.MockContext
{
	public sealed class ContextManager: IDisposable
	{
		private string Id;
		/// <summary>
		/// Set only when the constructor joined a context that was already mock; it stays null when
		/// this manager created the context.
		/// </summary>
		private string oldId;
		private string prefix;
		private string dataSource;
		private Ufida.T.EAP.DataStruct.Context.UserInfo userContext;
        /// <summary>
        /// Named from this type's namespace and name, and bound to LogManager's log file as
        /// configured when this type is first used.
        /// </summary>
        private static readonly Ufida.T.EAP.Logging.ILog Log = Ufida.T.EAP.Logging.LogManager.GetLogger(typeof(ContextManager));

        /// <summary>
		/// 通过数据源名称获取当前应用的数据源
		/// </summary>
		public string DataSource
		{
			get
			{
				return dataSource;
			}
			private set
			{
				dataSource = value;
			}
		}

		/// <summary>
		/// 当前应用程序执行的用户上下文
		/// </summary>
		public Ufida.T.EAP.DataStruct.Context.UserInfo UserContext
		{
			get
			{
				return userContext;
			}
			private set
			{
				userContext = value;
			}
		}

        #region constructors...
        public ContextManager(DataStruct.Context.UserInfo userInfo, string dsName, bool isUseCurrent, string prefix)
        {
            // Validation comes before every side effect, so a rejected call leaves the call
            // context untouched.
            if (userInfo == null || string.IsNullOrEmpty(dsName))
            {
                throw new Exception("创建当前上下文参数失败！");
            }
            this.UserContext = userInfo;
            this.DataSource = dsName;

            // A null TraceInfo leaves any trace already on the current context in place.
            if (userInfo.TraceInfo != null)
            {
                _CallContextEx.Current._TraceInfo = userInfo.TraceInfo;
            }

            this.prefix = prefix;

            // Creating or joining may throw ContextException, in which case the user is not
            // stored.
            CreateMockContext2(isUseCurrent);

            _CallContextEx.Current._UserInfo = userInfo;
        }
        
        public ContextManager(DataStruct.Context.UserInfo userInfo, string dsName, string prefix)
        {
            if (userInfo == null || string.IsNullOrEmpty(dsName))
            {
                throw new Exception("创建当前上下文参数失败！");
            }
            this.UserContext = userInfo;
            this.DataSource = dsName;

            if (userInfo.TraceInfo != null)
            {
                _CallContextEx.Current._TraceInfo = userInfo.TraceInfo;
            }

            this.prefix = prefix;

            // Unlike the other constructors, this one passes prefix to CreateMockContext2(string),
            // which asks _CallContextEx.CreateMockContext for a new context when none is mock.
            CreateMockContext2(prefix);

            _CallContextEx.Current._UserInfo = userInfo;
        }

        public ContextManager(DataStruct.Context.UserInfo userInfo, string dsName, bool isUseCurrent, bool isService, string prefix)
        {
            if (userInfo == null || string.IsNullOrEmpty(dsName))
            {
                throw new Exception("创建当前上下文参数失败！");
            }
            this.UserContext = userInfo;
            this.DataSource = dsName;

            if (userInfo.TraceInfo != null)
            {
                _CallContextEx.Current._TraceInfo = userInfo.TraceInfo;
            }

            this.prefix = prefix;

            // Same steps as the first constructor; isService does not change the path taken.
            CreateMockContext2(isUseCurrent);
            _CallContextEx.Current._UserInfo = userInfo;
        }


        /// <summary>
		/// 获取当前的线程模拟上下文
		/// </summary>
        /// <param name="isUseCurrent">是否从当前环境变量获取模拟上下文。</param>
		private void CreateMockContext2(bool isUseCurrent)
		{
			try 
			{
				_CallContextEx ctx;

				// When a mock context is already active, it is joined rather than replaced, and
				// its Id is saved so Dispose can make it current again.
				if (_CallContextEx.IsMock)
				{
					ctx = _CallContextEx.Current;
					oldId = ctx.Id;
				}
				else
				{
					ctx = _CallContextEx.CreateContext(isUseCurrent);
				}

				// EAPCode and IsMock are written whether the context was joined or created, so a
				// joined context takes this manager's data source.
				ctx.SimulateSet("EAPCode", this.DataSource);
                ctx.SimulateSet("IsMock", true);
			}
			catch(Exception ex)
			{
                // Every failure, including one from SimulateSet, surfaces as ContextException with
                // the original as the inner exception.
                throw new ContextException("创建模拟上下文参数错误！",ex);
			}
		}

        /// <summary>
        /// 获取当前的线程模拟上下文
        /// </summary>
        private void CreateMockContext2(string prefix)
        {
            try
            {
                _CallContextEx ctx;

                if (_CallContextEx.IsMock)
                {
                    ctx = _CallContextEx.Current;
                    oldId = ctx.Id;
                }
                else
                {
                    // Differs from the bool overload only in the factory, which here is
                    // CreateMockContext with the prefix.
                    ctx = _CallContextEx.CreateMockContext(prefix);
                }

                ctx.SimulateSet("EAPCode", this.DataSource);
                ctx.SimulateSet("IsMock", true);
            }
            catch (Exception ex)
            {
                throw new ContextException("创建模拟上下文参数错误！", ex);
            }
        }

        private void CreateMockContext(bool isUseCurrent,string prefix)
        {
            try
            {
                _CallContextEx ctx;

                if (_CallContextEx.IsMock)
                {
                    ctx = _CallContextEx.Current;
                    oldId = ctx.Id;
                }
                else
                {
                    // Both the flag and the prefix are passed to CreateContext.
                    ctx = _CallContextEx.CreateContext(isUseCurrent,prefix);
                }

                ctx.SimulateSet("EAPCode", this.DataSource);
                ctx.SimulateSet("IsMock", true);
            }
            catch (Exception ex)
            {
                throw new ContextException("创建模拟上下文参数错误！", ex);
            }
        }

        /// <summary>
		/// 获取当前的线程模拟上下文
		/// </summary>
		private void CreateMockContext(string prefix)
        {
            try
            {
                _CallContextEx ctx;

                if (_CallContextEx.IsMock)
                {
                    ctx = _CallContextEx.Current;
                    oldId = ctx.Id;
                }
                else
                {
                    ctx = _CallContextEx.CreateContext(prefix);
                }

                ctx.SimulateSet("EAPCode", this.DataSource);
                ctx.SimulateSet("IsMock", true);
            }
            catch (Exception ex)
            {
                throw new ContextException("创建模拟上下文参数错误！", ex);
            }
        }

        #endregion constructors...

        #region Helper
        private System.Data.IsolationLevel getIsoLationLevel(System.Transactions.IsolationLevel level) {
            // Snapshot and Unspecified from System.Transactions have no case here and map to
            // Unspecified.
            switch (level) {
                case System.Transactions.IsolationLevel.Chaos: return System.Data.IsolationLevel.Chaos;
                case System.Transactions.IsolationLevel.ReadCommitted: return System.Data.IsolationLevel.ReadCommitted;
                case System.Transactions.IsolationLevel.ReadUncommitted: return System.Data.IsolationLevel.ReadUncommitted;
                case System.Transactions.IsolationLevel.RepeatableRead: return System.Data.IsolationLevel.RepeatableRead;
                case System.Transactions.IsolationLevel.Serializable: return System.Data.IsolationLevel.Serializable;
                default: return System.Data.IsolationLevel.Unspecified;
            }
        }
        #endregion

        private void RemoveMockContext()
        {
            _CallContextEx.RemoveMockContext();
        }

        [Obsolete("replace by RemoveMockContext")]
        public void RemoveSimulateContext()
        {
        }

        #region IDisposable 成员

        /// <summary>
        /// The mock flag is restored first: cleared, or kept set when this manager joined an outer
        /// one's mock context. Then, if no oldId was saved, the mock context is removed outright;
        /// otherwise the saved id is made current again.
        /// </summary>
        public void Dispose()
        {
            //还原当前上下文的模拟状态
            _CallContextEx.SetIsMock(oldId != null);
            if (oldId == null)
            {
                _CallContextEx.RemoveMockContext();
            }
            else
            {                
                _CallContextEx._SetCurrent(oldId);
            }
        }

        #endregion
    }
}
