/*
 * Carries the short customer record used in lookups, exposing Code, Name, Tag and ObjectType. Code
 * and AccountNumber read and write the same private field, so setting one changes the other. Name
 * is computed from the first and last name, and falls back to Company when both are null.
 */
using System.Linq;
using System.Text;
using System.Data;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public partial class recCustomerLookup : recBase, ILookupable
    {
        private DataRowView _objectType;
        private string _code;
        public string FirstName;
        public string LastName;
        public string Company;
        public string PhoneNumber;
        private string _tag;
        public recCustomerLookup() : base()
        {
        }

        /// <summary>
        /// Copies ID, code, names, company, phone and object type; Tag is not copied, so the new
        /// record starts without one.
        /// </summary>
        public recCustomerLookup(recCustomerLookup rBase)
            : base()
        {
            this.ID = rBase.ID;
            this._code = rBase._code;
            this.LastName = rBase.LastName;
            this.FirstName = rBase.FirstName;
            Company = rBase.Company;
            PhoneNumber = rBase.PhoneNumber;
            ObjectType = rBase.ObjectType;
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

        public string AccountNumber
        {
            get { return this._code; }
            set { this._code = value; }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string Name
        {
            get
            {
                // Company is used only when both parts are null. FirstName "Ann" with LastName
                // null gives "Ann " with a trailing space, because the space is added whenever a
                // first name exists.
                if (LastName == null && FirstName == null)
                    return Company;
                else
                {
                    var name = new StringBuilder(FirstName);
                    if (name.Length > 0)
                        name.Append(" ");
                    name.Append(LastName);
                    return name.ToString();
                }
            }
            // Setting a name clears both name parts and stores the value as Company, so reading
            // Name back returns it unchanged.
            set
            {
                FirstName = null;
                LastName = null;
                Company = value;
            }
        }
    }
}
