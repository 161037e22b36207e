/*
 * Checks helpers that these tests call without touching a database themselves. These cover
 * MaskGenerator's placeholder filling, code insertion and placeholder search, property copying and
 * XML serialisation. They also cover TableListMgt's pick-list SQL by table name, plus the
 * identifier-bracketing and truncation extension methods. MaskGenerator is taken from a DataAccess
 * built on one static session, and TableListMgt is built on that same session.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.DB.ExtMethods;
using Xunit;

namespace Tests
{
    /// <summary>Jobs that need no database: masks and codes, pick-list SQL, identifier and truncation helpers.</summary>
    public class LogicTests
    {
        static readonly SessionRMS session = new SessionRMS(new dbConnection { Server = "127.0.0.1,1", Database = "none", User = "sa", Password = "x" });
        readonly MaskGenerator masks = new DataAccess(session).MaskGenerator;

        /// <summary>
        /// Only has no counterpart on Target, so copying has to pass over it.
        /// </summary>
        public class Source { public string Name { get; set; } public int Qty { get; set; } public string Only { get; set; } }
        public class Target { public string Name { get; set; } public int Qty { get; set; } }

        [Fact]
        public void AutoCreateText_FillsPadsCutsAndKeepsUnmatched()
        {
            // %N{4} puts N padded to four digits (7 becomes 0007), %S{2} cuts "ABCD" to "AB", and
            // %Z stays as written because the table has no Z key.
            Assert.Equal("A0007-X", masks.AutoCreateText("A%N{4}-X", new Hashtable { { "N", 7 } }));
            Assert.Equal("AB", masks.AutoCreateText("%S{2}", new Hashtable { { "S", "ABCD" } }));
            Assert.Equal("Q%Z", masks.AutoCreateText("Q%Z", new Hashtable { { "N", 7 } }));
        }

        [Fact]
        public void AutoCreateCode_InsertsTheFieldAtItsPosition()
        {
            int next = 0;
            // Puts 5, padded to width 3, at position 2 of "AB-" to give "AB005-", and sets next to
            // 5. With a string value, the text is cut to the width instead.
            Assert.Equal("AB005-", masks.AutoCreateCode("AB-", 5, 2, 3, ref next));
            Assert.Equal(5, next);
            Assert.Equal("ABC", masks.AutoCreateCode("", "ABCDE", 0, 3, ref next));
        }

        [Fact]
        public void AutoFindCode_FindsThePlaceholderOrDefaultsToTheEnd()
        {
            string mask = "AB%N{4}-";
            int pos = 0, size = 0;
            // Finds %N{4} at position 2 with width 4 and removes the placeholder from mask through
            // the ref argument, leaving "AB-".
            Assert.Equal("N", masks.AutoFindCode(ref mask, new Hashtable { { "N", 6 } }, ref pos, ref size, false));
            Assert.Equal(("AB-", 2, 4), (mask, pos, size));

            mask = "XY";
            // With no placeholder, passing true places the field at the end of "XY" (position 2),
            // and size comes out as 6, the value of N. Passing false returns an empty string.
            Assert.Equal("N", masks.AutoFindCode(ref mask, new Hashtable { { "N", 6 } }, ref pos, ref size, true));
            Assert.Equal((2, 6), (pos, size));
            Assert.Equal("", masks.AutoFindCode(ref mask, new Hashtable { { "N", 6 } }, ref pos, ref size, false));

            // The earliest placeholder wins, also at position 0, whichever order the table gives the keys.
            var two = new Hashtable { { "A", 1 }, { "B", 1 } };
            foreach (var (m, first) in new[] { ("%A{2}-%B{3}", "A"), ("%B{3}-%A{2}", "B") })
            {
                mask = m;
                Assert.Equal(first, masks.AutoFindCode(ref mask, two, ref pos, ref size, false));
                Assert.Equal(0, pos);
            }
        }

        [Fact]
        public void CopyPropertyValue_CopiesSameNamedProperties()
        {
            // Only the same-named Name and Qty are asserted on the returned object.
            var copy = (Target)masks.CopyPropertyValue(new Source { Name = "Bolt", Qty = 3, Only = "x" }, new Target());
            Assert.Equal(("Bolt", 3), (copy.Name, copy.Qty));
        }

        [Fact]
        public void SerializeObject_WritesXml()
        {
            string xml = masks.SerializeObject(new Target { Name = "Nut", Qty = 2 }, typeof(Target));
            // The XML declaration names utf-16 as its encoding.
            Assert.Contains("utf-16", xml);
            Assert.Contains("<Name>Nut</Name>", xml);
        }

        [Fact]
        public void TableListMgt_GivesPickListSqlByNameInAnyCase()
        {
            var lists = new TableListMgt(session);
            // Table names match in any case, and a name with no entry gives null. The two-key
            // indexer gives SQL for an item column it knows and null for Price.
            Assert.Equal("SELECT ID, code, Name FROM Department ORDER BY Name ", lists["DEPARTMENT"]);
            Assert.Contains("INNER JOIN Department", lists["category"]);
            Assert.Null(lists["warehouse"]);
            Assert.Contains("SubDescription2", lists["item", "SubDescription2"]);
            Assert.Null(lists["item", "Price"]);
        }

        [Fact]
        public void Identifiers_AreBracketedOncePerPart()
        {
            // Each dot-separated part gets brackets once, and a part already bracketed is kept.
            // The title form brackets the whole text, dot included, and leaves "[x]" as it is.
            Assert.Equal("[dbo].[Item]", "dbo.[Item]".ToSqlColumnNamedFormat());
            Assert.Equal("[a.b]", "a.b".ToFormattedSqlColumnTitle());
            Assert.Equal("[x]", "[x]".ToFormattedSqlColumnTitle());
        }

        [Fact]
        public void Truncation_CutsTextAndNVarCharParameters()
        {
            // "Hello" plus "..." fits the limit of 8 exactly. At a limit of 2 the result is just
            // the cut text "He", without the suffix.
            Assert.Equal("Hello...", "Hello world".SafeLeft(8, "..."));
            Assert.Equal("He", "Hello".SafeLeft(2, "..."));
            var cmd = new SqlCommand();
            cmd.Parameters.Add("@A", SqlDbType.NVarChar, 3).Value = "abcdef";
            cmd.Parameters.Add("@B", SqlDbType.NVarChar, 10).Value = DBNull.Value;
            cmd.Parameters.Add("@C", SqlDbType.Int).Value = DBNull.Value;
            // NVarChar values are cut to the parameter size ("abcdef" at 3 becomes "abc"), and an
            // NVarChar DBNull becomes an empty string. A DBNull on an Int parameter is left as
            // DBNull.
            cmd.TruncateParameters();
            Assert.Equal("abc", cmd.Parameters["@A"].Value);
            Assert.Equal("", cmd.Parameters["@B"].Value);
            Assert.Equal(DBNull.Value, cmd.Parameters["@C"].Value);
        }
    }
}
