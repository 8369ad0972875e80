using System;
using System.Transactions;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    public static class ObjectHelper
    {
        /// <summary>
        /// Runs the action; with useCtrlTran the caller controls the transactions, so the action
        /// runs outside any ambient one and its statements stand on their own.
        /// </summary>
        public static void ExecuteWithCtrlTran(bool useCtrlTran, Action action)
        {
            if (!useCtrlTran)
            {
                action();
                return;
            }
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Suppress))
            {
                action();
                scope.Complete();
            }
        }
    }
}
