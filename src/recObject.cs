/*
 * Base for serializable record types, whose helpers turn null into an empty string; NotNullCode
 * also upper-cases non-null values.
 */
using System;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// Summary description for recObject.
	/// </summary>
	[Serializable()]
	public class recObject
	{
		protected string NotNullText(string value)
		{
			return value!=null?value:string.Empty;
		}

		protected string NotNullCode(string value)
		{
			return value!=null?value.ToUpper():string.Empty;
		}
	}
}
