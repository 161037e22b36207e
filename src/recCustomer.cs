/*
 * Extends the customer lookup record with address, account, tax and contact details. The default
 * constructor creates an address and a first shipping address, so both start set. The copy
 * constructor lets the base copy the lookup fields, then copies the rest one by one.
 */
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
   public partial class recCustomer : recCustomerLookup
   {
        public recAddress Address;
        public recShippingAddress firstShippingAddress = null;
        public bool Global;
        public decimal AccountBalance;
        public decimal CreditLimit;
        public string Title;
        public bool Employee;
        public string EmailAddress;
        public string TaxNumber;

        public recCustomer() : base()
        {
            Address = new recAddress();
            this.firstShippingAddress = new recShippingAddress();
        }
        /// <summary>
        /// The base copy takes ID, code, names, company, phone and object type, and this body
        /// copies each field declared here; Tag is copied by neither.
        /// </summary>
        public recCustomer(recCustomer rBase) : base(rBase)
        {
            this.Address = rBase.Address;
            this.firstShippingAddress = rBase.firstShippingAddress;
            this.Global = rBase.Global;
            this.AccountBalance = rBase.AccountBalance;
            this.CreditLimit = rBase.CreditLimit;
            this.Title = rBase.Title;
            this.Employee = rBase.Employee;
            this.EmailAddress = rBase.EmailAddress;
            this.TaxNumber = rBase.TaxNumber;
        }
   }
}
