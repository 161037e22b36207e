/*
 * Holds the cost, reorder number, minimum order, pack size and tax rate for one item from one
 * supplier, linked by their IDs.
 */
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recSupplierItem : recBase
    {
        public int ItemID;
        public int SupplierID;
        public decimal Cost;
        public string ReorderNumber;
        public double MinimumOrder;
        public int MasterPackQuantity;
        public double TaxRate;
    }
}
