using System;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// Summary description for recSysLoginData.
	/// </summary>
	[Serializable()]
	public class recSysLoginData:recObject
	{
		/// <summary>
		/// Binary serialization also needs the recObject base to be marked Serializable.
		/// </summary>
		public byte Type { get; set; }
		public byte Number { get; set; }
		public string Text { get; set; }
		public string Data { get; set; }
	}
}
