/*
 * Defines the item lookup record and the fuller item record built on it. recItemLookup maps Code
 * to ItemLookupCode and Name to Description for lookups. recItem adds cost, department, category,
 * supplier, tax, weight and flag fields. Each copy constructor copies its own fields and leaves
 * the rest to its base, so a recItem copy covers both levels except Tag.
 */
using System.Data;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recItemLookup: recBase, ILookupable
    {
        public string ItemLookupCode;
        public string Description;
        public double ReorderPoint;
        public double RestockLevel;
        public double QuantityCommitted;      
        public ItemType ItemType;
        public double Quantity;
        public decimal Price;
        private DataRowView _objectType;

        public recItemLookup()
        {
        }

        /// <summary>
        /// Copies every field, including ObjectType; Tag is left unset in the new record.
        /// </summary>
        public recItemLookup(recItemLookup rBase) :
            base()
        {
            this.ID = rBase.ID;
            this.ItemLookupCode = rBase.ItemLookupCode;
            this.Description = rBase.Description;
            this.ReorderPoint = rBase.ReorderPoint;
            this.RestockLevel = rBase.RestockLevel;
            this.QuantityCommitted = rBase.QuantityCommitted;
            this.ItemType = rBase.ItemType;
            this.Quantity = rBase.Quantity;
            this.Price = rBase.Price;
            this.ObjectType = rBase.ObjectType;
        }

        public DataRowView ObjectType
        {
            get { return (DataRowView)this._objectType; }
            set { this._objectType = value; }
        }

        public string Code
        {
            get { return this.ItemLookupCode; }
            set { this.ItemLookupCode = value; }
        }

        public string Name
        {
            get { return this.Description; }
            set { this.Description = value;}
        }

        public string Tag { get; set; }
    }

    public partial class recItem : recItemLookup
    {
        public double Committed;
        public decimal Cost;
        public int DepartmentID;
        public string DepartmentCode;
        public string DepartmentName;
        public int CategoryID;
        public string CategoryCode;
        public string CategoryName;
        public int SupplierID;
        public int TaxID;
        public double Weight;
        public bool Inactive;
        public bool DoNotOrder;
        public int SerialNumberCount;
        public bool IsWholeNumber;

        public recItem() : base()
        {
        }

        /// <summary>
        /// base(rBase) copies the lookup fields first, then this body copies the item-only ones. A
        /// field added to either class needs a line in that class's copy constructor, or copies
        /// will lose it.
        /// </summary>
        public recItem(recItem rBase) :
            base(rBase)
        {
            this.Committed = rBase.Committed;
            this.Cost = rBase.Cost;
            this.DepartmentID = rBase.DepartmentID;
            this.DepartmentCode = rBase.DepartmentCode;
            this.DepartmentName = rBase.DepartmentName;
            this.CategoryID = rBase.CategoryID;
            this.CategoryCode = rBase.CategoryCode;
            this.CategoryName = rBase.CategoryName;
            this.SupplierID = rBase.SupplierID;
            this.TaxID = rBase.TaxID;
            this.Weight = rBase.Weight;
            this.Inactive = rBase.Inactive;
            this.DoNotOrder = rBase.DoNotOrder;
            this.SerialNumberCount = rBase.SerialNumberCount;
            this.IsWholeNumber = rBase.IsWholeNumber;
        }

        /// <summary>
        /// The new modifier hides the base Tag with a separate auto-property. Code that holds a
        /// recItem as recItemLookup or ILookupable reads and writes a different Tag value than code
        /// using recItem directly.
        /// </summary>
        public new string Tag { get; set; }
    }
}
