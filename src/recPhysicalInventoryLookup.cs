/*
 * Holds a physical inventory record for lookups: its status, description and opened, calculated
 * and closed times. Each public lowercase field has a capitalised property over the same storage.
 * Name is another view of description, so Description and Name always read the same value. Code
 * and Tag have their own private fields.
 */
using System;
using MELDADEX.RMSPOP.Common;
using System.Data;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recPhysicalInventoryLookup : recBase, ILookupable
    {
        private DataRowView _objectType;
        private string _code;
        public int status;
        public string description;
        /// <summary>
        /// DateTime fields hold DateTime.MinValue until set, so an unset closed time reads as that
        /// value rather than as null.
        /// </summary>
        public DateTime opened;
        public DateTime calculated;
        public DateTime closed;
        private string _tag;
        public recPhysicalInventoryLookup() : base()
        {
        }

        /// <summary>
        /// Copies ID, status, code, description and the three times; ObjectType and Tag are not
        /// copied and stay null in the new record.
        /// </summary>
        public recPhysicalInventoryLookup(recPhysicalInventoryLookup rBase) : base()
        {
            this.ID = rBase.ID;
            this.status = rBase.status;
            this._code = rBase._code;
            this.description = rBase.description;
            this.opened = rBase.opened;
            this.calculated = rBase.calculated;
            this.closed = rBase.closed;
        }

        public DataRowView ObjectType
        {
            get { return (DataRowView)this._objectType; }
            set { this._objectType = value; }
        }

        public string Code
        {
            get { return this._code; }
            set { this._code = value; }
        }
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
        public DateTime Opened
        {
            get
            {
                return this.opened;
            }
            set
            {
                this.opened = value;
            }
        }
        public DateTime Calculated
        {
            get
            {
                return this.calculated;
            }
            set
            {
                this.calculated = value;
            }
        }
        public DateTime Closed
        {
            get
            {
                return this.closed;
            }
            set
            {
                this.closed = value;
            }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Shares storage with Description and the description field, so setting any of the three
        /// changes all of them.
        /// </summary>
        public string Name
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
    }
}
