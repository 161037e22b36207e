using System;
using System.Data;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// A record read from the database by its ID.
    /// </summary>
    public class recBase
    {
        public int ID { get; set; }
    }

    /// <summary>
    /// A record that a lookup list shows.
    /// </summary>
    public interface ILookupable
    {
        int ID { get; set; }
        string Code { get; set; }
        string Name { get; set; }
        string Tag { get; set; }
        DataRowView ObjectType { get; set; }
    }

    /// <summary>
    /// One row of a lookup list: ID, Code, Name.
    /// </summary>
    public class recLookup
    {
        public recLookup()
        {
        }

        public recLookup(int id, string code, string name)
        {
            ID = id;
            Code = code;
            Name = name;
        }

        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// How a record is looked up: by code prefix (LKEY), exact code (EKEY), exact code then
    /// prefix (SKEY); any other mode looks it up by ID.
    /// </summary>
    public static class KeyMode
    {
        public const int LKEY = 1;
        public const int EKEY = 2;
        public const int SKEY = 3;
    }

    /// <summary>
    /// Bits of Cashier.Privileges.
    /// </summary>
    [Flags]
    public enum Privilege : uint
    {
        SalesRecord = 0x1
    }
}
