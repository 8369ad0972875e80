using System.Collections.Generic;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The states set for a page's functions (toolbar buttons), by function name; the last state
    /// set for a function holds.
    /// </summary>
    public class FunctionStates
    {
        private readonly Dictionary<string, FunctionState> states = new Dictionary<string, FunctionState>();

        /// <summary>
        /// Sets the state of each function of the comma-separated names.
        /// </summary>
        public void SetFunction(string functionNames, FunctionState state)
        {
            foreach (string name in functionNames.Split(','))
            {
                if (name.Trim().Length > 0)
                {
                    states[name.Trim()] = state;
                }
            }
        }

        /// <summary>
        /// The state set for the function; null when none is set.
        /// </summary>
        public FunctionState? GetFunction(string functionName)
        {
            FunctionState state;
            return states.TryGetValue(functionName, out state) ? state : null;
        }
    }
}
