/*
 * Extends the supplier lookup record with address, account, currency and contact fields. The
 * default constructor creates an address. The copy constructor lets the base copy ID, code, name,
 * contact and object type, then copies the fields declared here.
 */
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recSupplier : recSupplierLookup
    {
        public recAddress Address;
        public string AccountNumber;
        public string TaxNumber;
        public int CurrencyID;
        public string Terms;
        public string Email;
        public string WebPage;

        public recSupplier() : base()
        {
            this.Address = new recAddress();
        }
        public recSupplier(recSupplier rBase) : base(rBase)
        {
            this.Address = rBase.Address;
            this.AccountNumber = rBase.AccountNumber;
            this.TaxNumber = rBase.TaxNumber;
            this.CurrencyID = rBase.CurrencyID;
            this.Terms = rBase.Terms;
            this.Email = rBase.Email;
            this.WebPage = rBase.WebPage;
        }
    }
}
