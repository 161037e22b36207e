/*
 * Holds the short supplier record used in lookups. Code, name, tag and object type are properties
 * over private fields, and Contact is a public field.
 */
using System.Data;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recSupplierLookup : recBase, ILookupable
    {
        private DataRowView _objectType;
        private string _code;
        private string _name;
        public string Contact;
        private string _tag;

        public recSupplierLookup() : base()
        {
        }

        /// <summary>
        /// Copies ID, code, name, contact and object type; Tag is not copied, so the new record
        /// starts without one.
        /// </summary>
        public recSupplierLookup(recSupplierLookup rBase)
            : base()
        {
            this.ID = rBase.ID;
            this._code = rBase._code;
            this._name = rBase._name;
            this.Contact = rBase.Contact;
            this._objectType = rBase.ObjectType;
        }

        public DataRowView ObjectType
        {
            get { return (DataRowView)this._objectType; }
            set { this._objectType = value; }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
    }
}
