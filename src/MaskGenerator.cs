/*
 * Fills text masks with values and builds item codes from masks. AutoCreateText replaces each
 * "%key" token, with an optional "{n}" width, by its value from a Hashtable. AutoFindCode finds
 * the earliest token, removes it from the mask and returns its position and width. AutoCreateCode
 * then inserts a formatted value at that position. GetLastLookupCodeNumber queries the database
 * through the session's connection string for the highest numeric suffix already used after a code
 * prefix.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;

namespace MELDADEX.RMSPOP.DB
{
	public class MaskGenerator
	{
	    #region global declarations
		/// <summary>
		/// Session whose ConnectionString is used to open a fresh SqlConnection on each
		/// GetLastLookupCodeNumber call.
		/// </summary>
		MELDADEX.RMSPOP.Common.SessionRMS bi;
        #endregion

		public MaskGenerator( MELDADEX.RMSPOP.Common.SessionRMS Session )
		{
            bi = Session;
		}
		public string AutoCreateText( string mask, Hashtable hsMaskValues )
		{
			string tmpMask = "";
			string tmpDisplay = "";
			string tmpFldSize = "";
			int FldSize = 0;
			int i = 0;
			string TmpMaskTxt = "";

			TmpMaskTxt = mask;


			
			try
			{
				do
				{
					// Example: mask "INV-%N{5}" with {"N": 42 as int} copies "INV-%" and leaves
					// "N{5}". Key "N" gives "42" and width 5, which pads it to "00042". The '%' is
					// then replaced, so the result is "INV-00042".
					i = TmpMaskTxt.IndexOf("%");
					
					if ( i != -1)
					{
						tmpMask += TmpMaskTxt.Substring(0,i+1);

						TmpMaskTxt = TmpMaskTxt.Substring(i+1);

						if ( TmpMaskTxt.Length > 0)
						{

							// The first key, in Hashtable enumeration order, that begins the
							// remaining text is used. If no key matches, the '%' stays in the
							// output and scanning continues after it.
							foreach(DictionaryEntry de in hsMaskValues)
							{
								if ( de.Key.ToString().Length <= TmpMaskTxt.Length )
								{
									if (de.Key.ToString() == TmpMaskTxt.Substring(0, de.Key.ToString().Length) )
									{

										tmpDisplay = de.Value.ToString();
										TmpMaskTxt = TmpMaskTxt.Substring(de.Key.ToString().Length);
										FldSize = 0;

										if ( TmpMaskTxt.Length > 0 )
										{
											if ( TmpMaskTxt.Substring(0, 1) == "{")
											{
												i = TmpMaskTxt.IndexOf("}");
												if ( i >= 0)
												{
													tmpFldSize = TmpMaskTxt.Substring(1, i - 1);
													FldSize = Convert.ToInt32(tmpFldSize);
													TmpMaskTxt = TmpMaskTxt.Substring(i+1);
												}
											}
										}

										if ( FldSize > 0 )
										{
											// Only boxed ints are zero-padded to the width. Other
											// values longer than the width are cut to it, and
											// shorter ones are kept as they are.
											if ( de.Value.GetType() == typeof(int) )
											{
												if ( FldSize > tmpDisplay.Length) tmpDisplay = tmpDisplay.PadLeft(FldSize, '0');
											}
											else
											{
												if ( tmpDisplay.Length >= FldSize)
												{
													tmpDisplay = tmpDisplay.Substring(0, FldSize);
													tmpDisplay = tmpDisplay.PadLeft(FldSize - tmpDisplay.Length, '0');
												}
												else tmpDisplay = tmpDisplay.Substring(0,tmpDisplay.Length);
											}
										}


										// Drops the '%' that was copied into tmpMask along with
										// the text before it.
										tmpMask = tmpMask.Substring(0, tmpMask.Length - 1) + tmpDisplay;

										break;
									}
								}
							}

						}
					}
					else
					{
						tmpMask += TmpMaskTxt;
						TmpMaskTxt = "";
					}
				}while( TmpMaskTxt != "" );
			}
			catch (Exception err)
			{
				throw err;
			}
			return( tmpMask );
		}
        
		/// <summary>
		/// Copies every public property of oldItem onto the same-named property of newItem and
		/// returns the same newItem instance. If the matching property is read-only or of an
		/// incompatible type, SetValue throws.
		/// </summary>
		public object CopyPropertyValue( object oldItem, object newItem )
		{
			int i =0;
			PropertyInfo obj;
			PropertyInfo[] props = oldItem.GetType().GetProperties();
            
			for ( i =0; i < props.Length; i++)
			{
				
				obj = props[i];
				PropertyInfo objNew = newItem.GetType().GetProperty(obj.Name);

				if ( objNew != null )
				{
					objNew.SetValue(newItem, obj.GetValue(oldItem, null), null);
				}

                
			}

			return newItem;
		}
        		
		/// <summary>
		/// Inserts the formatted value into mask at zero-based FldPos and reports in FldPosNext
		/// where the inserted text ends. Example: mask "AB-", value 7 (int), FldPos 3, FldSize 4
		/// gives "AB-0007" and FldPosNext 7. With an empty mask only the formatted value is
		/// returned.
		/// </summary>
		public string AutoCreateCode( string mask, object value, int FldPos, int FldSize, ref int FldPosNext )
		{
			string FldText = Convert.ToString(value);

			string NewCode = "";
			if ( FldSize > 0)
			{
				if ( value.GetType() == typeof(int) )
				{
					if ( FldSize > FldText.Length) FldText = FldText.PadLeft( FldSize, '0');
				}
				else
				{
					// Non-int values are cut to FldSize or left-padded with '0' to it.
					if ( FldSize < FldText.Length ) FldText = FldText.Substring(0, FldSize);
					else if ( FldSize > FldText.Length) FldText = FldText.PadLeft( FldSize, '0');
				}
			}


			FldPosNext = FldPos + FldText.Length;

			FldPos = FldPos + 1;
			NewCode = ( mask.Length == 0 ? mask : mask.Substring(0, FldPos -1 )) + FldText + (mask.Length == 0 ? mask : mask.Substring(FldPos -1) );
				
			
			return NewCode;
		}

        /// <summary>
        /// Returns the key of the earliest "%X" token, where X is the key's first character; it
        /// returns "" if there is none. Example: mask "AB-%N{4}" with {"Number": 6} sets FldPos 3.
        /// The key's value gives FldSize 6, but "{4}" then overrides it with 4, and mask becomes
        /// "AB-".
        /// </summary>
        public string AutoFindCode(ref string mask, Hashtable hsdetail, ref int FldPos, ref int FldSize, bool setDefault)
		{
			string TmpText = "";
			string TmpPrefix = "";
			string FlSize = "";
			int i;

			FldPos = 0;
			FldSize = 0;
			string SearchFld = "";

			foreach( DictionaryEntry de in hsdetail)
			{
				i = mask.IndexOf("%" + de.Key.ToString().Substring(0, 1).ToString());

				if ( i != -1 )
				{
					if ( SearchFld == "" || i < FldPos )
					{
						FldPos = i;
						FldSize = Convert.ToInt32(de.Value);
						SearchFld = Convert.ToString(de.Key);
					}
				}

			}

			if ( SearchFld != "" )
			{
				TmpPrefix = mask.Substring(0, FldPos);
				// Skips the '%' and the single key character.
				TmpText = mask.Substring(FldPos + 2);

				if ( TmpText.Length > 0 )
				{

					if ( TmpText.Substring(0, 1) == "{")
					{
						i = TmpText.IndexOf("}");
						if ( i > 0)
						{
							FlSize = TmpText.Substring(1, i - 1);
							FldSize = Convert.ToInt32(FlSize);
							TmpText = TmpText.Substring(i+1);
						}
					}
				}
			
				mask = TmpPrefix + TmpText;
			}
			else
			{
				// With no token, a single-entry table can still place its field at the end of the
				// mask.
				if ( setDefault == true && hsdetail.Count == 1 ) 
				{
					FldPos = mask.Length;
					foreach( DictionaryEntry de in hsdetail )
					{
						FldSize = Convert.ToInt32(de.Value);
						SearchFld = Convert.ToString(de.Key);
					}
					
				}
			}

			return SearchFld;
		}

		
		/// <summary>
		/// Example: startCode "AB" with 4 digits matches codes like "AB0123x" and takes the 4
		/// characters after the prefix. MAX compares strings, but all matches are the same number
		/// of digits, so the largest string is the largest number. The result is 0 when NoOfDigit
		/// is 0 or nothing matches.
		/// </summary>
		public int GetLastLookupCodeNumber(string startCode, int NoOfDigit, int ClassID)
		{
			string sql = "";
			string sqlTemp;
			string searchCode = "";
			int LargerCode = 0;
			SqlConnection SqlDbCon;
			
			
			if ( NoOfDigit == 0 )
			{
				LargerCode = 0;
			}
			else
			{
				searchCode = startCode;
				for ( int i = 1; i <= NoOfDigit; i++ )
				{
					searchCode += "[0-9]";
				}
				searchCode += "%";

				sqlTemp = "Select  MAX(SUBSTRING(Item.ItemLookupCode , " + Convert.ToInt32(startCode.Length + 1 ).ToString() + " , " + NoOfDigit.ToString() + ")) As MaxNo FROM ";
				sql     = "WHERE Item.ItemLookupCode LIKE @SearchCode ";

				if ( ClassID != 0 )
				{
					// A nonzero ClassID limits the search to items joined to that item class.
					sql = @"INNER JOIN ItemClassComponent ON Item.ID = ItemClassComponent.ItemID AND ItemClassComponent.ItemClassID = " + ClassID + " " + sql;
				}

				sql = sqlTemp + " Item "
								+ sql;

				SqlDbCon = new SqlConnection(bi.ConnectionString);
				SqlDbCon.Open();
				LargerCode = GetProperty( sql, SqlDbCon, searchCode );
				SqlDbCon.Close();
			}

			return LargerCode;

		}

		private int GetProperty( string sqlSelect, SqlConnection conn, string searchCode )
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = sqlSelect;
			cmd.Parameters.AddWithValue("@SearchCode", searchCode);
			SqlDataReader Rder = cmd.ExecuteReader(CommandBehavior.SingleResult);
			int TmpValue = 0;
			if ( Rder.HasRows )
			{
				Rder.Read();
				// MAX over no matching rows yields NULL, which maps to 0.
				TmpValue = Rder[0]==	DBNull.Value ? 0 : Convert.ToInt32(Rder[0]);
			}
			Rder.Close();

			return TmpValue;

		}
		
		
		public string SerializeObject( Object pObject, Type type )
		{
		
			string XmlizedString = null;
			using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
			{
				// Serializes using pObject's runtime type, writing through an invariant-culture
				// StringWriter.
				XmlSerializer xs = new XmlSerializer(pObject.GetType());
				xs.Serialize(stringWriter, pObject);
				XmlizedString = stringWriter.ToString();
			}
			return XmlizedString;

		}


		private string UTF8ByteArrayToString(byte[] characters)
        {
        	
			UTF8Encoding encoding = new UTF8Encoding();
			string constructedString = encoding.GetString(characters);
            return (constructedString);
        }
		private byte[] StringToUTF8ByteArray(string pXmlString)
        {
        	
			UTF8Encoding encoding = new UTF8Encoding();
			byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

	}
	/// <summary>
	/// Holds an upper bracket amount paired with a sales tax amount.
	/// </summary>
	public class PartialTaxTable
	{
		decimal _UpperBracket;
		decimal _SalesTax;

		public PartialTaxTable(decimal upperBracket, decimal salesTax)
		{
			this._UpperBracket = upperBracket;
			this._SalesTax = salesTax;
		}
		
		public decimal UpperBracket
		{
			get { return this._UpperBracket; }
			set { this._UpperBracket = value; }
		}
		public decimal SalesTax
		{
			get { return this._SalesTax; }
			set { this._SalesTax = value; }
		}
	}

	/// <summary>
	/// Both arrays start with five null entries, but the setters accept arrays of any length.
	/// </summary>
	public class MaskUserField
	{
		private string[] _UserField = new string[5];
		private string[] _UserCode = new string[5];
		public string[] UserFields
		{
			get { return this._UserField; }
			set { this._UserField = value; }
		}
		public string[] UserCodes
		{
			get { return this._UserCode; }
			set { this._UserCode = value; }
		}
	}
}
