/*
 * Exercises the register and point-of-sale screen data code. Each test builds the column-keyed
 * Hashtable a form would fill and hands it to an insert or update command. It then reads the row
 * back on a fresh connection and checks stored values, joined names, duplicate checks and deletes.
 * The helpers below supply a full key set with defaults, so a test lists only the keys it cares
 * about. The expectations show that an update writes every column it covers from the Hashtable, so
 * a key left out resets its column to the helper default or an empty value.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using Xunit;
using static Tests.Args;

namespace Tests
{
    /// <summary>Registers and the POS screens: registers, receipts, POS profiles, task pads, buttons, displays, layouts, panels, tares, tenders, payment processing.</summary>
    public class RegisterTests : IClassFixture<Db>
    {
        readonly Db db;
        public RegisterTests(Db db) { this.db = db; }

        /// <summary>
        /// SCOPE_IDENTITY() returns a numeric value, so the result is converted to int rather than
        /// cast.
        /// </summary>
        int Insert(string sql, params object[] args) => Convert.ToInt32(db.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));

        /// <summary>
        /// Prepends 'SELECT COUNT(*) FROM ', so callers pass a table name followed by its WHERE
        /// clause.
        /// </summary>
        int Count(string sql, params object[] args) => Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM " + sql, args));

        /// <summary>
        /// Gives the only row of the first table, or null when there are none or more than one.
        /// Assert.Null after a delete therefore means the row is gone.
        /// </summary>
        static DataRow Row(DataSet ds) => ds.Tables[0].Rows.Count == 1 ? ds.Tables[0].Rows[0] : null;

        /// <summary>The keys the register form fills.</summary>
        static Hashtable Reg(short number, params object[] kv)
        {
            // Base values for the number, description and the two timeouts. The caller's pairs are
            // applied after them and may override any of them.
            var h = Ht("Number", number, "Description", "Front", "MICRTimeout", 1.5, "ScaleTimeout", 2.0);
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            // The Rest calls supply the remaining keys with 0, false or empty values. The register
            // test expects caller values such as ScannerEnabled true to survive these calls.
            Rest(h, "DefaultPriceLevel DefaultServiceID POSTaskpad Receipt1ID Receipt2ID Printer1Type Printer2Type Printer1Options Printer2Options Printer1GiftOptions Printer2GiftOptions CashDrawer1OpenTimeout CashDrawer2OpenTimeout PoleDisplayMessageID ChannelID KeyboardID TransactionHost", 0);
            Rest(h, "MSREnabled MICREnabled SignatureCaptureEnabled RealTimeSigCap CashDrawer1Enabled CashDrawer1WaitForClose CashDrawer2Enabled CashDrawer2WaitForClose PoleDisplayEnabled NetDisplayEnabled TouchScreenEnabled ScannerEnabled PINPadEnabled ScaleEnabled", false);
            return Rest(h, "Printer1Name Printer2Name MSRName MICRName SignatureCaptureName SignatureCaptureFormName CashDrawer1Name CashDrawer2Name PoleDisplayName ScannerName PINPadName ScaleName", "");
        }

        /// <summary>
        /// Checks register insert, load by ID and by number with joined names, and update.
        /// </summary>
        [Fact]
        public void Register_IsInsertedLoadedByIdAndNumberWithItsJoinedNames_AndUpdated()
        {
            var cr = db.Access().DO.CommandRegisters;
            int carrier = Insert("INSERT INTO ShippingCarrier (Name) VALUES ('Post')");
            int service = Insert("INSERT INTO ShippingService (CarrierID, Name) VALUES (@c, 'Ground')", "@c", carrier);
            int r1 = Insert("INSERT INTO Receipt (Title, Description) VALUES ('R1', 'Sale slip')"), r2 = Insert("INSERT INTO Receipt (Title, Description) VALUES ('R2', 'Gift slip')");
            int pole = Insert("INSERT INTO PoleDisplayMessage (Description) VALUES ('Welcome')");
            int kb = Insert("INSERT INTO TouchScreenKeyboard (Name) VALUES ('Qwerty')");
            int ch = Insert("INSERT INTO NetDisplayChannel (Name) VALUES ('Promo')");
            int prof = Insert("INSERT INTO MELDADEX_POSProfile (Code, Description) VALUES ('P1', 'Counter')");
            // DefaultServiceID points at a shipping service, and the select is expected to reach
            // that service's carrier through it. The receipt, pole message, keyboard and channel
            // IDs bring in their names.
            int id = db.Save(t => cr.InsertRegister(t, Reg(41, "DefaultServiceID", service, "Receipt1ID", r1, "Receipt2ID", r2, "PoleDisplayMessageID", pole,
                "KeyboardID", kb, "ChannelID", ch, "ScannerEnabled", true, "ScannerName", "Scan1")));
            // The RegisterExt row ties the register to a POS profile and carries the extended data
            // read back below.
            int ext = Insert("INSERT INTO RegisterExt (RegisterID, POSProfileID, ExtendedData) VALUES (@r, @p, N'<x/>')", "@r", id, "@p", prof);
            using (var cn = db.Open())
            {
                // Loading by ID and loading by register number must both give the same single
                // joined row.
                foreach (DataSet ds in new[] { cr.SelectRegister(cn, id), cr.SelectRegisterByRegisterNumber(cn, 41) })
                {
                    DataRow row = Row(ds);
                    Assert.Equal((id, (short)41, true, "Scan1", 1.5), ((int)row["ID"], (short)row["Number"], (bool)row["ScannerEnabled"], (string)row["ScannerName"], (double)row["MICRTimeout"]));
                    Assert.Equal((carrier, "Post", "Sale slip", "Gift slip", "Welcome", "Qwerty", "Promo"),
                        ((int)row["CarrierID"], (string)row["CarrierName"], (string)row["Receipt1Name"], (string)row["Receipt2Name"], (string)row["PoleDisplayMessage"], (string)row["Keyboard"], (string)row["Channel"]));
                    // POSProfileID, PosCode and POSDescription come from the linked profile, and
                    // RegisterExtID and ExtendedData from the extension row.
                    Assert.Equal((prof, "P1", "Counter", ext, "<x/>"), ((int)row["POSProfileID"], (string)row["PosCode"], (string)row["POSDescription"], (int)row["RegisterExtID"], (string)row["ExtendedData"]));
                }
            }
            // The update leaves DefaultServiceID to Reg's default of 0, so CarrierID then reads 0
            // and CarrierName is null.
            Assert.Equal(1, db.Save(t => cr.UpdateRegister(t, Reg(42, "ID", id, "Description", "Back", "ScaleEnabled", true))));
            using (var cn = db.Open())
            {
                DataRow row = Row(cr.SelectRegister(cn, id));
                Assert.Equal(((short)42, "Back", true, 0, DBNull.Value), ((short)row["Number"], (string)row["Description"], (bool)row["ScaleEnabled"], (int)row["CarrierID"], row["CarrierName"]));
                // Number 41 no longer exists after the update, so that lookup finds no row.
                Assert.Null(Row(cr.SelectRegisterByRegisterNumber(cn, 41)));
            }
        }

        /// <summary>
        /// Checks the register-number duplicate check, the last-number lookup, and deleting a
        /// register with its extension.
        /// </summary>
        [Fact]
        public void RegisterNumber_DuplicateCheckSkipsItself_LastNumberIsTheNewestRegisters_AndDeleteTakesTheExtension()
        {
            var cr = db.Access().DO.CommandRegisters;
            // Register 60 is inserted before register 55.
            int a = db.Save(t => cr.InsertRegister(t, Reg(60))), b = db.Save(t => cr.InsertRegister(t, Reg(55)));
            db.Exec("INSERT INTO RegisterExt (RegisterID, POSProfileID) VALUES (@r, 1)", "@r", b);
            using (var cn = db.Open())
            {
                // The duplicate check skips the register whose ID is passed. Checking 60 for b
                // finds a, but checking 60 for a itself finds nothing.
                Assert.True(cr.SelectDuplicateRegNo(cn, b, 60));
                Assert.False(cr.SelectDuplicateRegNo(cn, a, 60));
                // GetLastNumber returns 55, the number of the register inserted last, not the
                // highest number 60.
                Assert.Equal(55, db.Save(t => cr.GetLastNumber(t)));
            }
            // The extension row is deleted first, then the register, and each delete removes one
            // row.
            Assert.Equal((1, 1), db.Save(t => (cr.DeleteRegisterExt(t, b), cr.DeleteRegister(t, b))));
            Assert.Equal(0, Count("Register WHERE ID = @b", "@b", b) + Count("RegisterExt WHERE RegisterID = @b", "@b", b));
        }

        /// <summary>
        /// Checks insert, update and delete of EFT terminal rows keyed by terminal ID.
        /// </summary>
        [Fact]
        public void EftTerminalRow_IsInsertedUpdatedAndDeletedByItsTerminalId()
        {
            var cr = db.Access().DO.CommandRegisters;
            db.Save(t => cr.InsertPSTerminal(t, Ht("TERMINALID", "7", "EFTPROFILERECID", 1, "EFTDEVICEPROFILERECID", 2, "EFTFUNCTIONALITYPROFILERECID", 3)));
            db.Save(t => cr.InsertPSTerminal(t, Ht("TERMINALID", "8", "EFTPROFILERECID", 1, "EFTDEVICEPROFILERECID", 1, "EFTFUNCTIONALITYPROFILERECID", 1)));
            // The update finds terminal '7' by TERMINALID and sets all three profile IDs.
            Assert.Equal(1, db.Save(t => cr.UpdatePSTerminal(t, Ht("TERMINALID", "7", "EFTPROFILERECID", 4, "EFTDEVICEPROFILERECID", 5, "EFTFUNCTIONALITYPROFILERECID", 6))));
            DataRow row = db.Table("SELECT * FROM PSTERMINALTABLE WHERE TERMINALID = '7'").Rows[0];
            Assert.Equal((4, 5, 6), ((int)row["EFTPROFILERECID"], (int)row["EFTDEVICEPROFILERECID"], (int)row["EFTFUNCTIONALITYPROFILERECID"]));
            // DeletePSTerminal takes the terminal ID as a number while the column holds the text
            // '7'. Only terminal 7 is removed, and 8 stays.
            Assert.Equal(1, db.Save(t => cr.DeletePSTerminal(t, 7)));
            Assert.Equal((0, 1), (Count("PSTERMINALTABLE WHERE TERMINALID = '7'"), Count("PSTERMINALTABLE WHERE TERMINALID = '8'")));
        }

        /// <summary>
        /// Checks receipt format insert, load, update, the title duplicate check, and delete.
        /// </summary>
        [Fact]
        public void ReceiptFormat_IsSavedWithEmptyMissingTemplates_LoadedChangedCheckedAndDeleted()
        {
            var rf = db.Access().DO.CommandReceiptFormats;
            // TemplateQuote is left out of the Hashtable, and the insert is expected to store it
            // as an empty string.
            int id = db.Save(t => rf.InsertReceiptFormats(t, Ht("Title", "Standard", "Description", "40 column", "StoreID", 1, "TemplateSale", "<sale/>")));
            int other = db.Save(t => rf.InsertReceiptFormats(t, Ht("Title", "Gift", "Description", "gift", "StoreID", 1)));
            using (var cn = db.Open())
            {
                DataRow row = Row(rf.SelectReceiptFormats(cn, id));
                Assert.Equal(("Standard", "<sale/>", "", 1), ((string)row["Title"], (string)row["TemplateSale"], (string)row["TemplateQuote"], (int)row["StoreID"]));
                // The title check ignores case, and it skips the row whose ID is passed.
                Assert.True(rf.IsDuplicateTitle(cn, "standard", other));
                Assert.False(rf.IsDuplicateTitle(cn, "Standard", id));
            }
            // The update leaves out TemplateSale, so it becomes empty while TemplateQuote and
            // StoreID are filled.
            Assert.Equal(1, db.Save(t => rf.UpdateReceiptFormats(t, Ht("ID", id, "Title", "Std", "Description", "wide", "StoreID", 2, "TemplateQuote", "<q/>"))));
            using (var cn = db.Open())
            {
                DataRow row = Row(rf.SelectReceiptFormats(cn, id));
                Assert.Equal(("Std", "", "<q/>", 2), ((string)row["Title"], (string)row["TemplateSale"], (string)row["TemplateQuote"], (int)row["StoreID"]));
            }
            Assert.Equal(1, db.Save(t => rf.DeleteReceiptFormats(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(rf.SelectReceiptFormats(cn, id)));
        }

        /// <summary>
        /// Checks POS profile insert, update, listing, linking to a register, and delete.
        /// </summary>
        [Fact]
        public void PosProfile_IsSavedListedWithNone_LinkedToARegister_AndDeleted()
        {
            var pp = db.Access().DO.CommandPOSProfile;
            int id = db.Save(t => pp.InsertPOSProfile(t, Ht("Code", "FAST", "Description", "Fast lane", "Profile", "<p a='1'/>")));
            Assert.Equal(1, db.Save(t => pp.UpdatePOSProfile(t, Ht("ID", id, "Code", "FAST2", "Description", "Fast lane 2", "Profile", "<p a='2'/>"))));
            // InsertRegisterExt links register 901 to the profile. Its new ID is then read back by
            // RegisterID.
            Assert.Equal(1, db.Save(t => pp.InsertRegisterExt(t, Ht("POSProfileID", id, "RegisterID", 901, "ExtendedData", "<e/>"))));
            int ext = Convert.ToInt32(db.Scalar("SELECT ID FROM RegisterExt WHERE RegisterID = 901"));
            // The update can move the extension to another register, 902, and replaces its
            // extended data.
            Assert.Equal(1, db.Save(t => pp.UpdateRegisterExt(t, Ht("ID", ext, "POSProfileID", id, "RegisterID", 902, "ExtendedData", "<f/>"))));
            Assert.Equal("<f/>", db.Scalar("SELECT ExtendedData FROM RegisterExt WHERE RegisterID = 902"));
            using (var cn = db.Open())
            {
                DataRow row = Row(pp.SelectPOSProfile(cn, id));
                Assert.Equal(("FAST2", "Fast lane 2", "<p a='2'/>"), ((string)row["Code"], (string)row["Description"], (string)row["Profile"]));
                DataRow[] all = pp.SelectAllPOSProfile(cn).Tables[0].Select();
                // The full list also holds a 'None' entry with ID 0 alongside the saved profiles.
                Assert.Contains(all, r => (int)r["ID"] == 0 && (string)r["Code"] == "None");
                Assert.Contains(all, r => (int)r["ID"] == id && (string)r["Code"] == "FAST2");
            }
            // DeleteRegisterExtEntry goes by register ID. Its result is not used, so the lambda
            // returns 0.
            db.Save(t => { pp.DeleteRegisterExtEntry(t, 902); return 0; });
            Assert.Equal(1, db.Save(t => pp.DeletePOSProfile(t, id)));
            Assert.Equal(0, Count("RegisterExt WHERE RegisterID = 902") + Count("MELDADEX_POSProfile WHERE ID = @i", "@i", id));
        }

        [Fact]
        public void TaskPad_WithItsButtons_IsSavedLoadedListedCheckedAndDeleted()
        {
            var tp = db.Access().DO.CommandPOSTaskPad;
            // Two layouts exist, and SelectTaskPadLayout is expected to return only 'Wide' of
            // them.
            db.Exec("INSERT INTO TaskpadLayout (Name) VALUES ('Default'), ('Wide')");
            int id = db.Save(t => tp.InsertTaskPad(t, Ht("TaskPadName", "Main", "Layout", 2)));
            Assert.Equal(1, db.Save(t => tp.UpdateTaskPad(t, Ht("ID", id, "TaskPadName", "Main pad", "Layout", 3))));
            // The first button has an empty Color and Command, a two-byte image, and ButtonIndex
            // 2.
            var button = Ht("TaskpadID", id, "Type", 4, "FontSize", 10, "FontName", "Arial", "Color", "", "CaptionCustom", "Pay", "Image", new byte[] { 1, 2 },
                "ButtonIndex", 2, "Command", "", "ImageAlignment", 1, "FontColor", "Red");
            int b1 = db.Save(t => tp.InsertTaskPadButtons(t, button));
            // The second button has no caption, color or image, and ButtonIndex 1.
            int b2 = db.Save(t => tp.InsertTaskPadButtons(t, Ht("TaskpadID", id, "Type", 5, "FontSize", 8, "ButtonIndex", 1, "ImageAlignment", 0, "Command", "void")));
            // The same Hashtable, now with the new ID and caption, drives the update.
            button["ID"] = b1;
            button["CaptionCustom"] = "Tender";
            Assert.Equal(1, db.Save(t => tp.UpdateTaskPadButtons(t, button)));
            using (var cn = db.Open())
            {
                DataRow pad = tp.Load_SelectTaskPad(cn, id).Rows[0];
                Assert.Equal(("Main pad", 3), ((string)pad["TaskpadName"], (int)pad["Layout"]));
                Assert.Contains(tp.SelectAllTaskPad(cn).Tables[0].Select(), r => (int)r["ID"] == id);
                Assert.Equal(new[] { "Wide" }, tp.SelectTaskPadLayout(cn).Select().Select(r => (string)r["Name"]));
                // The name check ignores case ('main PAD' matches 'Main pad') and skips the pad
                // whose ID is passed.
                Assert.True(tp.SelectDuplicateTaskPadName(cn, id + 1, "main PAD"));
                Assert.False(tp.SelectDuplicateTaskPadName(cn, id, "Main pad"));
                var read = new List<(int, string, object, object)>();
                using (SqlDataReader dr = tp.Load_SelectTaskPadButton(cn, id))
                    while (dr.Read()) read.Add((dr.GetInt32(dr.GetOrdinal("ID")), dr["CaptionCustom"] as string, dr["Color"], dr["Command"]));
                // Buttons come back by ButtonIndex, b2 before b1. The omitted caption reads null
                // and the empty Color is stored as NULL, while the empty Command stays an empty
                // string.
                Assert.Equal(new[] { (b2, (string)null, (object)DBNull.Value, (object)"void"), (b1, "Tender", DBNull.Value, "") }, read);
                Assert.Equal(new byte[] { 1, 2 }, (byte[])db.Scalar("SELECT Image FROM TaskpadButtons WHERE ID = @b", "@b", b1));
            }
            // DeleteTaskPadButton removes both buttons by pad ID before the pad itself is deleted.
            Assert.Equal((2, 1), db.Save(t => (tp.DeleteTaskPadButton(t, id), tp.DeleteTaskPad(t, id))));
            Assert.Equal(0, Count("Taskpad WHERE ID = @i", "@i", id) + Count("TaskpadButtons WHERE TaskpadID = @i", "@i", id));
        }

        [Fact]
        public void CustomPosButton_IsSavedLoadedChangedCheckedAndDeleted()
        {
            var cb = db.Access().DO.CommandCustomPosButton;
            // The first button carries a one-byte picture and a mask color. The second, below, has
            // neither picture nor command.
            var h = Ht("Caption", "Coffee", "Number", 12, "Style", 1, "Command", "item 100", "Description", "Hot drink", "MaskColor", -16777216, "UseMask", true, "Picture", new byte[] { 9 });
            int id = db.Save(t => cb.InsertCustomPosButton(t, h));
            int other = db.Save(t => cb.InsertCustomPosButton(t, Ht("Caption", "Tea", "Number", 13, "Style", 0, "MaskColor", 0, "UseMask", false)));
            h["ID"] = id;
            h["UseMask"] = false;
            h["Style"] = 2;
            // Style and UseMask change, while Picture, still in the Hashtable, is kept.
            Assert.Equal(1, db.Save(t => cb.UpdateCustomPosButton(t, h)));
            using (var cn = db.Open())
            {
                DataRow row = Row(cb.SelectCustomPOSButton(cn, id));
                Assert.Equal(("Coffee", 12, 2, -16777216, false, "item 100"), ((string)row["Caption"], (int)row["Number"], (int)row["Style"], (int)row["MaskColor"], (bool)row["UseMask"], (string)row["Command"]));
                Assert.Equal(new byte[] { 9 }, (byte[])row["Picture"]);
                // A button saved without Picture reads a NULL picture.
                Assert.Equal(DBNull.Value, Row(cb.SelectCustomPOSButton(cn, other))["Picture"]);
                // The number check skips the ID passed. Number 12 is a duplicate for the other
                // button but not for its own.
                Assert.True(cb.SelectDuplicateNumber(cn, other, 12));
                Assert.False(cb.SelectDuplicateNumber(cn, id, 12));
            }
            Assert.Equal(1, db.Save(t => cb.DeleteCustomPosButton(t, id)));
            Assert.Equal(0, Count("CustomButtons WHERE ID = @i", "@i", id));
        }

        [Fact]
        public void PoleDisplayMessage_IsSavedLoadedChangedAndDeleted()
        {
            var pd = db.Access().DO.CommandPoleDisplay;
            // Each of the two display lines has a message, effect, update rate, date-and-time flag
            // and scroll size. StoreID is 1.
            var h = Ht("Description", "Hello", "MessageLine1", "Welcome", "EffectLine1", (short)1, "UpdateRateLine1", (short)5, "DateAndTimeLine1", false, "ScrollChangeSizeLine1", (short)0,
                "MessageLine2", "", "EffectLine2", (short)0, "UpdateRateLine2", (short)0, "DateAndTimeLine2", true, "ScrollChangeSizeLine2", (short)2, "StoreID", 1);
            int id = db.Save(t => pd.InsertPoleDisplay(t, h));
            h["ID"] = id;
            h["MessageLine2"] = "Thanks";
            // Only MessageLine2 changes, and the remaining values come back as first saved.
            Assert.Equal(1, db.Save(t => pd.UpdatePoleDisplay(t, h)));
            using (var cn = db.Open())
            {
                DataRow row = Row(pd.SelectPoleDisplay(cn, id));
                Assert.Equal(("Welcome", "Thanks", (short)5, true, (short)2), ((string)row["MessageLine1"], (string)row["MessageLine2"], (short)row["UpdateRateLine1"], (bool)row["DateAndTimeLine2"], (short)row["ScrollChangeSizeLine2"]));
            }
            Assert.Equal(1, db.Save(t => pd.DeletePoleDisplay(t, id)));
            using (var cn = db.Open()) Assert.Null(Row(pd.SelectPoleDisplay(cn, id)));
        }

        /// <summary>
        /// Checks a display channel and its URLs: insert, update, ordered load, and delete.
        /// </summary>
        [Fact]
        public void NetDisplayChannel_AndItsUrls_AreSavedLoadedInOrderChangedAndDeleted()
        {
            var nd = db.Access().DO.CommandNetDisplayChannel;
            var when = new DateTime(2024, 3, 1, 9, 30, 0);
            int ch = db.Save(t => nd.InsertNetDisplayChhanel(t, Ht("Name", "Lobby", "ShowCurrentItem", true, "LastUpdated", when)));
            Assert.Equal(1, db.Save(t => nd.UpdateNetDisplayChhanel(t, Ht("ID", ch, "Name", "Lobby TV", "ShowCurrentItem", false, "LastUpdated", when))));
            int u1 = db.Save(t => nd.InsertNetDisplayURL(t, Ht("ChannelID", ch, "URL", "http://a", "Seconds", 10, "LastUpdated", when, "OrderPosition", 2)));
            // Seconds given as the string '15' reads back as the int 15.
            int u2 = db.Save(t => nd.InsertNetDisplayURL(t, Ht("ChannelID", ch, "URL", "http://b", "Seconds", "15", "LastUpdated", when, "OrderPosition", 1)));
            // The first URL is changed to a new address, 20 seconds, and position 3.
            Assert.Equal(1, db.Save(t => nd.UpdateDisplayURL(t, Ht("ID", u1, "ChannelID", ch, "URL", "http://c", "Seconds", 20, "LastUpdated", when, "OrderPosition", 3))));
            using (var cn = db.Open())
            {
                DataRow c = Row(nd.SelectDisplayChannel(cn, ch));
                Assert.Equal(("Lobby TV", false, when), ((string)c["Name"], (bool)c["ShowCurrentItem"], (DateTime)c["LastUpdated"]));
                // URLs come back by OrderPosition, so the one at position 1 comes before the
                // updated one at 3.
                Assert.Equal(new[] { (u2, "http://b", 15), (u1, "http://c", 20) },
                    nd.SelectDisplayURL(cn, ch).Tables[0].Rows.Cast<DataRow>().Select(r => ((int)r["ID"], (string)r["URL"], (int)r["Seconds"])));
            }
            Assert.Equal(1, db.Save(t => nd.DeleteDisplayURL(t, u1)));
            // Only u2 remains after u1's delete, so the channel-wide delete removes one row, then
            // the channel goes.
            Assert.Equal((1, 1), db.Save(t => (nd.DeleteAllDisplayURLBYChannelID(t, ch), nd.DeleteDisplayChannel(t, ch))));
            Assert.Equal(0, Count("NetDisplayURL WHERE ChannelID = @c", "@c", ch) + Count("NetDisplayChannel WHERE ID = @c", "@c", ch));
        }

        /// <summary>
        /// Checks layout and panel insert, update, load, the name duplicate checks, and delete.
        /// </summary>
        [Fact]
        public void LayoutAndPanel_AreSavedLoadedChangedCheckedAndDeleted()
        {
            var access = db.Access();
            var lay = access.DO.CommandLayout;
            var pan = access.DO.CommandPanel;
            int l = db.Save(t => lay.InsertLayout(t, Ht("Name", "Till", "Description", "till screen", "Data", "<layout/>", "Version", "1.0")));
            int p = db.Save(t => pan.InsertPanel(t, Ht("Name", "Keys", "Description", "key panel", "Data", "<panel/>", "Version", "1.0")));
            Assert.Equal(1, db.Save(t => lay.UpdateLayout(t, Ht("ID", l, "Name", "Till2", "Data", "<layout v='2'/>", "Version", "2.0.0.15"))));
            Assert.Equal(1, db.Save(t => pan.UpdatePanel(t, Ht("ID", p, "Name", "Keys2", "Description", "keys", "Data", "<panel v='2'/>", "Version", "2.0"))));
            using (var cn = db.Open())
            {
                DataRow lr = Row(lay.SelectLayout(cn, l)), pr = Row(pan.SelectPanel(cn, p));
                Assert.Equal(("Till2", "", "<layout v='2'/>", "2.0.0.1"), ((string)lr["Name"], (string)lr["Description"], (string)lr["Data"], (string)lr["Version"]));
                Assert.Equal(("Keys2", "keys", "<panel v='2'/>", "2.0"), ((string)pr["Name"], (string)pr["Description"], (string)pr["Data"], (string)pr["Version"]));
                // The layout name check ignores case ('till2' matches 'Till2'). The layout and
                // panel checks both skip the ID passed.
                Assert.Equal((true, false), (lay.SelectDuplicateName(cn, l + 1000, "till2"), lay.SelectDuplicateName(cn, l, "Till2")));
                Assert.Equal((true, false), (pan.SelectDuplicateName(cn, p + 1000, "Keys2"), pan.SelectDuplicateName(cn, p, "Keys2")));
            }
            Assert.Equal((1, 1), db.Save(t => (lay.DeleteLayout(t, l), pan.DeletePanel(t, p))));
            Assert.Equal(0, Count("MELDADEX_Layout WHERE ID = @i", "@i", l) + Count("MELDADEX_Panel WHERE ID = @i", "@i", p));
        }

        /// <summary>
        /// Checks preset tare insert, update, load, the label duplicate check, the item link check,
        /// and delete.
        /// </summary>
        [Fact]
        public void PresetTare_IsSavedLoadedChangedCheckedCountedOnItems_AndDeleted()
        {
            var tare = db.Access().DO.CommandTare;
            int id = db.Save(t => tare.InsertTare(t, Ht("Weight", 0.05, "Percent", 0, "Label", "Cup")));
            // Weight can be given as a string, here '0.1'.
            int other = db.Save(t => tare.InsertTare(t, Ht("Weight", "0.1", "Percent", 2.5, "Label", "Tray")));
            Assert.Equal(1, db.Save(t => tare.UpdateTare(t, Ht("ID", id, "Weight", 0.07, "Percent", 1, "Label", "Big cup"))));
            // Two item rows link to the second tare, and none link to the first.
            db.Exec("INSERT INTO MELDADEX_WAM_PresetTareDetails (TareConfigID, ItemID) VALUES (@t, 5), (@t, 6)", "@t", other);
            using (var cn = db.Open())
            {
                DataRow row = Row(tare.SelectTare(cn, id));
                Assert.Equal((0.07, 1.0, "Big cup"), ((double)row["Weight"], (double)row["Percent"], (string)row["Label"]));
                // Saving the tare sets LastUpdated.
                Assert.NotEqual(DBNull.Value, db.Scalar("SELECT LastUpdated FROM MELDADEX_WAM_TareConfig WHERE ID = @i", "@i", id));
                // The label check ignores case and skips the tare whose ID is passed.
                Assert.Equal((true, false), (tare.SelectDuplicateLabel(cn, other, "big CUP"), tare.SelectDuplicateLabel(cn, id, "Big cup")));
                // AssignedToItems returns the tare's ID when item rows link to it, and 0 when none
                // do.
                Assert.Equal((other, 0), (tare.AssignedToItems(cn, other), tare.AssignedToItems(cn, id)));
                // DeleteTare works on the open connection and returns the number of rows removed.
                Assert.Equal(1, tare.DeleteTare(cn, id));
                Assert.Null(Row(tare.SelectTare(cn, id)));
            }
        }

        /// <summary>The keys the tender form fills.</summary>
        static Hashtable Tender(string code, params object[] kv)
        {
            // Same pattern as Reg. These are the base values, the caller's pairs override them,
            // and the Rest calls fill every other key.
            var h = Ht("Code", code, "Description", code + " tender", "AdditionalDetailType", (short)0, "ScanCode", (short)0, "VerificationType", 0, "CurrencyID", 0, "DisplayOrder", 0);
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            Rest(h, "ValidationLine1 ValidationLine2 ValidationLine3 GLAccount ValidationMask", "");
            Rest(h, "RoundToValue MaximumAmount DebitSurcharge CashBackLimit CashBackFee", 0m);
            return Rest(h, "PreventOverTendering VerifyViaEDC PrinterValidation DoNotPopCashDrawer SignatureRequired AllowMultipleEntries SupportCashBack Inactive", false);
        }

        /// <summary>
        /// Checks tender insert and update, and its denominations' insert, update, load and delete.
        /// </summary>
        [Fact]
        public void Tender_AndItsDenominations_AreSavedLoadedChangedAndDeleted()
        {
            var tt = db.Access().DO.CommandTenderTypes;
            int id = db.Save(t => tt.InsertTenderTypes(t, Tender("CASH", "MaximumAmount", 500m, "SupportCashBack", true)));
            // Rebuilt from Tender, the update sets SupportCashBack back to false, which the select
            // then shows. MaximumAmount keeps its two decimal places.
            Assert.Equal(1, db.Save(t => tt.UpdateTenderTypes(t, Tender("CSH", "ID", id, "MaximumAmount", 750.25m, "GLAccount", "1000", "AdditionalDetailType", (short)2))));
            int d1 = db.Save(t => tt.InsertTenderDenominations(t, Ht("TenderID", id, "Description", "Ten", "Value", 10m)));
            int d2 = db.Save(t => tt.InsertTenderDenominations(t, Ht("TenderID", id, "Description", "Five", "Value", 5m)));
            Assert.Equal(1, db.Save(t => tt.UpdateTenderDenomination(t, Ht("ID", d1, "TenderID", id, "Description", "Twenty", "Value", 20m))));
            using (var cn = db.Open())
            {
                DataRow row = Row(tt.SelectTenderTypes(cn, id));
                Assert.Equal(("CSH", 750.25m, "1000", (short)2, false), ((string)row["Code"], (decimal)row["MaximumAmount"], (string)row["GLAccount"], (short)row["AdditionalDetailType"], (bool)row["SupportCashBack"]));
                // Denominations are sorted by ID here rather than relying on the order the select
                // returns.
                Assert.Equal(new[] { (d1, "Twenty", 20m), (d2, "Five", 5m) },
                    tt.SelectTenderDennominations(cn, id).Tables[0].Select("", "ID").Select(r => ((int)r["ID"], (string)r["Description"], (decimal)r["Value"])));
            }
            Assert.Equal((1, 1), db.Save(t => (tt.DeleteTenderDenomination(t, d1), tt.DeleteTenderTypes(t, id))));
            // Deleting the tender leaves its other denomination, Five, in TenderDenominations.
            Assert.Equal((0, 1), (Count("Tender WHERE ID = @i", "@i", id), Count("TenderDenominations WHERE TenderID = @i", "@i", id)));
        }

        /// <summary>
        /// Checks the tender list of one batch with its opening and closing totals.
        /// </summary>
        [Fact]
        public void TenderList_OfABatch_CarriesItsOpeningAndClosingTotals_InDisplayOrder()
        {
            var tt = db.Access().DO.CommandTenderTypes;
            int cash = db.Save(t => tt.InsertTenderTypes(t, Tender("BCASH", "DisplayOrder", 2)));
            int card = db.Save(t => tt.InsertTenderTypes(t, Tender("BCARD", "DisplayOrder", 1)));
            // BOFF is inactive, and BACCT has AdditionalDetailType 4. Both get totals in batch 70
            // but are expected to be left out of the list.
            int off = db.Save(t => tt.InsertTenderTypes(t, Tender("BOFF", "Inactive", true)));
            int acct = db.Save(t => tt.InsertTenderTypes(t, Tender("BACCT", "AdditionalDetailType", (short)4)));
            const string totals = "INSERT INTO TenderTotals (BatchNumber, TenderID, [Open], [Close], OpenForeign, CloseForeign) VALUES (@b, @t, @o, @c, 0, 1)";
            int cashTotal = Insert(totals, "@b", 70, "@t", cash, "@o", 100m, "@c", 250.5m);
            Insert(totals, "@b", 70, "@t", card, "@o", 0m, "@c", 80m);
            foreach (int t in new[] { off, acct }) Insert(totals, "@b", 70, "@t", t, "@o", 1m, "@c", 1m);
            // Totals in batch 71 must not leak into the batch 70 list.
            Insert(totals, "@b", 71, "@t", cash, "@o", 9m, "@c", 9m);
            using (var cn = db.Open())
            {
                // Only card and cash come back, card first because its DisplayOrder is lower. Each
                // row carries its batch 70 Open, Close and CloseForeign.
                DataTable list = tt.SelectTenderDescription(cn, 70);
                Assert.Equal(new[] { (card, 0m, 80m, 1m), (cash, 100m, 250.5m, 1m) },
                    list.Rows.Cast<DataRow>().Select(r => ((int)r["ID"], Convert.ToDecimal(r["Open"]), Convert.ToDecimal(r["Close"]), Convert.ToDecimal(r["CloseForeign"]))));
                // TenderTotalId is the ID of the batch's TenderTotals row for that tender.
                Assert.Equal(cashTotal, (int)list.Select("ID = " + cash)[0]["TenderTotalId"]);
            }
        }

        /// <summary>The keys the gateway profile form fills.</summary>
        static Hashtable Gateway(string profile, int processor, params object[] kv)
        {
            // Base keys for a gateway profile. The caller's pairs override them, then the
            // remaining numeric keys default to 0 and the text keys to empty.
            var h = Ht("PROFILEID", profile, "PROCESSORTYPE", processor, "EMV", (short)1);
            for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
            Rest(h, "SERVERPORTNUM GLOBALTOKEN TRANSACTIONMODE LINEDISPLAY PROTOCOL ISACCESSTOKEN", 0);
            return Rest(h, "SERVERADDRESS MERCHANTID APISERIALNUMBER APISERIALPASSWORD GLOBALMERCHANTID GLOBALAPISERIALNUMBER GLOBALAPISERIALPASSWORD DESTINATIONZIPCODE USERID PASSWORD CurrencyCode POSTURL AUTHTOKEN ACCESSTOKEN", "");
        }

        /// <summary>
        /// Checks gateway profile insert, update, load, listing, the duplicate checks, and delete.
        /// </summary>
        [Fact]
        public void GatewayProfile_IsSavedLoadedListedChangedCheckedForDuplicates_AndDeleted()
        {
            var pp = db.Access().DO.CommandPaymentProcessing;
            int id = db.Save(t => pp.InsertPaymentProfile(t, Gateway("GW1", 3, "SERVERADDRESS", "10.0.0.5", "SERVERPORTNUM", 9000)));
            int other = db.Save(t => pp.InsertPaymentProfile(t, Gateway("GW2", 4)));
            // The update leaves out SERVERADDRESS, so it reads back empty. MERCHANTID and the port
            // take the new values.
            Assert.Equal(1, db.Save(t => pp.UpdatePaymentProfile(t, Gateway("GW1X", 3, "ID", id, "MERCHANTID", "M-77", "SERVERPORTNUM", 9100))));
            using (var cn = db.Open())
            {
                DataRow row = Row(pp.SelectPSEFTProfile(cn, id));
                Assert.Equal(("GW1X", 3, "", 9100, "M-77", (short)1), ((string)row["PROFILEID"], (int)row["PROCESSORTYPE"], (string)row["SERVERADDRESS"], (int)row["SERVERPORTNUM"], (string)row["MERCHANTID"], (short)row["EMV"]));
                Assert.Contains(pp.SelectPSEFTProfileAll(cn).Tables[0].Select(), r => (int)r["ID"] == other && (string)r["PROFILEID"] == "GW2");
                // The profile ID and processor type checks each find the other profile's value and
                // skip the row whose ID is passed.
                Assert.Equal((true, false), (pp.SelectDuplicateProfileID(cn, other, "GW1X"), pp.SelectDuplicateProfileID(cn, id, "GW1X")));
                Assert.Equal((true, false), (pp.SelectDuplicateProcessorType(cn, other, 3), pp.SelectDuplicateProcessorType(cn, id, 3)));
            }
            Assert.Equal(1, db.Save(t => pp.DeletePaymentProfile(t, id)));
            Assert.Equal(0, Count("PSEFTPROFILE WHERE ID = @i", "@i", id));
        }

        [Fact]
        public void GatewayProfileOfAFunctionalityProfile_IsInsertedWithItsProcessorType_ReturnsItsId_AndIsChangedThroughThatId()
        {
            var pp = db.Access().DO.CommandPaymentProcessing;
            // The functionality profile's Hashtable supplies the processor type, and
            // InsertPSProfile returns the new gateway profile's ID.
            var functionality = Ht("ID", 99, "PROCESSORTYPE", 6);
            int gw = db.Save(t => pp.InsertPSProfile(t, functionality));
            Assert.Equal(6, Convert.ToInt32(db.Scalar("SELECT PROCESSORTYPE FROM PSEFTPROFILE WHERE ID = @g", "@g", gw)));
            // UpdatePSProfile finds the gateway profile through EFTPROFILEID, so that key must be
            // set before the update.
            functionality["EFTPROFILEID"] = gw;
            functionality["PROCESSORTYPE"] = 8;
            Assert.Equal(1, db.Save(t => pp.UpdatePSProfile(t, functionality)));
            Assert.Equal(8, Convert.ToInt32(db.Scalar("SELECT PROCESSORTYPE FROM PSEFTPROFILE WHERE ID = @g", "@g", gw)));
        }

        /// <summary>
        /// Checks device profile insert, update, load, the duplicate checks, and delete.
        /// </summary>
        [Fact]
        public void DeviceProfile_IsSavedLoadedChangedCheckedForDuplicates_AndDeleted()
        {
            var pp = db.Access().DO.CommandPaymentProcessing;
            int id = db.Save(t => pp.InsertPayDeviceProfile(t, Ht("PROFILEID", "PIN1", "PROCESSORTYPE", 2, "GATEWAYCONTROL", 1)));
            int other = db.Save(t => pp.InsertPayDeviceProfile(t, Ht("PROFILEID", "PIN2", "PROCESSORTYPE", 5, "GATEWAYCONTROL", 0)));
            // The update renames the profile and changes GATEWAYCONTROL from 1 to 3.
            Assert.Equal(1, db.Save(t => pp.UpdatePayDeviceProfile(t, Ht("ID", id, "PROFILEID", "PIN1B", "PROCESSORTYPE", 2, "GATEWAYCONTROL", 3))));
            using (var cn = db.Open())
            {
                DataRow row = Row(pp.SelectPSEFTDeviceProfile(cn, id));
                Assert.Equal(("PIN1B", 2, 3), ((string)row["PROFILEID"], (int)row["PROCESSORTYPE"], (int)row["GATEWAYCONTROL"]));
                Assert.Equal((true, false), (pp.SelectDuplicateDeviceProfileID(cn, other, "PIN1B"), pp.SelectDuplicateDeviceProfileID(cn, id, "PIN1B")));
                Assert.Equal((true, false), (pp.SelectDuplicateDeviceProcessorType(cn, other, 2), pp.SelectDuplicateDeviceProcessorType(cn, id, 2)));
            }
            Assert.Equal(1, db.Save(t => pp.DeletePayDeviceProfile(t, id)));
            Assert.Equal(0, Count("PSEFTDEVICEPROFILE WHERE ID = @i", "@i", id));
        }

        /// <summary>
        /// Checks functionality profile insert and update, its card type limits, the duplicate
        /// checks, and delete.
        /// </summary>
        [Fact]
        public void FunctionalityProfile_WithItsCardTypeLimits_IsSavedLoadedChangedCheckedAndDeleted()
        {
            var pp = db.Access().DO.CommandPaymentProcessing;
            // DEFAULTTENDERTYPEID is passed as the string '4' and reads back as a string.
            var h = Ht("PROFILEID", "FUNC1", "PROCESSORTYPE", 3, "DEFAULTTENDERTYPEID", "4", "GIFTCARDTENDERTYPEID", "", "CONFIGURATIONXML", "<cfg/>");
            Rest(h, "ADDRESSVERIFICATION ADDRESSVERIFICATIONLEVEL ADDRESSVERIFICATIONVOIDUNKNOWN CARDVERIFICATIONCHECK CARDVERIFICATIONCHECKALLOWBLANK GIFTCARDPROCESSOR CUSTOMERNOTPRESENT ORDERPROMPTMODE", 1);
            int id = db.Save(t => pp.InsertPayFunctionalityProfile(t, h));
            // The second profile gets 0 for every numeric key.
            int other = db.Save(t => pp.InsertPayFunctionalityProfile(t, Rest(Ht("PROFILEID", "FUNC2", "ID", 0), "PROCESSORTYPE ADDRESSVERIFICATION ADDRESSVERIFICATIONLEVEL ADDRESSVERIFICATIONVOIDUNKNOWN CARDVERIFICATIONCHECK CARDVERIFICATIONCHECKALLOWBLANK GIFTCARDPROCESSOR CUSTOMERNOTPRESENT ORDERPROMPTMODE", 0)));
            h["ID"] = id;
            h["ORDERPROMPTMODE"] = 2;
            // CONFIGURATIONXML is removed before the update, and the row then reads it as an empty
            // string.
            h.Remove("CONFIGURATIONXML");
            Assert.Equal(1, db.Save(t => pp.UpdatePayFunctionalityProfile(t, h)));
            // InsertCardType takes the tender ID, profile ID, cash-back flag, cash-back limit and
            // signature limit, in that order, as the select below shows. The limits keep their
            // decimal places, for example 0.125.
            int c1 = db.Save(t => pp.InsertCardType(t, 11, id, 1, 40m, 25.5m));
            int c2 = db.Save(t => pp.InsertCardType(t, 12, id, 0, 0m, 0.125m));
            db.Save(t => pp.InsertCardType(t, 11, other, 0, 0m, 0m));
            // A gateway profile with processor type 77. The functionality processor-type check is
            // expected to report it as a duplicate, while 123 matches nothing.
            db.Exec("INSERT INTO PSEFTPROFILE (PROFILEID, PROCESSORTYPE) VALUES ('GWF', 77)");
            using (var cn = db.Open())
            {
                DataRow row = Row(pp.SelectPSEFTFunctionalityProfile(cn, id));
                Assert.Equal(("FUNC1", 2, "4", ""), ((string)row["PROFILEID"], (int)row["ORDERPROMPTMODE"], (string)row["DEFAULTTENDERTYPEID"], (string)row["CONFIGURATIONXML"]));
                DataRow[] cards = pp.SelectCardType(cn, id).Tables[0].Select("", "ID");
                Assert.Equal(new[] { (c1, 11, 1, 40m, 25.5m), (c2, 12, 0, 0m, 0.125m) },
                    cards.Select(r => ((int)r["ID"], (int)r["TENDERID"], (int)r["SupportCashBack"], (decimal)r["CashBackLimit"], (decimal)r["SignatureLimit"])));
                Assert.Equal((true, false), (pp.SelectDuplicateFunctionalityProfileID(cn, other, "FUNC1"), pp.SelectDuplicateFunctionalityProfileID(cn, id, "FUNC1")));
                Assert.Equal((true, false), (pp.SelectDuplicateFunctionalityProcessorType(cn, id, 77), pp.SelectDuplicateFunctionalityProcessorType(cn, id, 123)));
            }
            // DeleteCardType removes both card types of the profile, and the other profile's card
            // type stays.
            Assert.Equal((2, 1), db.Save(t => (pp.DeleteCardType(t, id), pp.DeletePayFunctionalityProfile(t, id))));
            Assert.Equal((0, 1), (Count("PSEFTFUNCTIONALITYPROFILE WHERE ID = @i", "@i", id) + Count("PSEFTCARDTYPE WHERE EFTFUNCTIONALITYPROFILEID = @i", "@i", id), Count("PSEFTCARDTYPE WHERE EFTFUNCTIONALITYPROFILEID = @o", "@o", other)));
        }

        /// <summary>
        /// Checks insert, update and listing of terminal profile links.
        /// </summary>
        [Fact]
        public void TerminalProfileLinks_AreInsertedChangedAndListed()
        {
            var pp = db.Access().DO.CommandPaymentProcessing;
            int a = db.Save(t => pp.InsertPayTerminalProfile(t, Ht("EFTPROFILERECID", 1, "EFTDEVICEPROFILERECID", 2, "EFTFUNCTIONALITYPROFILERECID", 3)));
            int b = db.Save(t => pp.InsertPayTerminalProfile(t, Ht("EFTPROFILERECID", 4, "EFTDEVICEPROFILERECID", 4, "EFTFUNCTIONALITYPROFILERECID", 4)));
            Assert.Equal(1, db.Save(t => pp.UpdatePayTerminalProfile(t, Ht("ID", a, "EFTPROFILERECID", 7, "EFTDEVICEPROFILERECID", 8, "EFTFUNCTIONALITYPROFILERECID", 9))));
            using (var cn = db.Open())
            {
                // Other rows may already be in the table, so only the two inserted here are picked
                // out.
                var rows = pp.SelectPSTerminalTable(cn).Tables[0].Select().Where(r => (int)r["ID"] == a || (int)r["ID"] == b);
                Assert.Equal(new[] { (a, 7, 8, 9), (b, 4, 4, 4) },
                    rows.Select(r => ((int)r["ID"], (int)r["EFTPROFILERECID"], (int)r["EFTDEVICEPROFILERECID"], (int)r["EFTFUNCTIONALITYPROFILERECID"])));
            }
        }

        /// <summary>
        /// Checks reading a transaction's receipt text and batch on a connection the method opens
        /// itself.
        /// </summary>
        [Fact]
        public void JournalReceipt_OfATransaction_IsReadOnTheConnectionItOpens()
        {
            var pp = db.Access().DO.CommandPaymentProcessing;
            // Two journal rows, so the lookup by reference 5501 must return exactly one of them.
            db.Exec("INSERT INTO Journal (BatchNumber, TransactionType, ReferenceID, [Time], ReceiptText) VALUES (3, 1, 5501, '2024-05-01 10:00', N'SALE 5501'), (3, 1, 5502, '2024-05-01 10:05', N'SALE 5502')");
            // The connection is created closed. SelectJournalReceipt is expected to open it and
            // leave it open, which the State check below confirms.
            using (var cn = new SqlConnection(db.ConnectionString))
            {
                DataRow row = Row(pp.SelectJournalReceipt(cn, 5501));
                Assert.Equal(("SALE 5501", 3), ((string)row["ReceiptText"], (int)row["BatchNumber"]));
                Assert.Equal(ConnectionState.Open, cn.State);
            }
        }
    }
}
