/*
 * Single contract that takes a DataTable and updates stock quantities from it.
 */
using System.Data;

namespace Ufida.T.B2BMall.Interface
{
    public interface IB2BReturnOrder
    {
        void UpdateStockQuantity(System.Data.DataTable tb);
    }
}
