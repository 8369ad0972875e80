using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;


namespace Ufida.T.EAP.MockContext
{
    /// <summary>
    /// The call context of the current logical call: its values, user and trace. A simulated
    /// (mock) context stands in for a request's when code runs outside one, under an id its
    /// creator can restore.
    /// </summary>
    [Serializable]
    public sealed class _CallContextEx
    {
        private const string CURRENT_KEY = "Ufida.T.EAP.MockContext.Current";
        private const string MOCK_KEY = "Ufida.T.EAP.MockContext.IsMock";
        private static readonly Dictionary<string, _CallContextEx> contexts = new Dictionary<string, _CallContextEx>();

        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private _CallContextEx(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public Ufida.T.EAP.DataStruct.Context.UserInfo _UserInfo { get; set; }

        public object _TraceInfo { get; set; }

        /// <summary>
        /// The context of the current call, made on first use.
        /// </summary>
        public static _CallContextEx Current
        {
            get
            {
                _CallContextEx current = CallContext.LogicalGetData(CURRENT_KEY) as _CallContextEx;
                if (current == null)
                {
                    current = CreateContext(false);
                }
                return current;
            }
        }

        public static bool IsMock
        {
            get { return CallContext.LogicalGetData(MOCK_KEY) is bool && (bool)CallContext.LogicalGetData(MOCK_KEY); }
        }

        public static void SetIsMock(bool isMock)
        {
            CallContext.LogicalSetData(MOCK_KEY, isMock);
        }

        public object this[string name]
        {
            get
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
        }

        /// <summary>
        /// Sets a value of the simulated context.
        /// </summary>
        public void SimulateSet(string name, object value)
        {
            values[name] = value;
            if (name == "IsMock" && value is bool)
            {
                SetIsMock((bool)value);
            }
        }

        /// <summary>
        /// A new context for the current call; with isUseCurrent, it starts with the values of the
        /// current one.
        /// </summary>
        public static _CallContextEx CreateContext(bool isUseCurrent)
        {
            return CreateContext(isUseCurrent, null);
        }

        public static _CallContextEx CreateContext(string prefix)
        {
            return CreateContext(false, prefix);
        }

        public static _CallContextEx CreateMockContext(string prefix)
        {
            return CreateContext(true, prefix);
        }

        public static _CallContextEx CreateContext(bool isUseCurrent, string prefix)
        {
            _CallContextEx previous = CallContext.LogicalGetData(CURRENT_KEY) as _CallContextEx;
            _CallContextEx context = new _CallContextEx((prefix ?? "") + Guid.NewGuid().ToString("N"));
            if (isUseCurrent && previous != null)
            {
                foreach (KeyValuePair<string, object> value in previous.values)
                {
                    context.values[value.Key] = value.Value;
                }
                context._UserInfo = previous._UserInfo;
                context._TraceInfo = previous._TraceInfo;
            }
            lock (contexts)
            {
                contexts[context.Id] = context;
            }
            CallContext.LogicalSetData(CURRENT_KEY, context);
            return context;
        }

        /// <summary>
        /// Makes the context of the id current again.
        /// </summary>
        public static void _SetCurrent(string id)
        {
            lock (contexts)
            {
                _CallContextEx context;
                if (contexts.TryGetValue(id, out context))
                {
                    CallContext.LogicalSetData(CURRENT_KEY, context);
                }
            }
        }

        public static void RemoveMockContext()
        {
            _CallContextEx current = CallContext.LogicalGetData(CURRENT_KEY) as _CallContextEx;
            if (current != null)
            {
                lock (contexts)
                {
                    contexts.Remove(current.Id);
                }
            }
            CallContext.FreeNamedDataSlot(CURRENT_KEY);
        }
    }
}
