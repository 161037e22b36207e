/*
 * Holds one cashier's record. Identity, contact and sign-in values are public fields, while
 * over/short limits and role IDs are properties over private fields. It derives from recBase and
 * has no logic: the getters and setters store and return values unchanged, with no range checks.
 */
using System;
using System.Diagnostics;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recCashier : recBase
    {
        public string Number;
        public string Name;
        public int SecurityLevel;
        public int Privileges;
        public string Telephone;
        public string EmailAddress;
        public string Password;
        /// <summary>
        /// These backing fields are hidden from the debugger's variable view, so inspect the
        /// matching properties instead while debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int16 _OverShortLimitType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _MaxOverShortAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Double _MaxOverShortPercent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _ManagerRoleID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _POSRoleID;

        /// <summary>
        /// Leaves every field at its default: strings null and numbers zero, including both role
        /// IDs.
        /// </summary>
        public recCashier()
        {

        }

        public Int16 OverShortLimitType
        {
            get { return this._OverShortLimitType; }
            set { this._OverShortLimitType = value; }
        }

        public decimal MaxOverShortAmount
        {
            get { return this._MaxOverShortAmount; }
            set { this._MaxOverShortAmount = value; }
        }

        public double MaxOverShortPercent
        {
            get { return this._MaxOverShortPercent; }
            set { this._MaxOverShortPercent = value; }
        }

        public int ManagerRoleID
        {
            get { return this._ManagerRoleID; }
            set { this._ManagerRoleID = value; }
        }

        public int POSRoleID
        {
            get { return this._POSRoleID; }
            set { this._POSRoleID = value; }
        }
    }
}
