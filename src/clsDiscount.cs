/*
 * Holds one discount as a plain in-memory record: an integer ID and type, a description, an
 * odd-items flag, and four numbered tiers. Each tier has a quantity, a base price with A, B and C
 * variants, and a percent-off value for each of those four prices, all stored as floats. Every
 * property just reads or writes its own backing field, with no validation, conversion or side
 * effect, so whatever a caller assigns is exactly what later reads return.
 */
using System;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// Has only the implicit parameterless constructor, so a new instance has ID 0, Type 0, a null
	/// Description, DiscountOddItems false and every quantity, price and percentage 0 until
	/// assigned.
	/// </summary>
	public class clsDiscount
	{
		private int _id;

		/// <summary>
		/// Kept as a raw int with no fixed set of values enforced here; any integer, including 0 or
		/// a negative one, is accepted.
		/// </summary>
		private int _type;

		private string _description;

		/// <summary>
		/// Only carried as a flag; nothing in this class reads it to change a price or a quantity.
		/// </summary>
		private bool _discountOddItems;

		/// <summary>
		/// Quantities are floats rather than ints, so a tier can hold a fractional amount such as
		/// 2.5.
		/// </summary>
		private float _quantity1;

		/// <summary>
		/// A float keeps about seven significant digits, so a value like 19.99 is held as the
		/// nearest binary fraction rather than exactly, and equality checks against decimal
		/// literals can fail.
		/// </summary>
		private float _price1;

		private float _price1A;

		private float _price1B;

		private float _price1C;

		private float _quantity2;

		private float _price2;

		private float _price2A;

		private float _price2B;

		private float _price2C;

		private float _quantity3;

		private float _price3;

		private float _price3A;

		private float _price3B;

		private float _price3C;

		private float _quantity4;

		private float _price4;

		private float _price4A;

		private float _price4B;

		private float _price4C;

		/// <summary>
		/// Percentages are kept as given; no range such as 0 to 100 is checked, and nothing here
		/// ties a percentage to its matching price field.
		/// </summary>
		private float _percentOffPrice1;

		private float _percentOffPrice1A;

		private float _percentOffPrice1B;

		private float _percentOffPrice1C;

		private float _percentOffPrice2;

		private float _percentOffPrice2A;

		private float _percentOffPrice2B;

		private float _percentOffPrice2C;

		private float _percentOffPrice3;

		private float _percentOffPrice3A;

		private float _percentOffPrice3B;

		private float _percentOffPrice3C;

		private float _percentOffPrice4;

		private float _percentOffPrice4A;

		private float _percentOffPrice4B;

		private float _percentOffPrice4C;

		/// <summary>
		/// Setting ID only changes this object; no property reads or writes a database row.
		/// </summary>
		public int ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public int Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Accepts null and any length; null is also the value before the first assignment.
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		public bool DiscountOddItems
		{
			get
			{
				return _discountOddItems;
			}
			set
			{
				_discountOddItems = value;
			}
		}

		public float Quantity1
		{
			get
			{
				return _quantity1;
			}
			set
			{
				_quantity1 = value;
			}
		}

		/// <summary>
		/// Price1 to Price4C share one layout: the digit picks the tier and the optional letter
		/// picks one of three variants beside the plain price.
		/// </summary>
		public float Price1
		{
			get
			{
				return _price1;
			}
			set
			{
				_price1 = value;
			}
		}

		public float Price1A
		{
			get
			{
				return _price1A;
			}
			set
			{
				_price1A = value;
			}
		}

		public float Price1B
		{
			get
			{
				return _price1B;
			}
			set
			{
				_price1B = value;
			}
		}

		public float Price1C
		{
			get
			{
				return _price1C;
			}
			set
			{
				_price1C = value;
			}
		}

		public float Quantity2
		{
			get
			{
				return _quantity2;
			}
			set
			{
				_quantity2 = value;
			}
		}

		public float Price2
		{
			get
			{
				return _price2;
			}
			set
			{
				_price2 = value;
			}
		}

		public float Price2A
		{
			get
			{
				return _price2A;
			}
			set
			{
				_price2A = value;
			}
		}

		public float Price2B
		{
			get
			{
				return _price2B;
			}
			set
			{
				_price2B = value;
			}
		}

		public float Price2C
		{
			get
			{
				return _price2C;
			}
			set
			{
				_price2C = value;
			}
		}

		public float Quantity3
		{
			get
			{
				return _quantity3;
			}
			set
			{
				_quantity3 = value;
			}
		}

		public float Price3
		{
			get
			{
				return _price3;
			}
			set
			{
				_price3 = value;
			}
		}

		public float Price3A
		{
			get
			{
				return _price3A;
			}
			set
			{
				_price3A = value;
			}
		}

		public float Price3B
		{
			get
			{
				return _price3B;
			}
			set
			{
				_price3B = value;
			}
		}

		public float Price3C
		{
			get
			{
				return _price3C;
			}
			set
			{
				_price3C = value;
			}
		}

		public float Quantity4
		{
			get
			{
				return _quantity4;
			}
			set
			{
				_quantity4 = value;
			}
		}

		public float Price4
		{
			get
			{
				return _price4;
			}
			set
			{
				_price4 = value;
			}
		}

		public float Price4A
		{
			get
			{
				return _price4A;
			}
			set
			{
				_price4A = value;
			}
		}

		public float Price4B
		{
			get
			{
				return _price4B;
			}
			set
			{
				_price4B = value;
			}
		}

		public float Price4C
		{
			get
			{
				return _price4C;
			}
			set
			{
				_price4C = value;
			}
		}

		/// <summary>
		/// PercentOffPriceNX pairs by name with PriceNX, giving sixteen percentages for the sixteen
		/// prices.
		/// </summary>
		public float PercentOffPrice1
		{
			get
			{
				return _percentOffPrice1;
			}
			set
			{
				_percentOffPrice1 = value;
			}
		}

		public float PercentOffPrice1A
		{
			get
			{
				return _percentOffPrice1A;
			}
			set
			{
				_percentOffPrice1A = value;
			}
		}

		public float PercentOffPrice1B
		{
			get
			{
				return _percentOffPrice1B;
			}
			set
			{
				_percentOffPrice1B = value;
			}
		}

		public float PercentOffPrice1C
		{
			get
			{
				return _percentOffPrice1C;
			}
			set
			{
				_percentOffPrice1C = value;
			}
		}

		public float PercentOffPrice2
		{
			get
			{
				return _percentOffPrice2;
			}
			set
			{
				_percentOffPrice2 = value;
			}
		}

		public float PercentOffPrice2A
		{
			get
			{
				return _percentOffPrice2A;
			}
			set
			{
				_percentOffPrice2A = value;
			}
		}

		public float PercentOffPrice2B
		{
			get
			{
				return _percentOffPrice2B;
			}
			set
			{
				_percentOffPrice2B = value;
			}
		}

		public float PercentOffPrice2C
		{
			get
			{
				return _percentOffPrice2C;
			}
			set
			{
				_percentOffPrice2C = value;
			}
		}

		public float PercentOffPrice3
		{
			get
			{
				return _percentOffPrice3;
			}
			set
			{
				_percentOffPrice3 = value;
			}
		}

		public float PercentOffPrice3A
		{
			get
			{
				return _percentOffPrice3A;
			}
			set
			{
				_percentOffPrice3A = value;
			}
		}

		public float PercentOffPrice3B
		{
			get
			{
				return _percentOffPrice3B;
			}
			set
			{
				_percentOffPrice3B = value;
			}
		}

		public float PercentOffPrice3C
		{
			get
			{
				return _percentOffPrice3C;
			}
			set
			{
				_percentOffPrice3C = value;
			}
		}

		public float PercentOffPrice4
		{
			get
			{
				return _percentOffPrice4;
			}
			set
			{
				_percentOffPrice4 = value;
			}
		}

		public float PercentOffPrice4A
		{
			get
			{
				return _percentOffPrice4A;
			}
			set
			{
				_percentOffPrice4A = value;
			}
		}

		public float PercentOffPrice4B
		{
			get
			{
				return _percentOffPrice4B;
			}
			set
			{
				_percentOffPrice4B = value;
			}
		}

		/// <summary>
		/// Last of the thirty-six float fields; another tier would need a quantity, four prices and
		/// four percentages in the same pattern.
		/// </summary>
		public float PercentOffPrice4C
		{
			get
			{
				return _percentOffPrice4C;
			}
			set
			{
				_percentOffPrice4C = value;
			}
		}
	}
}
