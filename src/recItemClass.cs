/*
 * Holds an item class record and adapts it to lookups. Code maps to ItemLookupCode and Name maps
 * to Description, so each pair shares storage. ObjectType wraps the public objectType field, and
 * Tag is an auto-property with its own storage.
 */
using System.Data;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
   public partial class recItemClass : recBase, ILookupable
    {

        public DataRowView objectType;
        public string ItemLookupCode;
        public string Description;
        public ItemClassType ClassType;
        public int Dimensions;
        public string Title1;
        public string Title2;
        public string Title3;
        public bool UseComponentPrice;
        #region constructors

        public recItemClass() : base()
        { }

        /// <summary>
        /// Copies ID, lookup code, description, class type, dimension count, the three titles and
        /// the component-price flag. ObjectType and Tag stay at their defaults in the copy.
        /// </summary>
        public recItemClass(recItemClass rBase)
            : base()
        {
            this.ID = rBase.ID;
            this.ItemLookupCode = rBase.ItemLookupCode;
            this.Description = rBase.Description;
            this.ClassType = rBase.ClassType;
            this.Dimensions = rBase.Dimensions;
            this.Title1 = rBase.Title1;
            this.Title2 = rBase.Title2;
            this.Title3 = rBase.Title3;
            this.UseComponentPrice = rBase.UseComponentPrice;
        }

        public DataRowView ObjectType
        {
            get { return objectType; }
            set { this.objectType = value; }
        }
        public string Tag { get; set; }

        public string Code
        {
            get { return this.ItemLookupCode; }
            set { this.ItemLookupCode = value; }
        }
        public string Name
        {
            get { return this.Description; }
            set { this.Description = value; }
        }
        #endregion
    }
}
