/*
 * Runs SQL Server administration commands over a caller-supplied SqlConnection: it lists
 * databases, reads a database's collation row and server details, creates a database with one data
 * file and one log file, looks up a database's filegroup, logical file names and physical file
 * paths, and restores a backup over a database. The lookup methods each return the first matching
 * name or path, which can be passed into RestoreDatabase's logName, mdfFileName and ldfFileName
 * parameters. The three designer-built command fields are shared by every call on an instance, and
 * each method points them at the caller's connection before running them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace MELDADEX.RMSPOP.DB
{
    public class CommandCreateDatabase : Component
    {
        // default constructor
        public CommandCreateDatabase()
        {
            InitializeComponent();
        }

        //constructor with parameters
        public CommandCreateDatabase(System.ComponentModel.IContainer container)
        {
            // Adding to the container ties this component's disposal to the container's.
            container.Add(this);
            InitializeComponent();
        }

        #region "Methods"

        /// <summary>
        /// Doubles every closing bracket so the value stays inside a [..] identifier, e.g. "a]b"
        /// becomes "a]]b"; null passes through as null.
        /// </summary>
        private static string QuoteIdentifier(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a '..' string literal, e.g.
        /// "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts a number with an optional KB, MB, GB, TB or % suffix, or UNLIMITED, in any
        /// letter case and with spaces around it; for example "  20 mb " is returned as "20 mb".
        /// Null or any other text throws ArgumentException naming the setting, so the value can be
        /// pasted into the SQL unquoted.
        /// </summary>
        private static string FileSizeValue(string value, string name)
        {
            if (value == null || !Regex.IsMatch(value, @"^\s*(\d+(\.\d+)?\s*(KB|MB|GB|TB|%)?|UNLIMITED)\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid file size value.", name);
            return value.Trim();
        }

        public DataSet CheckDatabase(SqlConnection con, string DBName)
        {
            // The shared command is rebound to the caller's connection on every call; the
            // adapter's Fill can run it whether or not that connection is open.
            cmdDataTable.Connection = con;
            cmdDataTable.Parameters["@DBName"].Value = DBName;
            SqlDataAdapter datAdap = new SqlDataAdapter(cmdDataTable);
            DataSet dtset = new DataSet();
            // The table holds one collation and name row if the database exists and no rows if it
            // does not.
            datAdap.Fill(dtset);
            return dtset;
        }

        public List<string> GetAllDatabse(SqlConnection con)
        {
            cmdGetAllDatabase.Connection = con;
            // ExecuteReader needs an already open connection.
            SqlDataReader dr = cmdGetAllDatabase.ExecuteReader();
            List<string> resDbList = new List<string>();
            while (dr.Read())
            {
                resDbList.Add(dr["Name"].ToString());
            }
            // The reader is closed before returning so the connection can run the next command.
            dr.Close();
            return resDbList;
        }

        public DataSet MasterDBDetails(SqlConnection con)
        {
            cmdDBMasterDetails.Connection = con;
            SqlDataAdapter datAdap = new SqlDataAdapter(cmdDBMasterDetails);
            DataSet dtset = new DataSet();
            datAdap.Fill(dtset);
            return dtset;
        }

        public int CreateDatabase(SqlConnection con, string DBName, string Path, Dictionary<string, string> dictionary)
        {
            int res;
            #region "Create Database"
            // A missing dictionary key throws KeyNotFoundException before any validation; all
            // three sizes are checked before any SQL is built.
            string InitSize = FileSizeValue(dictionary["InitialSize"], "InitialSize");
            string FileG = FileSizeValue(dictionary["FileGrowth"], "FileGrowth");
            string MAx = FileSizeValue(dictionary["MaxSize"], "MaxSize");
            string primary = DBName;
            // Unlike the data file, the log file path keeps the brackets: with Path "D:\Data" and
            // DBName "Shop" the paths are "D:\Data\Shop.mdf" and "D:\Data\[Shop_log].ldf".
            string log = "[" + DBName + "_log]";
            string mdfFilename = Path + "\\" + primary + ".mdf";
            string ldfFilename = Path + "\\" + log + ".ldf";

            // USE MASTER switches the session to master, and the connection stays there after this
            // batch.
            StringBuilder strSB = new StringBuilder("USE MASTER\n");
            strSB.Append("CREATE DATABASE [" + QuoteIdentifier(DBName) + "]\n");
            strSB.Append("ON\n");
            strSB.Append("( NAME = [" + QuoteIdentifier(DBName) + "],\n");
            strSB.Append("FILENAME = '" + EscapeLiteral(mdfFilename) + "',\n");
            strSB.Append("SIZE = " + InitSize + ",\n");
            strSB.Append("MAXSIZE = " + MAx + ",\n");
            strSB.Append("FILEGROWTH = " + FileG + ")\n");
            strSB.Append("LOG ON\n");
            strSB.Append("( NAME = [" + QuoteIdentifier(DBName + "_log") + "],\n");
            strSB.Append("FILENAME = '" + EscapeLiteral(ldfFilename) + "',\n");
            // The log file takes the same size and growth as the data file but gets no MAXSIZE.
            strSB.Append("SIZE = " + InitSize + ",\n");
            strSB.Append("FILEGROWTH = " + FileG + ")\n");
            string createStr = strSB.ToString();
            SqlCommand cmdd = new SqlCommand(createStr, con);
            // The result is ExecuteNonQuery's row count rather than a success flag; a failed
            // CREATE surfaces as a SqlException.
            res = cmdd.ExecuteNonQuery();
            #endregion
            return res;
        }

        public string GetPrimary(SqlConnection con, string DBName)
        {
            string primCaption = string.Empty;

            // USE changes the connection's current database for the rest of the session, not just
            // for this query.
            StringBuilder strSB = new StringBuilder("USE [" + QuoteIdentifier(DBName) + "] ");
            strSB.Append(" SELECT CAST(cast(g.name as varbinary(256)) AS sysname) AS [Name] FROM sys.filegroups AS g ORDER BY [Name] ASC");
            string str = strSB.ToString();
            SqlCommand cmdSr = new SqlCommand(str, con);
            SqlDataReader dr = cmdSr.ExecuteReader();
            // Only the first row, in alphabetical order, is read; a database with no filegroups
            // yields an empty string.
            if (dr.Read())
                primCaption = dr["Name"].ToString();
            dr.Close();
            return primCaption;
        }

        public string GetDBName(SqlConnection con, string DBName, string primary)
        {
            string primCaption = string.Empty;

            StringBuilder strSB = new StringBuilder("USE [" + QuoteIdentifier(DBName) + "] ");
            // Type 0 rows are data files and type 2 rows are FILESTREAM files; files with a
            // drop_lsn are left out.
            strSB.Append(" SELECT s.name AS [Name] FROM sys.filegroups AS g INNER JOIN sys.database_files AS s ON ((s.type = 2 or s.type = 0) and (s.drop_lsn IS NULL)) AND (s.data_space_id=g.data_space_id) ");
            strSB.Append(" WHERE (CAST(cast(g.name as varbinary(256)) AS sysname)='" + EscapeLiteral(primary) + "') ORDER BY [Name] ASC");
            string str = strSB.ToString();
            SqlCommand cmdSr = new SqlCommand(str, con);
            SqlDataReader dr = cmdSr.ExecuteReader();
            if (dr.Read())
                primCaption = dr["Name"].ToString();
            dr.Close();
            return primCaption;
        }

        public string GetDBlogName(SqlConnection con, string DBName)
        {
            string primCaption = string.Empty;

            StringBuilder strSB = new StringBuilder("USE [" + QuoteIdentifier(DBName) + "] ");
            // Type 1 rows are log files; with several logs, the alphabetically first name is
            // returned.
            strSB.Append(" SELECT s.name AS [Name] FROM sys.database_files AS s WHERE (s.type = 1) ORDER BY [Name] ASC");
            string str = strSB.ToString();
            SqlCommand cmdSr = new SqlCommand(str, con);
            SqlDataReader dr = cmdSr.ExecuteReader();
            if (dr.Read())
                primCaption = dr["Name"].ToString();
            dr.Close();
            return primCaption;
        }

        public string GetDBmdfFileName(SqlConnection con, string DBName, string primary)
        {
            string primCaption = string.Empty;

            StringBuilder strSB = new StringBuilder("USE [" + QuoteIdentifier(DBName) + "] ");
            // Sizes are in 8 KB pages, so multiplying by 8 gives kilobytes, and a max_size of -1
            // means unlimited and is kept as -1.
            strSB.Append(" SELECT s.name AS [Name],s.file_id AS [ID],s.file_id AS [ID],CASE when s.max_size=-1 then -1 else s.max_size * CONVERT(float,8) END AS [MaxSize],");
            strSB.Append(" CAST(CASE s.is_percent_growth WHEN 1 THEN s.growth ELSE s.growth*8 END AS float) AS [Growth],s.is_media_read_only AS [IsReadOnlyMedia],s.is_read_only AS [IsReadOnly], ");
            strSB.Append(" CAST(case s.state when 6 then 1 else 0 end AS bit) AS [IsOffline],s.is_sparse AS [IsSparse],s.physical_name AS [FileName], s.size * CONVERT(float,8) AS [Size],");
            strSB.Append(" CAST(CASE when s.growth=0 THEN (CASE WHEN s.type = 2 THEN 0 ELSE 99 END) ELSE s.is_percent_growth END AS int) AS [GrowthType], ");
            strSB.Append(" CAST(CASE s.file_id WHEN 1 THEN 1 ELSE 0 END AS bit) AS [IsPrimaryFile] ");
            strSB.Append(" FROM sys.filegroups AS g INNER JOIN sys.database_files AS s ON ((s.type = 2 or s.type = 0) and (s.drop_lsn IS NULL)) AND (s.data_space_id=g.data_space_id)");
            // The file is matched by its logical name equal to DBName inside the given filegroup,
            // so a database whose data file has another logical name returns an empty string.
            strSB.Append("WHERE (s.name='" + EscapeLiteral(DBName) + "')and((CAST(cast(g.name as varbinary(256)) AS sysname)='" + EscapeLiteral(primary) + "'))");
            string str = strSB.ToString();
            SqlCommand cmdSr = new SqlCommand(str, con);
            SqlDataReader dr = cmdSr.ExecuteReader();
            if (dr.Read())
                primCaption = dr["FileName"].ToString();
            dr.Close();
            return primCaption;
        }

        public string GetDBldfFileName(SqlConnection con, string DBName, string logName)
        {
            string primCaption = string.Empty;

            StringBuilder strSB = new StringBuilder("USE [" + QuoteIdentifier(DBName) + "] ");
            strSB.Append(" SELECT s.name AS [Name],s.file_id AS [ID], ");
            strSB.Append(" CASE when s.max_size=-1 then -1 else s.max_size * CONVERT(float,8) END AS [MaxSize], ");
            strSB.Append(" s.is_media_read_only AS [IsReadOnlyMedia],s.is_read_only AS [IsReadOnly], ");
            strSB.Append(" CAST(case s.state when 6 then 1 else 0 end AS bit) AS [IsOffline],");
            strSB.Append(" s.is_sparse AS [IsSparse],s.physical_name AS [FileName],s.size * CONVERT(float,8) AS [Size], ");
            strSB.Append(" CAST(CASE when s.growth=0 THEN (CASE WHEN s.type = 2 THEN 0 ELSE 99 END) ELSE s.is_percent_growth END AS int) AS [GrowthType] ");
            // The log file is matched by its logical name, as returned by GetDBlogName.
            strSB.Append(" FROM sys.database_files AS s WHERE (s.type = 1) and (s.name='" + EscapeLiteral(logName) + "')");
            string str = strSB.ToString();
            SqlCommand cmdSr = new SqlCommand(str, con);
            SqlDataReader dr = cmdSr.ExecuteReader();
            if (dr.Read())
                primCaption = dr["FileName"].ToString();
            dr.Close();
            return primCaption;
        }

        public int RestoreDatabase(SqlConnection con, string backupFile, string DBName, string logName, string mdfFileName, string ldfFileName)
        {
            #region "Create Database"

            // These SET statements fix the session options before the restore runs in the same
            // batch.
            StringBuilder strSB = new StringBuilder(" set quoted_identifier on ");
            strSB.Append(" set arithabort off");
            strSB.Append(" set numeric_roundabort off");
            strSB.Append(" set ansi_warnings on");
            strSB.Append(" set ansi_padding on");
            strSB.Append(" set ansi_nulls on");
            strSB.Append(" set concat_null_yields_null on");
            strSB.Append(" set cursor_close_on_commit off");
            strSB.Append(" set implicit_transactions off");
            strSB.Append(" set language us_english");
            strSB.Append(" set dateformat mdy");
            strSB.Append(" set datefirst 7");
            strSB.Append(" set transaction isolation level read committed");
            strSB.Append(" RESTORE DATABASE [" + QuoteIdentifier(DBName) + "] ");
            // FILE = 1 restores the first backup set on the disk file, and REPLACE overwrites an
            // existing database of the same name. The backup's data file must have the logical
            // name DBName and its log the name logName for the two MOVE clauses to apply, and
            // STATS = 1 reports progress at each percent.
            strSB.Append(" FROM  DISK = '" + EscapeLiteral(backupFile) + "' WITH  FILE = 1,  MOVE '" + EscapeLiteral(DBName) + "' TO '" + EscapeLiteral(mdfFileName) + "',MOVE '" + EscapeLiteral(logName) + "' TO '" + EscapeLiteral(ldfFileName) + "', NOUNLOAD,  REPLACE,  STATS = 1  ");
            string createStr = strSB.ToString();
            SqlCommand cmdd = new SqlCommand(createStr, con);
            // A timeout of 0 lets the restore run with no time limit.
            cmdd.CommandTimeout = 0;
            int res = cmdd.ExecuteNonQuery();
            #endregion
            return res;
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandCreateDatabase));
            this.cntString = new System.Data.SqlClient.SqlConnection();
            this.cmdDataTable = new System.Data.SqlClient.SqlCommand();
            this.cmdGetAllDatabase = new System.Data.SqlClient.SqlCommand();
            this.cmdDBMasterDetails = new System.Data.SqlClient.SqlCommand();
            // 
            // cntString
            // 
            this.cntString.ConnectionString = "Data Source=DBHOST.example\\SQLINSTANCE;Initial Catalog=SOSample;User ID=sa;Password=<password>";
            this.cntString.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdDataTable
            // 
            this.cmdDataTable.CommandText = "SELECT        collation_name AS Collation, name AS DatabaseName2\r\nFROM            master.sys" +
    ".databases AS dtb\r\nWHERE        (name = @DBName)";
            this.cmdDataTable.Connection = this.cntString;
            this.cmdDataTable.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@DBName", System.Data.SqlDbType.NVarChar, 128)});
            // 
            // cmdGetAllDatabase
            // 
            this.cmdGetAllDatabase.CommandText = "SELECT        name AS Name\r\nFROM            master.sys.databases AS dtb\r\nORDER BY Name" +
    "";
            this.cmdGetAllDatabase.Connection = this.cntString;
            // 
            // cmdDBMasterDetails
            // 
            this.cmdDBMasterDetails.CommandText = resources.GetString("cmdDBMasterDetails.CommandText");
            this.cmdDBMasterDetails.Connection = this.cntString;
        }

        #endregion

        #region Fields



        /// <summary>
        /// Default connection that the three commands are bound to when the component is built;
        /// each public method rebinds its command to the caller's connection before use.
        /// </summary>
        private System.Data.SqlClient.SqlConnection cntString;
        private System.Data.SqlClient.SqlCommand cmdDataTable;
        /// <summary>
        /// Returns every database name on the server in alphabetical order, in a Name column.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdGetAllDatabase;
        /// <summary>
        /// Its SQL text is loaded from the component's resources under the key
        /// cmdDBMasterDetails.CommandText.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdDBMasterDetails;
        #endregion
    }
}
