/*
 * Holds one shipping address for a customer in lookup form, with the address itself in rAddress.
 * All members are properties over private fields hidden from the debugger view. The constructor
 * assigns a new recAddress to rAddress before any caller sees the object. recShippingAddress
 * derives from this class and adds nothing.
 */
using System.Diagnostics;
using System.Data;
using MELDADEX.RMSPOP.Common;
using System;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recShippingAddressLookup : recBase, ILookupable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _intPublicID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private recAddress _address;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _strName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _setprimary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _strCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataRowView _objectType;

        public recShippingAddressLookup()
        {
            rAddress = new recAddress();

        }

        /// <summary>
        /// CustomerID is stored in the field named _intPublicID; look for that name when tracing
        /// it.
        /// </summary>
        public Int32 CustomerID
        {
            get { return this._intPublicID; }
            set { this._intPublicID = value; }
        }

        public recAddress rAddress
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        public string Name
        {
            get { return this._strName; }
            set { this._strName = value; }
        }
   

        /// <summary>
        /// Stored as an int rather than a bool, and no range is enforced on it.
        /// </summary>
        public int Setprimary
        {
            get { return this._setprimary; }
            set { this._setprimary = value; }
        }
      
        public string Code
        {
            get { return this._strCode; }
            set { this._strCode = value; }
        }
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        public DataRowView ObjectType
        {
            get { return (DataRowView)this._objectType; }
            set { this._objectType = value; }
        }
    }

    
    /// <summary>
    /// Adds no members; its constructor only runs the base one, so a new recShippingAddress also
    /// gets a freshly constructed rAddress.
    /// </summary>
    public class recShippingAddress : recShippingAddressLookup { public recShippingAddress() : base() { } }
}
