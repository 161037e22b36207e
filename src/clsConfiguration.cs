/*
 * Holds one store's settings as a mutable object with no behavior of its own: address and contact
 * text, order deposits and day limits, cost and tax choices, option words, password and lockout
 * policy, and numbering values. Each value lives in a private field hidden from the debugger and
 * is reached through a public property. The getter returns the field, and the setter stores the
 * value as given, with no checks, conversions or change events. Nothing here reads or writes
 * storage or needs calls in any order: a caller fills properties after construction, and the last
 * assignment wins.
 */
using System.Diagnostics;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// No field is readonly and no setter validates, so any property can change at any time. A
	/// reader gets whatever was last stored, including null for strings that were never set.
	/// </summary>
	public class clsConfiguration
	{
		/// <summary>
		/// DebuggerBrowsable(Never) hides each backing field from debugger variable windows, so a
		/// value shows only once, under its property, instead of twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreAddress1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreAddress2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreCity;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreZip;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreState;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreCountry;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StorePhone;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreFax;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _StoreEmail;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _StoreID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _AccountingInterface;

		/// <summary>
		/// A short holds -32768 to 32767. Assigning an int needs an explicit cast, and in an
		/// unchecked context that cast wraps: 40000 becomes -25536.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short _LayawayExpirationDays;

		/// <summary>
		/// Stored as single-precision float, so a decimal amount such as 0.1 is kept only
		/// approximately and may not compare equal to the value it came from.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private float _LayawayDeposit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short _BackOrderExpirationDays;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private float _BackorderDeposit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short _WorkOrderDueDays;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private float _WorkOrderDeposit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short _QuoteExpirationDays;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CostUpdateMethod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _UseLandedCost;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _DefaultDistributionMethod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _PriceCalculationRule;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TaxSystem;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TaxBasis;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TaxField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ItemTaxID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VATDetailID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VATRegistrationNumber;

		/// <summary>
		/// Four plain ints stored as given; this class neither reads nor sets individual bits in
		/// them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Options;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Options2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Options3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Options4;

		/// <summary>
		/// The field and its property start with a lowercase letter, unlike their neighbours, and
		/// callers must use that exact spelling.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _defaultTenderId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VoucherExpirationDays;

		/// <summary>
		/// Two free-form strings kept verbatim; nothing here parses or relates them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ItemCreate_Value;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ItemCreate_Data;

		/// <summary>
		/// Password and lockout settings are only stored here; no code in this class compares a
		/// password or a login attempt against them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _PasswordExpireCheck;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ReminderPeriod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _PasswordWillExpire;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _KeepPasswordHistory;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _AccountLockedCheck;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _LockOutAttempts;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _LockOutPeriod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _ComplexityRequired;

		/// <summary>
		/// No relation between the length and the character counts is enforced. For example,
		/// PasswordLength 8 with three upper-case, three numeric and three special characters (9 in
		/// total) is accepted.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _PasswordLength;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NoOfUpperCase;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NoOfNumeric;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NoOfSpecialChar;

		/// <summary>
		/// A bool that defaults to false, so numbering settings read from a fresh instance report
		/// as not in use.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _useAutonumberConfig;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NumberFormat;

		/// <summary>
		/// NextNumber is a string while the step is an int; nothing here combines them, so
		/// advancing the number requires parsing it first.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _NextNumber;

		/// <summary>
		/// Any int is accepted, including 0 and negative steps.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _IncrementNextNumberBy;

		/// <summary>
		/// Returns null until set. Setting it to null or an empty string is stored without
		/// complaint.
		/// </summary>
		public string StoreName
		{
			get
			{
				return this._StoreName;
			}
			set
			{
				this._StoreName = value;
			}
		}

		public string StoreAddress1
		{
			get
			{
				return this._StoreAddress1;
			}
			set
			{
				this._StoreAddress1 = value;
			}
		}

		public string StoreAddress2
		{
			get
			{
				return this._StoreAddress2;
			}
			set
			{
				this._StoreAddress2 = value;
			}
		}

		public string StoreCity
		{
			get
			{
				return this._StoreCity;
			}
			set
			{
				this._StoreCity = value;
			}
		}

		public string StoreZip
		{
			get
			{
				return this._StoreZip;
			}
			set
			{
				this._StoreZip = value;
			}
		}

		public string StoreState
		{
			get
			{
				return this._StoreState;
			}
			set
			{
				this._StoreState = value;
			}
		}

		public string StoreCountry
		{
			get
			{
				return this._StoreCountry;
			}
			set
			{
				this._StoreCountry = value;
			}
		}

		public string StorePhone
		{
			get
			{
				return this._StorePhone;
			}
			set
			{
				this._StorePhone = value;
			}
		}

		public string StoreFax
		{
			get
			{
				return this._StoreFax;
			}
			set
			{
				this._StoreFax = value;
			}
		}

		public string StoreEmail
		{
			get
			{
				return this._StoreEmail;
			}
			set
			{
				this._StoreEmail = value;
			}
		}

		/// <summary>
		/// A plain int pass-through; a fresh object reports 0.
		/// </summary>
		public int StoreID
		{
			get
			{
				return this._StoreID;
			}
			set
			{
				this._StoreID = value;
			}
		}

		public int AccountingInterface
		{
			get
			{
				return this._AccountingInterface;
			}
			set
			{
				this._AccountingInterface = value;
			}
		}

		/// <summary>
		/// Callers assigning an int expression must cast to short, which wraps values above 32767
		/// in an unchecked context rather than clamping them.
		/// </summary>
		public short LayawayExpirationDays
		{
			get
			{
				return this._LayawayExpirationDays;
			}
			set
			{
				this._LayawayExpirationDays = value;
			}
		}

		/// <summary>
		/// The getter returns the stored float unchanged; rounding for display or arithmetic
		/// happens elsewhere if at all.
		/// </summary>
		public float LayawayDeposit
		{
			get
			{
				return this._LayawayDeposit;
			}
			set
			{
				this._LayawayDeposit = value;
			}
		}

		public short BackOrderExpirationDays
		{
			get
			{
				return this._BackOrderExpirationDays;
			}
			set
			{
				this._BackOrderExpirationDays = value;
			}
		}

		public float BackorderDeposit
		{
			get
			{
				return this._BackorderDeposit;
			}
			set
			{
				this._BackorderDeposit = value;
			}
		}

		public short WorkOrderDueDays
		{
			get
			{
				return this._WorkOrderDueDays;
			}
			set
			{
				this._WorkOrderDueDays = value;
			}
		}

		public float WorkOrderDeposit
		{
			get
			{
				return this._WorkOrderDeposit;
			}
			set
			{
				this._WorkOrderDeposit = value;
			}
		}

		public short QuoteExpirationDays
		{
			get
			{
				return this._QuoteExpirationDays;
			}
			set
			{
				this._QuoteExpirationDays = value;
			}
		}

		public int CostUpdateMethod
		{
			get
			{
				return this._CostUpdateMethod;
			}
			set
			{
				this._CostUpdateMethod = value;
			}
		}

		/// <summary>
		/// Defaults to false on a new instance.
		/// </summary>
		public bool UseLandedCost
		{
			get
			{
				return this._UseLandedCost;
			}
			set
			{
				this._UseLandedCost = value;
			}
		}

		public int DefaultDistributionMethod
		{
			get
			{
				return this._DefaultDistributionMethod;
			}
			set
			{
				this._DefaultDistributionMethod = value;
			}
		}

		public int PriceCalculationRule
		{
			get
			{
				return this._PriceCalculationRule;
			}
			set
			{
				this._PriceCalculationRule = value;
			}
		}

		public int TaxSystem
		{
			get
			{
				return this._TaxSystem;
			}
			set
			{
				this._TaxSystem = value;
			}
		}

		public int TaxBasis
		{
			get
			{
				return this._TaxBasis;
			}
			set
			{
				this._TaxBasis = value;
			}
		}

		public int TaxField
		{
			get
			{
				return this._TaxField;
			}
			set
			{
				this._TaxField = value;
			}
		}

		public int ItemTaxID
		{
			get
			{
				return this._ItemTaxID;
			}
			set
			{
				this._ItemTaxID = value;
			}
		}

		public string VATDetailID
		{
			get
			{
				return this._VATDetailID;
			}
			set
			{
				this._VATDetailID = value;
			}
		}

		public string VATRegistrationNumber
		{
			get
			{
				return this._VATRegistrationNumber;
			}
			set
			{
				this._VATRegistrationNumber = value;
			}
		}

		/// <summary>
		/// Reads and writes the whole int at once; changing one bit means reading, masking and
		/// writing the full value back.
		/// </summary>
		public int Options
		{
			get
			{
				return this._Options;
			}
			set
			{
				this._Options = value;
			}
		}

		public int Options2
		{
			get
			{
				return this._Options2;
			}
			set
			{
				this._Options2 = value;
			}
		}

		public int Options3
		{
			get
			{
				return this._Options3;
			}
			set
			{
				this._Options3 = value;
			}
		}

		public int Options4
		{
			get
			{
				return this._Options4;
			}
			set
			{
				this._Options4 = value;
			}
		}

		/// <summary>
		/// Exposes _defaultTenderId without any check that the id is positive or present anywhere.
		/// </summary>
		public int defaultTenderId
		{
			get
			{
				return this._defaultTenderId;
			}
			set
			{
				this._defaultTenderId = value;
			}
		}

		public int VoucherExpirationDays
		{
			get
			{
				return this._VoucherExpirationDays;
			}
			set
			{
				this._VoucherExpirationDays = value;
			}
		}

		public string ItemCreate_Value
		{
			get
			{
				return this._ItemCreate_Value;
			}
			set
			{
				this._ItemCreate_Value = value;
			}
		}

		public string ItemCreate_Data
		{
			get
			{
				return this._ItemCreate_Data;
			}
			set
			{
				this._ItemCreate_Data = value;
			}
		}

		/// <summary>
		/// Defaults to false, so a fresh instance reports password expiry as off even when the
		/// related day counts are nonzero.
		/// </summary>
		public bool PasswordExpireCheck
		{
			get
			{
				return this._PasswordExpireCheck;
			}
			set
			{
				this._PasswordExpireCheck = value;
			}
		}

		public int ReminderPeriod
		{
			get
			{
				return this._ReminderPeriod;
			}
			set
			{
				this._ReminderPeriod = value;
			}
		}

		public int PasswordWillExpire
		{
			get
			{
				return this._PasswordWillExpire;
			}
			set
			{
				this._PasswordWillExpire = value;
			}
		}

		public int KeepPasswordHistory
		{
			get
			{
				return this._KeepPasswordHistory;
			}
			set
			{
				this._KeepPasswordHistory = value;
			}
		}

		public bool AccountLockedCheck
		{
			get
			{
				return this._AccountLockedCheck;
			}
			set
			{
				this._AccountLockedCheck = value;
			}
		}

		/// <summary>
		/// Starts at 0 like every int here; this class attaches no special meaning to 0 or
		/// negatives.
		/// </summary>
		public int LockOutAttempts
		{
			get
			{
				return this._LockOutAttempts;
			}
			set
			{
				this._LockOutAttempts = value;
			}
		}

		public int LockOutPeriod
		{
			get
			{
				return this._LockOutPeriod;
			}
			set
			{
				this._LockOutPeriod = value;
			}
		}

		public bool ComplexityRequired
		{
			get
			{
				return this._ComplexityRequired;
			}
			set
			{
				this._ComplexityRequired = value;
			}
		}

		public int PasswordLength
		{
			get
			{
				return this._PasswordLength;
			}
			set
			{
				this._PasswordLength = value;
			}
		}

		public int NoOfUpperCase
		{
			get
			{
				return this._NoOfUpperCase;
			}
			set
			{
				this._NoOfUpperCase = value;
			}
		}

		public int NoOfNumeric
		{
			get
			{
				return this._NoOfNumeric;
			}
			set
			{
				this._NoOfNumeric = value;
			}
		}

		public int NoOfSpecialChar
		{
			get
			{
				return this._NoOfSpecialChar;
			}
			set
			{
				this._NoOfSpecialChar = value;
			}
		}

		public bool useAutonumberConfig
		{
			get
			{
				return this._useAutonumberConfig;
			}
			set
			{
				this._useAutonumberConfig = value;
			}
		}

		public string NumberFormat
		{
			get
			{
				return this._NumberFormat;
			}
			set
			{
				this._NumberFormat = value;
			}
		}

		/// <summary>
		/// Stores the string as given; leading zeros or a prefix survive only because the value is
		/// never converted to a number here.
		/// </summary>
		public string NextNumber
		{
			get
			{
				return this._NextNumber;
			}
			set
			{
				this._NextNumber = value;
			}
		}

		/// <summary>
		/// The step is not applied to NextNumber by this setter or getter; the two values change
		/// independently.
		/// </summary>
		public int IncrementNextNumberBy
		{
			get
			{
				return this._IncrementNextNumberBy;
			}
			set
			{
				this._IncrementNextNumberBy = value;
			}
		}

		/// <summary>
		/// Does nothing, so every field keeps its default: null for strings, 0 for numbers and
		/// false for bools, until properties are assigned.
		/// </summary>
		public clsConfiguration()
		{
		}
	}
}
