/*
 * Defines the store record that SessionRMS exposes as Store, with its address and store type, as
 * plain settable properties with no logic of their own. The session creates the record once and it
 * is filled in place, so code that keeps a reference to it sees later changes. The address object
 * comes with the record and is filled, never replaced.
 */
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// FrontEnd is 0, the default, so a store whose Type was never set reads as FrontEnd.
    /// </summary>
    public enum StoreType { FrontEnd, Master }

    public class recAddress
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// The store (or head office) and its settings, as DataAccess.Build reads them.
    /// </summary>
    public class recStore
    {
        public int ID { get; set; }
        public int StoreID { get; set; }
        public string Name { get; set; }
        public StoreType Type { get; set; }
        /// <summary>
        /// Get-only and created with the record, so Address is never null; callers set its fields
        /// rather than assign a new address.
        /// </summary>
        public recAddress Address { get; } = new recAddress();
        public string SerialNumber { get; set; }
        public double Version { get; set; }
        public int AccountingInterface { get; set; }
        /// <summary>
        /// CostUpdateMethodEnum declares no members, so this holds only whatever number is cast
        /// into it.
        /// </summary>
        public CostUpdateMethodEnum CostUpdateMethod { get; set; }
        /// <summary>
        /// The default 0 matches no member of TaxSystemEnum, whose members are 1 and 2, so a record
        /// not yet filled has neither tax system.
        /// </summary>
        public TaxSystemEnum TaxSystem { get; set; }
        public int Options { get; set; }
        public int Options2 { get; set; }
        public int Options3 { get; set; }
        public int Options4 { get; set; }
        public bool PurchaseUpdateCost { get; set; }
        public bool SerialNumberUnique { get; set; }
        public bool SerialNumberAtPOS { get; set; }
        public bool SerialNumberSynch { get; set; }
        public bool SerialNumberReceive { get; set; }
        public bool RecordItemComments { get; set; }
        public string VATRegistrationNumber { get; set; }
        public string VATDetailID { get; set; }
        public int TaxBasis { get; set; }
        public int ItemTaxID { get; set; }
        public int TaxField { get; set; }
        public bool UseLandedCost { get; set; }
        public int DefaultDistributionMethod { get; set; }
        public int PriceCalculationRule { get; set; }
        public short LayawayExpirationDays { get; set; }
        public float LayawayDeposit { get; set; }
        public short BackOrderExpirationDays { get; set; }
        public float BackorderDeposit { get; set; }
        public short WorkOrderDueDays { get; set; }
        public float WorkOrderDeposit { get; set; }
        public short QuoteExpirationDays { get; set; }
        public int defaultTenderId { get; set; }
        public short VoucherExpirationDays { get; set; }
        public bool IsHQControlled { get; set; }
        public bool PasswordExpireCheck { get; set; }
        public int ReminderPeriod { get; set; }
        public int PasswordWillExpire { get; set; }
        public int KeepPasswordHistory { get; set; }
        public bool AccountLockedCheck { get; set; }
        public int LockOutAttempts { get; set; }
        public int LockOutPeriod { get; set; }
        public bool ComplexityRequired { get; set; }
        public int PasswordLength { get; set; }
        public int NoOfUpperCase { get; set; }
        public int NoOfNumeric { get; set; }
        public int NoOfSpecialChar { get; set; }
        public bool useAutonumberConfig { get; set; }
        public string NumberFormat { get; set; }
        public string NextNumber { get; set; }
        public int IncrementNextNumberBy { get; set; }
    }
}
