/*
 * Reads and writes store settings in SQL Server, for the Configuration, ICW_Config,
 * QuantityDiscount and CONFIGURATIONEXT tables. Most save methods share one upsert pattern. They
 * build a new SqlCommand on the caller's transaction and run an UPDATE with no WHERE clause, which
 * rewrites every Configuration row. If that touches zero rows, they switch the text to an INSERT,
 * rebuild the parameters and run again. These methods store their command in the shared fields
 * created by InitializeComponent, so each call replaces what the previous call left there. The
 * readers pull flags out of the XML column with XQuery and accept only the values 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.ComponentModel;
using MELDADEX.APP.Core.Shared.Model;

namespace MELDADEX.RMSPOP.DB
{
    public partial class CommandConfiguration : Component
    {
        #region Methods

        /// <summary>
        /// Runs InitializeComponent, which creates the command and connection fields. Every public
        /// method below binds its command to the connection or transaction the caller passes in, or
        /// to a connection it opens itself.
        /// </summary>
        public CommandConfiguration()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registers the component with the container first, so that disposing the container also
        /// disposes this instance. A null container throws NullReferenceException before
        /// InitializeComponent runs.
        /// </summary>
        public CommandConfiguration(IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
        }

        /// <summary>
        /// Returns every ICW_Config row except ID 100, with columns ID, Value and Data, in a new
        /// DataTable. The table can have zero rows but is never null. Any database error reaches
        /// the caller uncaught.
        /// </summary>
        public DataTable LoadData_ItemCreateTab(SqlConnection cn)
        {
            SqlDataAdapter da;
            DataTable flag = null;
            DataTable dt = new DataTable();
            // The connection is stored on the shared command field, so it stays bound to this
            // connection until a later call rebinds it.
            this.cmdSelectItemCreate.Connection = cn;
            da = new SqlDataAdapter(cmdSelectItemCreate);
            // Fill opens the connection if it is closed and closes it again afterwards. A
            // connection that is already open is left open.
            da.Fill(dt);
            flag = dt;
            return flag;
        }

        /// <summary>
        /// Replaces the whole ICW_Config table inside the caller's transaction. It first deletes
        /// every row, then upserts each row of dtItemCreate by ID. The method either returns true
        /// or throws. Nothing is committed here, so the caller must commit or roll back tran, and
        /// that includes the delete.
        /// </summary>
        public bool SaveItemCreate(DataTable dtItemCreate, SqlTransaction tran)
        {
            int rowAffected;
            bool modeAdd;
            bool saveStatus = false;
            // A failure partway through leaves the delete and the earlier inserts pending in tran.
            // The exception goes back to the caller, who decides between rollback and commit.
            try
            {
                this.cmdProcItemCreateTab.Connection = tran.Connection;
                this.cmdProcItemCreateTab.Transaction = tran;
                // This removes every row, including ID 100, which LoadData_ItemCreateTab never
                // returns. A row with ID 100 exists afterwards only if dtItemCreate supplies one.
                rowAffected = this.cmdProcItemCreateTab.ExecuteNonQuery();
                foreach (DataRow dr in dtItemCreate.Rows)
                {
                    // Connection and Transaction are set again on every iteration. The same
                    // command object runs once per row with new parameter values.
                    this.cmdUpdateICWConfig.Connection = tran.Connection;
                    this.cmdUpdateICWConfig.Transaction = tran;
                    // The values come straight from the DataRow, so a DBNull in the row is sent as
                    // SQL NULL. A missing ID, Value or Data column throws ArgumentException from
                    // the row indexer.
                    this.cmdUpdateICWConfig.Parameters["@ID"].Value = dr["ID"];
                    this.cmdUpdateICWConfig.Parameters["@Value"].Value = dr["Value"];
                    this.cmdUpdateICWConfig.Parameters["@Data"].Value = dr["Data"];
                    // Because the table was just emptied, the first row with a given ID matches
                    // nothing here and falls through to the insert. A later row with the same ID
                    // updates the row that was just inserted, so the last duplicate wins. For
                    // example, rows (5,"a") then (5,"b") leave one row, 5 with "b".
                    rowAffected = this.cmdUpdateICWConfig.ExecuteNonQuery();

                    //Check if data already present
                    modeAdd = rowAffected == 0;
                    // Zero affected rows means no ICW_Config row has this ID yet within the
                    // transaction, so the row is inserted instead.
                    if (modeAdd)
                    {
                        // The insert command gets the same connection and transaction as the
                        // update, so both see each other's uncommitted changes.
                        this.cmdInsertICWConfig.Connection = tran.Connection;
                        this.cmdInsertICWConfig.Transaction = tran;
                        this.cmdInsertICWConfig.Parameters["@ID"].Value = dr["ID"];
                        this.cmdInsertICWConfig.Parameters["@Value"].Value = dr["Value"];
                        this.cmdInsertICWConfig.Parameters["@Data"].Value = dr["Data"];
                        object returnValue = Convert.ToInt32(this.cmdInsertICWConfig.ExecuteScalar());
                    }
                }
                // This point is reached only after the delete and every row's upsert have executed
                // without an exception.
                saveStatus = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return saveStatus;
        }

        /// <summary>
        /// Upserts the twelve password-policy columns of Configuration inside the caller's
        /// transaction. It returns the affected row count. That is 0 when configuration is null,
        /// and also 0 when any exception is raised, because the catch discards it. The caller
        /// cannot tell a failure from a null argument by the result alone.
        /// </summary>
        public int InsertPasswordPolicy(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;

            try
            {
                if (configuration != null)
                {
                    //Update
                    cmdInsertPasswordPolicy = new SqlCommand();

                    // This command replaces the one InitializeComponent created, including its
                    // resource-based text and typed parameter list. After this call the field
                    // holds this new command.
                    cmdInsertPasswordPolicy.Connection = tran.Connection;
                    cmdInsertPasswordPolicy.Transaction = tran;
                    // A CommandTimeout of 0 means ADO.NET waits for the statement with no time
                    // limit.
                    cmdInsertPasswordPolicy.CommandTimeout = 0;

                    // With no WHERE clause, the UPDATE writes these twelve columns into every
                    // Configuration row. The other columns of those rows are untouched.
                    cmdInsertPasswordPolicy.CommandText = "UPDATE Configuration SET PasswordExpireCheck = @PasswordExpireCheck, ReminderPeriod = @ReminderPeriod, " +
                        "PasswordWillExpire = @PasswordWillExpire, KeepPasswordHistory=@KeepPasswordHistory, AccountLockedCheck = @AccountLockedCheck, LockOutAttempts = @LockOutAttempts, " +
                        "LockOutPeriod = @LockOutPeriod, ComplexityRequired = @ComplexityRequired, PasswordLength = @PasswordLength, NoOfUpperCase = @NoOfUpperCase, NoOfNumeric = @NoOfNumeric, NoOfSpecialChar = @NoOfSpecialChar";

                    // AddWithValue infers each parameter's SQL type from the property's CLR type.
                    // A property that holds a null reference is sent as an unsupplied parameter,
                    // which makes ExecuteNonQuery throw, and the catch below turns that into 0.
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@PasswordExpireCheck", configuration.PasswordExpireCheck);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@ReminderPeriod", configuration.ReminderPeriod);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@PasswordWillExpire", configuration.PasswordWillExpire);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@KeepPasswordHistory", configuration.KeepPasswordHistory);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@AccountLockedCheck", configuration.AccountLockedCheck);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@LockOutAttempts", configuration.LockOutAttempts);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@LockOutPeriod", configuration.LockOutPeriod);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@ComplexityRequired", configuration.ComplexityRequired);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@PasswordLength", configuration.PasswordLength);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@NoOfUpperCase", configuration.NoOfUpperCase);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@NoOfNumeric", configuration.NoOfNumeric);
                    cmdInsertPasswordPolicy.Parameters.AddWithValue("@NoOfSpecialChar", configuration.NoOfSpecialChar);

                    // The count equals the number of Configuration rows. It is 1 when the table
                    // holds a single row and 0 when it is empty.
                    rowAffect = cmdInsertPasswordPolicy.ExecuteNonQuery();

                    // Zero means Configuration has no rows yet, so a first row is created with
                    // these columns.
                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        // The new row gets only the twelve policy columns. Every other column
                        // takes whatever the table defines as its default or NULL.
                        cmdInsertPasswordPolicy.CommandText = "INSERT INTO Configuration (PasswordExpireCheck, ReminderPeriod, PasswordWillExpire, KeepPasswordHistory, AccountLockedCheck, " +
                            "LockOutAttempts, LockOutPeriod, ComplexityRequired, PasswordLength, NoOfUpperCase, NoOfNumeric, NoOfSpecialChar) VALUES (@PasswordExpireCheck, @ReminderPeriod, " +
                            "@PasswordWillExpire, @KeepPasswordHistory, @AccountLockedCheck, @LockOutAttempts, @LockOutPeriod, @ComplexityRequired, @PasswordLength, @NoOfUpperCase, @NoOfNumeric, @NoOfSpecialChar)";

                        // Clearing drops the UPDATE's parameters before the same names are added
                        // again, so each name appears once in the INSERT's parameter list. The
                        // values are the same ones used for the update.
                        cmdInsertPasswordPolicy.Parameters.Clear();
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@PasswordExpireCheck", configuration.PasswordExpireCheck);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@ReminderPeriod", configuration.ReminderPeriod);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@PasswordWillExpire", configuration.PasswordWillExpire);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@KeepPasswordHistory", configuration.KeepPasswordHistory);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@AccountLockedCheck", configuration.AccountLockedCheck);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@LockOutAttempts", configuration.LockOutAttempts);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@LockOutPeriod", configuration.LockOutPeriod);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@ComplexityRequired", configuration.ComplexityRequired);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@PasswordLength", configuration.PasswordLength);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@NoOfUpperCase", configuration.NoOfUpperCase);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@NoOfNumeric", configuration.NoOfNumeric);
                        cmdInsertPasswordPolicy.Parameters.AddWithValue("@NoOfSpecialChar", configuration.NoOfSpecialChar);

                        rowAffect = cmdInsertPasswordPolicy.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception lands here, including ones from a closed connection or a
                // completed transaction, and it surfaces to the caller only as a result of 0.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts the ten store name, address and contact columns of Configuration in the caller's
        /// transaction. It follows the same update-then-insert flow and the same error handling as
        /// InsertPasswordPolicy, returning the affected count, or 0 on null input or failure.
        /// </summary>
        public int InsertIntoConfiguration_Store(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;
                    // No WHERE clause, so every Configuration row receives the same store details.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET StoreName = @StoreName, StoreAddress1 = @StoreAddress1,StoreAddress2 = @StoreAddress2, " +
                                                                  "StoreCity = @StoreCity, StoreZip = @StoreZip, StoreState = @StoreState, StoreCountry = @StoreCountry, StorePhone = @StorePhone, StoreFax = @StoreFax, " +
                                                                  "StoreEmail = @StoreEmail";
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreName", configuration.StoreName);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress1", configuration.StoreAddress1);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress2", configuration.StoreAddress2);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCity", configuration.StoreCity);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreZip", configuration.StoreZip);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreState", configuration.StoreState);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCountry", configuration.StoreCountry);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StorePhone", configuration.StorePhone);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreFax", configuration.StoreFax);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreEmail", configuration.StoreEmail);

                    // Gives the number of rows rewritten, normally 1. It is 0 only when
                    // Configuration has no rows.
                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        // On an empty table this creates the first row with only the store columns
                        // filled. The section-specific methods can each create that first row, and
                        // whichever runs first on an empty table does so.
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (StoreName,StoreAddress1,StoreAddress2, " +
                                                                      "StoreCity,StoreZip,StoreState,StoreCountry,StorePhone,StoreFax,StoreEmail) " +
                                                                      "VALUES (@StoreName,@StoreAddress1, @StoreAddress2,@StoreCity,@StoreZip, " +
                                                                      "@StoreState,@StoreCountry,@StorePhone, @StoreFax, @StoreEmail)";

                        // The parameter list is cleared and rebuilt with identical names and
                        // values, so the INSERT binds the same data the UPDATE used.
                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreName", configuration.StoreName);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress1", configuration.StoreAddress1);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress2", configuration.StoreAddress2);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCity", configuration.StoreCity);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreZip", configuration.StoreZip);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreState", configuration.StoreState);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCountry", configuration.StoreCountry);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StorePhone", configuration.StorePhone);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreFax", configuration.StoreFax);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreEmail", configuration.StoreEmail);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures become a return value of 0 rather than an exception. Check the result,
                // since a rollback decision cannot rely on an exception here.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts only StoreID into Configuration within the caller's transaction. With one
        /// existing row the UPDATE returns 1 and no insert happens. With an empty table the UPDATE
        /// returns 0, the INSERT adds a row holding just StoreID, and the method returns 1. A null
        /// configuration or any exception gives 0.
        /// </summary>
        public int InsertIntoConfiguration_MultiStore(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // Every Configuration row gets the same StoreID, because there is no WHERE
                    // clause.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET StoreID = @StoreID";
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreID", configuration.StoreID);

                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    // The insert branch runs only when the update changed nothing, which happens
                    // only when the table is empty.
                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (StoreID) VALUES (@StoreID)";
                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreID", configuration.StoreID);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported as 0, the same result as a null
                // configuration.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts the seven layaway, backorder, work-order and quote columns of Configuration
        /// within the caller's transaction. It uses the same update-then-insert flow, and returns 0
        /// on null input or any exception.
        /// </summary>
        public int InsertIntoConfiguration_OrderingRules(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // The text is built by concatenation, so each piece must end with a comma or a
                    // space where the next column starts. The statement touches every
                    // Configuration row.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET LayawayExpirationDays = @LayawayExpirationDays," +
                                                                  "LayawayDeposit = @LayawayDeposit, BackOrderExpirationDays = @BackOrderExpirationDays, " +
                                                                  "BackorderDeposit = @BackorderDeposit, WorkOrderDueDays = @WorkOrderDueDays," +
                                                                  "WorkOrderDeposit = @WorkOrderDeposit, QuoteExpirationDays = @QuoteExpirationDays";

                    // Deposits and day counts go out with SQL types inferred from the property CLR
                    // types, not from the typed parameters InitializeComponent declared.
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayExpirationDays", configuration.LayawayExpirationDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayDeposit", configuration.LayawayDeposit);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackOrderExpirationDays", configuration.BackOrderExpirationDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackorderDeposit", configuration.BackorderDeposit);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDueDays", configuration.WorkOrderDueDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDeposit", configuration.WorkOrderDeposit);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@QuoteExpirationDays", configuration.QuoteExpirationDays);


                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    // With an empty Configuration table, rowAffect is 0 and a row is inserted
                    // carrying only these seven columns.
                    modeAdd = rowAffect == 0;

                    if (modeAdd)
                    {
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (LayawayExpirationDays," +
                                                                      "LayawayDeposit, BackOrderExpirationDays," +
                                                                      "BackorderDeposit,WorkOrderDueDays,WorkOrderDeposit,QuoteExpirationDays) " +
                                                                      "VALUES (@LayawayExpirationDays,@LayawayDeposit,@BackOrderExpirationDays," +
                                                                      "@BackorderDeposit,@WorkOrderDueDays, @WorkOrderDeposit,@QuoteExpirationDays)";

                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayExpirationDays", configuration.LayawayExpirationDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayDeposit", configuration.LayawayDeposit);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackOrderExpirationDays", configuration.BackOrderExpirationDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackorderDeposit", configuration.BackorderDeposit);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDueDays", configuration.WorkOrderDueDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDeposit", configuration.WorkOrderDeposit);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@QuoteExpirationDays", configuration.QuoteExpirationDays);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any database or conversion error yields 0. The insert may not have run.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts the single PriceCalculationRule column of Configuration in the caller's
        /// transaction. It returns the affected count, or 0 on null input or failure.
        /// </summary>
        public int InsertIntoConfiguration_PriceCalculation(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // The rule value is written to every Configuration row.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET PriceCalculationRule = @PriceCalculationRule";
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PriceCalculationRule", configuration.PriceCalculationRule);

                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (PriceCalculationRule) VALUES (@PriceCalculationRule)";
                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PriceCalculationRule", configuration.PriceCalculationRule);

                        // Runs only when the table was empty, and produces a row whose other
                        // columns take their table defaults.
                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts CostUpdateMethod, UseLandedCost and DefaultDistributionMethod in Configuration
        /// inside the caller's transaction. It follows the same update-then-insert flow and the
        /// same 0-on-failure result.
        /// </summary>
        public int InsertIntoConfiguration_Cost_LandedCost(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // The first concatenated piece ends with a comma, so the two pieces join into
                    // one valid SET list.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET CostUpdateMethod = @CostUpdateMethod, UseLandedCost = @UseLandedCost," +
                                                                  "DefaultDistributionMethod = @DefaultDistributionMethod";


                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@CostUpdateMethod", configuration.CostUpdateMethod);
                    // A bool property here is sent as a SQL bit, inferred by AddWithValue.
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@UseLandedCost", configuration.UseLandedCost);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@DefaultDistributionMethod", configuration.DefaultDistributionMethod);

                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    modeAdd = rowAffect == 0;

                    if (modeAdd)
                    {
                        // The INSERT lists the same three columns as the UPDATE. Both column lists
                        // and the parameter names must be changed together.
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (CostUpdateMethod,UseLandedCost,DefaultDistributionMethod) " +
                                                                      "VALUES (@CostUpdateMethod,@UseLandedCost,@DefaultDistributionMethod)";

                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@CostUpdateMethod", configuration.CostUpdateMethod);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@UseLandedCost", configuration.UseLandedCost);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@DefaultDistributionMethod", configuration.DefaultDistributionMethod);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed. A 0 return covers both a failure and a null configuration.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts the six tax columns, TaxSystem through VATRegistrationNumber, of Configuration
        /// in the caller's transaction. It returns the affected count, or 0 on null input or
        /// failure.
        /// </summary>
        public int InsertIntoConfiguration_SalesTax(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // Every Configuration row receives these tax settings, since there is no WHERE
                    // clause.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET TaxSystem = @TaxSystem, TaxBasis = @TaxBasis," +
                                                                  "TaxField = @TaxField, ItemTaxID = @ItemTaxID, VATDetailID = @VATDetailID, VATRegistrationNumber = @VATRegistrationNumber";

                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxSystem", configuration.TaxSystem);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxBasis", configuration.TaxBasis);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxField", configuration.TaxField);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ItemTaxID", configuration.ItemTaxID);
                    // VATDetailID and VATRegistrationNumber are passed as whatever CLR type the
                    // model property has. AddWithValue chooses the SQL type from that.
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATDetailID", configuration.VATDetailID);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATRegistrationNumber", configuration.VATRegistrationNumber);

                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        // The closing parenthesis and VALUES need no space between them for SQL
                        // Server to parse the statement.
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (TaxSystem,TaxBasis,TaxField,ItemTaxID, VATDetailID,VATRegistrationNumber)" +
                                                                      "VALUES (@TaxSystem, @TaxBasis,@TaxField,@ItemTaxID,@VATDetailID, @VATRegistrationNumber)";

                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxSystem", configuration.TaxSystem);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxBasis", configuration.TaxBasis);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxField", configuration.TaxField);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ItemTaxID", configuration.ItemTaxID);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATDetailID", configuration.VATDetailID);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATRegistrationNumber", configuration.VATRegistrationNumber);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures surface only as 0.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts defaultTenderId and VoucherExpirationDays in Configuration within the caller's
        /// transaction. It uses the update-then-insert flow and returns 0 on null input or any
        /// exception.
        /// </summary>
        public int InsertIntoConfiguration_Tender(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // Both tender values are written into every Configuration row.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET defaultTenderId = @defaultTenderId, VoucherExpirationDays = @VoucherExpirationDays";

                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@defaultTenderId", configuration.defaultTenderId);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VoucherExpirationDays", configuration.VoucherExpirationDays);


                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    // A zero count means the table was empty, so the insert creates the row.
                    modeAdd = rowAffect == 0;

                    if (modeAdd)
                    {
                        // The leading space in the second piece separates the column list from
                        // VALUES.
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (defaultTenderId,VoucherExpirationDays)" +
                                                                      " VALUES (@defaultTenderId,@VoucherExpirationDays)";

                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@defaultTenderId", configuration.defaultTenderId);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VoucherExpirationDays", configuration.VoucherExpirationDays);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. The caller sees 0.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Upserts the four Options columns of Configuration within the caller's transaction. It
        /// returns the affected count, or 0 on null input or any exception.
        /// </summary>
        public int InsertIntoConfiguration_Option(SqlTransaction tran, clsConfiguration configuration)
        {
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // Options through Options4 are written together into every row. A partial
                    // change needs all four values supplied by the caller.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET Options = @Options, Options2 = @Options2, Options3 = @Options3, Options4 = @Options4";

                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options", configuration.Options);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options2", configuration.Options2);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options3", configuration.Options3);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options4", configuration.Options4);

                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (Options, Options2, Options3, Options4)" +
                                                                      " VALUES (@Options,@Options2,@Options3,@Options4)";

                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options", configuration.Options);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options2", configuration.Options2);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options3", configuration.Options3);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options4", configuration.Options4);

                        // Runs only against an empty table, adding one row with just the four
                        // option columns.
                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and become 0.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Writes every Configuration section at once within the caller's transaction: store, store
        /// ID, ordering rules, cost, price rule, tax, options, tender, password policy and
        /// AccountingInterface. It follows the same update-then-insert flow. Unlike the section
        /// methods, it rethrows any exception, so failures reach the caller instead of returning 0.
        /// </summary>
        public int InsertIntoConfiguration(SqlTransaction tran, clsConfiguration configuration)
        {
            // The timestamp is taken from the local clock. It is refreshed just before use, so the
            // value written is the time of this call.
            DateTime curr_date=DateTime.Now;
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    curr_date = DateTime.Now;

                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;
                    // The UPDATE sets 48 columns. These are the 47 section columns plus
                    // LastUpdated, and every Configuration row receives them.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET StoreName = @StoreName, StoreAddress1 = @StoreAddress1, StoreAddress2 = @StoreAddress2, " +
                                                                  "StoreCity = @StoreCity, StoreZip = @StoreZip, StoreState = @StoreState, StoreCountry = @StoreCountry, StorePhone = @StorePhone, StoreFax = @StoreFax, " +
                                                                  "StoreEmail = @StoreEmail," +
                                                                  "StoreID = @StoreID, LayawayExpirationDays = @LayawayExpirationDays," +
                                                                  "LayawayDeposit = @LayawayDeposit, BackOrderExpirationDays = @BackOrderExpirationDays, " +
                                                                  "BackorderDeposit = @BackorderDeposit, WorkOrderDueDays = @WorkOrderDueDays," +
                                                                  "WorkOrderDeposit = @WorkOrderDeposit, QuoteExpirationDays = @QuoteExpirationDays, " +
                                                                  "CostUpdateMethod = @CostUpdateMethod, UseLandedCost = @UseLandedCost," +
                                                                  "DefaultDistributionMethod = @DefaultDistributionMethod, " +
                                                                  "PriceCalculationRule = @PriceCalculationRule, " +
                                                                  "TaxSystem = @TaxSystem, TaxBasis = @TaxBasis," +
                                                                  "TaxField = @TaxField, ItemTaxID = @ItemTaxID, VATDetailID = @VATDetailID, VATRegistrationNumber = @VATRegistrationNumber," +
                                                                  "Options = @Options, Options2 = @Options2, Options3 = @Options3, Options4 = @Options4," +
                                                                  "defaultTenderId = @defaultTenderId,VoucherExpirationDays = @VoucherExpirationDays, " +
                                                                  "PasswordExpireCheck = @PasswordExpireCheck, ReminderPeriod = @ReminderPeriod, " +
                                                                  "PasswordWillExpire = @PasswordWillExpire, KeepPasswordHistory=@KeepPasswordHistory, AccountLockedCheck = @AccountLockedCheck, LockOutAttempts = @LockOutAttempts, " +
                                                                  "LockOutPeriod = @LockOutPeriod, ComplexityRequired = @ComplexityRequired, PasswordLength = @PasswordLength, " +
                                                                  "NoOfUpperCase = @NoOfUpperCase, NoOfNumeric = @NoOfNumeric, NoOfSpecialChar = @NoOfSpecialChar," +
                                                                  "AccountingInterface = @AccountingInterface, LastUpdated = @LastUpdated";

                    //data param for Store
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreName", configuration.StoreName);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress1", configuration.StoreAddress1);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress2", configuration.StoreAddress2);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCity", configuration.StoreCity);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreZip", configuration.StoreZip);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreState", configuration.StoreState);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCountry", configuration.StoreCountry);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StorePhone", configuration.StorePhone);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreFax", configuration.StoreFax);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreEmail", configuration.StoreEmail);

                    //data param for Multi-Store
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreID", configuration.StoreID);

                    //data param for Ordering Rules
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@AccountingInterface", configuration.AccountingInterface);
                    // SqlClient binds parameters by name, so the order of these calls does not
                    // need to follow the column order in the SET list. AccountingInterface can sit
                    // among the ordering-rule parameters.
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayExpirationDays", configuration.LayawayExpirationDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayDeposit", configuration.LayawayDeposit);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackOrderExpirationDays", configuration.BackOrderExpirationDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackorderDeposit", configuration.BackorderDeposit);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDueDays", configuration.WorkOrderDueDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDeposit", configuration.WorkOrderDeposit);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@QuoteExpirationDays", configuration.QuoteExpirationDays);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@CostUpdateMethod", configuration.CostUpdateMethod);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@UseLandedCost", configuration.UseLandedCost);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@DefaultDistributionMethod", configuration.DefaultDistributionMethod);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PriceCalculationRule", configuration.PriceCalculationRule);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxSystem", configuration.TaxSystem);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxBasis", configuration.TaxBasis);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxField", configuration.TaxField);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ItemTaxID", configuration.ItemTaxID);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATDetailID", configuration.VATDetailID);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATRegistrationNumber", configuration.VATRegistrationNumber);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options", configuration.Options);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options2", configuration.Options2);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options3", configuration.Options3);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options4", configuration.Options4);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@defaultTenderId", configuration.defaultTenderId);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VoucherExpirationDays", configuration.VoucherExpirationDays);					//password policy
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PasswordExpireCheck", configuration.PasswordExpireCheck);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ReminderPeriod", configuration.ReminderPeriod);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PasswordWillExpire", configuration.PasswordWillExpire);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@KeepPasswordHistory", configuration.KeepPasswordHistory);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@AccountLockedCheck", configuration.AccountLockedCheck);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LockOutAttempts", configuration.LockOutAttempts);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LockOutPeriod", configuration.LockOutPeriod);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ComplexityRequired", configuration.ComplexityRequired);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PasswordLength", configuration.PasswordLength);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NoOfUpperCase", configuration.NoOfUpperCase);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NoOfNumeric", configuration.NoOfNumeric);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NoOfSpecialChar", configuration.NoOfSpecialChar);
                    // LastUpdated is bound only for the UPDATE. The INSERT below neither lists
                    // that column nor adds this parameter.
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LastUpdated", curr_date);


                    // Normally returns the number of existing Configuration rows. It is 0 when the
                    // table is empty.
                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        //for clearing all previous data for stotes, ordering etc.
                        this.cmdInsertIntoConfiguration.Parameters.Clear();

                        // The INSERT lists 47 columns and 47 matching parameters, and omits
                        // LastUpdated. A row created on this path therefore gets LastUpdated from
                        // the table's default rather than curr_date.
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (StoreName, StoreAddress1, StoreAddress2, StoreCity, " +
                                                                      "StoreZip, StoreState, StoreCountry, StorePhone, StoreFax, StoreEmail," +
                                                                      "StoreID, LayawayExpirationDays, LayawayDeposit, BackOrderExpirationDays, " +
                                                                      "BackorderDeposit, WorkOrderDueDays, WorkOrderDeposit, QuoteExpirationDays, " +
                                                                      "CostUpdateMethod, UseLandedCost, DefaultDistributionMethod, PriceCalculationRule, " +
                                                                      "TaxSystem, TaxBasis, TaxField, ItemTaxID, VATDetailID, VATRegistrationNumber, " +
                                                                      "Options, Options2, Options3, Options4,defaultTenderId,VoucherExpirationDays, " +
                                                                      "PasswordExpireCheck, ReminderPeriod, PasswordWillExpire, KeepPasswordHistory, " +
                                                                      "AccountLockedCheck, LockOutAttempts, LockOutPeriod, ComplexityRequired, PasswordLength, " +
                                                                      "NoOfUpperCase, NoOfNumeric, NoOfSpecialChar, AccountingInterface)" +
                                                                      "VALUES (@StoreName, @StoreAddress1, @StoreAddress2, @StoreCity, @StoreZip, " +
                                                                      "@StoreState, @StoreCountry, @StorePhone, @StoreFax, @StoreEmail, @StoreID, @LayawayExpirationDays, " +
                                                                      "@LayawayDeposit, @BackOrderExpirationDays, @BackorderDeposit, @WorkOrderDueDays, @WorkOrderDeposit, " +
                                                                      "@QuoteExpirationDays, @CostUpdateMethod, @UseLandedCost, @DefaultDistributionMethod, @PriceCalculationRule, " +
                                                                      "@TaxSystem, @TaxBasis, @TaxField, @ItemTaxID, @VATDetailID, @VATRegistrationNumber, " +
                                                                      "@Options, @Options2, @Options3, @Options4, @defaultTenderId, @VoucherExpirationDays, " +
                                                                      "@PasswordExpireCheck, @ReminderPeriod, @PasswordWillExpire, @KeepPasswordHistory, @AccountLockedCheck, @LockOutAttempts, " +
                                                                      "@LockOutPeriod, @ComplexityRequired, @PasswordLength, @NoOfUpperCase, @NoOfNumeric, @NoOfSpecialChar, @AccountingInterface)";

                        //data param
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreName", configuration.StoreName);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress1", configuration.StoreAddress1);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreAddress2", configuration.StoreAddress2);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCity", configuration.StoreCity);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreZip", configuration.StoreZip);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreState", configuration.StoreState);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreCountry", configuration.StoreCountry);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StorePhone", configuration.StorePhone);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreFax", configuration.StoreFax);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreEmail", configuration.StoreEmail);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@StoreID", configuration.StoreID);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@AccountingInterface", configuration.AccountingInterface);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayExpirationDays", configuration.LayawayExpirationDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LayawayDeposit", configuration.LayawayDeposit);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackOrderExpirationDays", configuration.BackOrderExpirationDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@BackorderDeposit", configuration.BackorderDeposit);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDueDays", configuration.WorkOrderDueDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@WorkOrderDeposit", configuration.WorkOrderDeposit);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@QuoteExpirationDays", configuration.QuoteExpirationDays);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@CostUpdateMethod", configuration.CostUpdateMethod);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@UseLandedCost", configuration.UseLandedCost);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@DefaultDistributionMethod", configuration.DefaultDistributionMethod);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PriceCalculationRule", configuration.PriceCalculationRule);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxSystem", configuration.TaxSystem);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxBasis", configuration.TaxBasis);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@TaxField", configuration.TaxField);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ItemTaxID", configuration.ItemTaxID);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATDetailID", configuration.VATDetailID);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VATRegistrationNumber", configuration.VATRegistrationNumber);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options", configuration.Options);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options2", configuration.Options2);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options3", configuration.Options3);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@Options4", configuration.Options4);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@defaultTenderId", configuration.defaultTenderId);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@VoucherExpirationDays", configuration.VoucherExpirationDays);

                        //password policy
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PasswordExpireCheck", configuration.PasswordExpireCheck);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ReminderPeriod", configuration.ReminderPeriod);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PasswordWillExpire", configuration.PasswordWillExpire);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@KeepPasswordHistory", configuration.KeepPasswordHistory);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@AccountLockedCheck", configuration.AccountLockedCheck);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LockOutAttempts", configuration.LockOutAttempts);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@LockOutPeriod", configuration.LockOutPeriod);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@ComplexityRequired", configuration.ComplexityRequired);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@PasswordLength", configuration.PasswordLength);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NoOfUpperCase", configuration.NoOfUpperCase);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NoOfNumeric", configuration.NoOfNumeric);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NoOfSpecialChar", configuration.NoOfSpecialChar);

                        // On the insert path the method returns 1 for the newly created row.
                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                rowAffect = 0;
                // The exception is rethrown, so the 0 assigned just above is never returned to the
                // caller. The caller's transaction is left for the caller to roll back.
                throw ex;
            }

            return rowAffect;
        }

        /// <summary>
        /// Inserts one QuantityDiscount row with 39 columns: Description, DiscountOddItems, four
        /// tiers of Quantity and Price with A, B and C variants, Type, and sixteen PercentOff
        /// prices. It runs on the caller's connection with no transaction, so the connection must
        /// already be open. It returns 1 on success and 0 for a null discount or any failure.
        /// </summary>
        public int InsertIntoQuantityDiscount(SqlConnection cn, clsDiscount discount)
        {
            int rowAffected = 0;

            try
            {
                if (discount != null)
                {
                    // The cmdInsertQuantityDiscount field is not created by InitializeComponent.
                    // It is created here on every call, and is null until this method first runs.
                    this.cmdInsertQuantityDiscount = new SqlCommand();

                    this.cmdInsertQuantityDiscount.Connection = cn;
                    this.cmdInsertQuantityDiscount.CommandTimeout = 0;
                    // The column and VALUES lists are in the same order, and each @name must match
                    // a parameter added below. Adding a column means editing both lists and the
                    // parameter calls.
                    this.cmdInsertQuantityDiscount.CommandText = "INSERT INTO QuantityDiscount " +
                                                                 "(Description, DiscountOddItems, Quantity1, Price1,  " +
                                                                 "Price1A, Price1B, Price1C, Quantity2, Price2, Price2A, Price2B, Price2C, Quantity3,  " +
                                                                 "Price3, Price3A, Price3B, Price3C, Quantity4, Price4, Price4A, Price4B, Price4C, Type,  " +
                                                                 "PercentOffPrice1, PercentOffPrice1A, PercentOffPrice1B, PercentOffPrice1C,  " +
                                                                 "PercentOffPrice2, PercentOffPrice2A, PercentOffPrice2B, PercentOffPrice2C,  " +
                                                                 "PercentOffPrice3, PercentOffPrice3A, PercentOffPrice3B, PercentOffPrice3C,  " +
                                                                 "PercentOffPrice4, PercentOffPrice4A, PercentOffPrice4B, PercentOffPrice4C) " +
                                                                 "VALUES ( @Description, @DiscountOddItems, @Quantity1, @Price1,  " +
                                                                 "@Price1A, @Price1B, @Price1C, @Quantity2, @Price2, @Price2A, @Price2B, @Price2C, @Quantity3,  " +
                                                                 "@Price3, @Price3A, @Price3B, @Price3C, @Quantity4, @Price4, @Price4A, @Price4B, @Price4C, @Type,  " +
                                                                 "@PercentOffPrice1, @PercentOffPrice1A, @PercentOffPrice1B, @PercentOffPrice1C,  " +
                                                                 "@PercentOffPrice2, @PercentOffPrice2A, @PercentOffPrice2B, @PercentOffPrice2C,  " +
                                                                 "@PercentOffPrice3, @PercentOffPrice3A, @PercentOffPrice3B, @PercentOffPrice3C,  " +
                                                                 "@PercentOffPrice4, @PercentOffPrice4A, @PercentOffPrice4B, @PercentOffPrice4C)";

                    //data param
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Description", discount.Description);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@DiscountOddItems", discount.DiscountOddItems);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Quantity1", discount.Quantity1);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price1", discount.Price1);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price1A", discount.Price1A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price1B", discount.Price1B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price1C", discount.Price1C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Quantity2", discount.Quantity2);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price2", discount.Price2);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price2A", discount.Price2A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price2B", discount.Price2B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price2C", discount.Price2C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Quantity3", discount.Quantity3);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price3", discount.Price3);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price3A", discount.Price3A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price3B", discount.Price3B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price3C", discount.Price3C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Quantity4", discount.Quantity4);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price4", discount.Price4);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price4A", discount.Price4A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price4B", discount.Price4B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Price4C", discount.Price4C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@Type", discount.Type);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1", discount.PercentOffPrice1);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1A", discount.PercentOffPrice1A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1B", discount.PercentOffPrice1B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1C", discount.PercentOffPrice1C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2", discount.PercentOffPrice2);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2A", discount.PercentOffPrice2A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2B", discount.PercentOffPrice2B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2C", discount.PercentOffPrice2C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3", discount.PercentOffPrice3);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3A", discount.PercentOffPrice3A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3B", discount.PercentOffPrice3B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3C", discount.PercentOffPrice3C);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4", discount.PercentOffPrice4);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4A", discount.PercentOffPrice4A);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4B", discount.PercentOffPrice4B);
                    this.cmdInsertQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4C", discount.PercentOffPrice4C);

                    // The insert runs on its own against the connection, so it takes effect
                    // immediately with no caller transaction to roll back.
                    rowAffected = this.cmdInsertQuantityDiscount.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // On any failure the caller's connection is closed before returning 0. The caller
                // must reopen it before issuing further commands on it.
                cn.Close();
                rowAffected = 0;
            }

            return rowAffected;
        }

        /// <summary>
        /// Overwrites the same 38 discount columns of the QuantityDiscount row whose ID equals the
        /// ID argument. There is no insert fallback, so it returns 1 when the row exists and 0 when
        /// it does not. It also returns 0 for a null discount or any failure.
        /// </summary>
        public int UpdateQuantityDiscount(SqlConnection cn, clsDiscount discount, int ID)
        {
            int rowAffected = 0;

            try
            {
                if (discount != null)
                {
                    // cmdQuantityDiscount is created fresh here. It is not set up by
                    // InitializeComponent.
                    this.cmdQuantityDiscount = new SqlCommand();

                    this.cmdQuantityDiscount.Connection = cn;
                    this.cmdQuantityDiscount.CommandTimeout = 0;

                    // The WHERE ID = @ID limits the update to one discount, unlike the
                    // Configuration updates, which touch every row.
                    this.cmdQuantityDiscount.CommandText = "UPDATE QuantityDiscount SET Description = @Description, DiscountOddItems = @DiscountOddItems," +
                                                           "Quantity1 = @Quantity1, Price1 = @Price1, Price1A = @Price1A, Price1B = @Price1B, Price1C = @Price1C, " +
                                                           "Quantity2 = @Quantity2, Price2 = @Price2, Price2A = @Price2A, Price2B = @Price2B, Price2C = @Price2C, Quantity3 = @Quantity3, " +
                                                           "Price3 = @Price3, Price3A = @Price3A, Price3B = @Price3B, Price3C = @Price3C, Quantity4 = @Quantity4, " +
                                                           "Price4 = @Price4, Price4A = @Price4A, Price4B = @Price4B, Price4C = @Price4C, Type = @Type, " +
                                                           "PercentOffPrice1 = @PercentOffPrice1, PercentOffPrice1A = @PercentOffPrice1A, PercentOffPrice1B = @PercentOffPrice1B, " +
                                                           "PercentOffPrice1C = @PercentOffPrice1C, PercentOffPrice2 = @PercentOffPrice2, PercentOffPrice2A = @PercentOffPrice2A, " +
                                                           "PercentOffPrice2B = @PercentOffPrice2B, PercentOffPrice2C = @PercentOffPrice2C, PercentOffPrice3 = @PercentOffPrice3, " +
                                                           "PercentOffPrice3A = @PercentOffPrice3A, PercentOffPrice3B = @PercentOffPrice3B, PercentOffPrice3C = @PercentOffPrice3C, " +
                                                           "PercentOffPrice4 = @PercentOffPrice4, PercentOffPrice4A = @PercentOffPrice4A, PercentOffPrice4B = @PercentOffPrice4B, " +
                                                           "PercentOffPrice4C = @PercentOffPrice4C WHERE ID = @ID";

                    //data param
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@ID", ID);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Description", discount.Description);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@DiscountOddItems", discount.DiscountOddItems);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Quantity1", discount.Quantity1);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price1", discount.Price1);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price1A", discount.Price1A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price1B", discount.Price1B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price1C", discount.Price1C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Quantity2", discount.Quantity2);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price2", discount.Price2);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price2A", discount.Price2A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price2B", discount.Price2B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price2C", discount.Price2C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Quantity3", discount.Quantity3);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price3", discount.Price3);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price3A", discount.Price3A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price3B", discount.Price3B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price3C", discount.Price3C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Quantity4", discount.Quantity4);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price4", discount.Price4);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price4A", discount.Price4A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price4B", discount.Price4B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Price4C", discount.Price4C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@Type", discount.Type);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1", discount.PercentOffPrice1);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1A", discount.PercentOffPrice1A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1B", discount.PercentOffPrice1B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice1C", discount.PercentOffPrice1C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2", discount.PercentOffPrice2);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2A", discount.PercentOffPrice2A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2B", discount.PercentOffPrice2B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice2C", discount.PercentOffPrice2C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3", discount.PercentOffPrice3);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3A", discount.PercentOffPrice3A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3B", discount.PercentOffPrice3B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice3C", discount.PercentOffPrice3C);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4", discount.PercentOffPrice4);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4A", discount.PercentOffPrice4A);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4B", discount.PercentOffPrice4B);
                    this.cmdQuantityDiscount.Parameters.AddWithValue("@PercentOffPrice4C", discount.PercentOffPrice4C);

                    // The update runs outside any transaction on the caller's connection, which
                    // must already be open.
                    rowAffected = this.cmdQuantityDiscount.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // A failure closes the caller's connection, just as in InsertQuantityDiscount.
                cn.Close();
                rowAffected = 0;
            }

            return rowAffected;
        }

        /// <summary>
        /// Returns the 38 discount columns of the QuantityDiscount row with the given ID. ID itself
        /// is not selected. The result has one row when the ID exists, zero rows when it does not,
        /// and is null on any error.
        /// </summary>
        public DataTable SelectQuantityDiscount(SqlConnection cn, int ID)
        {
            DataTable dt = new DataTable();

            SqlDataAdapter da = new SqlDataAdapter();

            try
            {
                // cmdSelectQuantityDiscount is created on each call and stays in the field
                // afterwards.
                this.cmdSelectQuantityDiscount = new SqlCommand();
                this.cmdSelectQuantityDiscount.Connection = cn;
                this.cmdSelectQuantityDiscount.CommandTimeout = 0;

                this.cmdSelectQuantityDiscount.CommandText = "SELECT Description, DiscountOddItems, Quantity1, Price1, Price1A, " +
                                                             "Price1B, Price1C, Quantity2, Price2, Price2A, Price2B, Price2C, " +
                                                             "Quantity3, Price3, Price3A, Price3B, Price3C, Quantity4, Price4, " +
                                                             "Price4A, Price4B, Price4C, Type, PercentOffPrice1, PercentOffPrice1A, " +
                                                             "PercentOffPrice1B, PercentOffPrice1C, PercentOffPrice2, PercentOffPrice2A, " +
                                                             "PercentOffPrice2B, PercentOffPrice2C, PercentOffPrice3, PercentOffPrice3A, " +
                                                             "PercentOffPrice3B, PercentOffPrice3C, PercentOffPrice4, PercentOffPrice4A, " +
                                                             "PercentOffPrice4B, PercentOffPrice4C " +
                                                             "FROM QuantityDiscount WHERE ID = @ID";

                this.cmdSelectQuantityDiscount.Parameters.AddWithValue("@ID", ID);

                da.SelectCommand = this.cmdSelectQuantityDiscount;

                // Fill opens a closed connection and closes it again, and leaves an already open
                // connection open.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Returning null means the caller must check for null before reading rows, and
                // only then for an empty table.
                dt = null;
            }

            return dt;
        }

        /// <summary>
        /// Stores xmlData in the XMLDATA column of CONFIGURATIONEXT within the caller's
        /// transaction. It uses the same update-then-insert flow: all rows are updated, or one row
        /// is inserted if the table is empty. Exceptions go to the caller.
        /// </summary>
        public void SaveConfigurationExt(SqlTransaction tran, string xmlData)
        {
            SqlCommand command = new SqlCommand("UPDATE CONFIGURATIONEXT SET XMLDATA=@xmldata", tran.Connection);

            //data param
            command.Parameters.AddWithValue("@xmldata", xmlData);
            command.Transaction = tran;

            // The count equals the number of CONFIGURATIONEXT rows. It is 0 only when that table
            // is empty.
            int rowAffect = command.ExecuteNonQuery();

            bool flagInsert = rowAffect == 0;
            // Any non-zero count means the XML was written, so no insert is needed.
            if (!flagInsert)
                return;

            // The @xmldata parameter stays in the collection, because the INSERT uses the same
            // name and value.
            command.CommandText = "INSERT INTO CONFIGURATIONEXT (XMLDATA)VALUES(@xmldata)";
            rowAffect = command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads ServerURL, CentralMode and DoNotAllowNegativeTendering from the first
        /// CONFIGURATIONEXT row the reader returns, using the caller's open connection. Each flag
        /// becomes 0 unless its text parses to exactly 0 or 1. The result is null when the table
        /// has no rows.
        /// </summary>
        public Tuple<string, int, int> GetConfigurationExtData(SqlConnection con)
        {
            string query = @"SELECT XmlData.query('Configuration/ServerURL/text()') as ServerURL
            , XmlData.query('Configuration/CentralMode/text()') as CentralMode 
            , XmlData.query('Configuration/DoNotAllowNegativeTendering/text()') as DoNotAllowNegativeTendering 
            FROM CONFIGURATIONEXT";
            var cmd = new SqlCommand(query, con);
            // XmlData.query returns xml, which the reader hands over as serialized text. A
            // ServerURL containing "a&b" therefore comes back as "a&amp;b", and a missing element
            // or NULL XmlData ends up as "".
            var reader = cmd.ExecuteReader();
            // Only the first row is read. The query has no TOP or ORDER BY, so with several rows
            // the server's order decides which one is used.
            bool read = reader.Read();

            Tuple<string, int, int> reVal;
            if (read)
            {
                int centralMode = 0;
                // The name differs in case from the CentralMode alias. SqlDataReader's indexer
                // falls back to a case-insensitive match, so the column is still found.
                if (!string.IsNullOrWhiteSpace(Convert.ToString(reader["centralMode"])))
                {
                    int centralModeOut = -1;
                    // For example, text "1" gives 1, "2" parses but is rejected below, and "yes"
                    // does not parse. Both of those leave centralMode at 0.
                    bool isParsable = Int32.TryParse(Convert.ToString(reader["centralMode"]), out centralModeOut);
                    if (isParsable)
                    {
                        // Only 0 and 1 are accepted. Any other number is ignored, and the default
                        // of 0 stays.
                        bool isValidCentralMode = centralModeOut == 0 || centralModeOut == 1;
                        if (isValidCentralMode)
                        {
                            centralMode = centralModeOut;
                        }
                    }
                }
                int doNotAllowNegativeTendering = 0;
                // This uses the same rule as CentralMode. Empty or whitespace text, unparsable
                // text, or a number other than 0 or 1 all yield 0.
                if (!string.IsNullOrWhiteSpace(Convert.ToString(reader["DoNotAllowNegativeTendering"])))
                {
                    int doNotAllowNegativeTenderingOut = -1;
                    bool isParsable = Int32.TryParse(Convert.ToString(reader["DoNotAllowNegativeTendering"]), out doNotAllowNegativeTenderingOut);
                    if (isParsable)
                    {
                        bool isValidDoNotAllowNegativeTendering = doNotAllowNegativeTenderingOut == 0 || doNotAllowNegativeTenderingOut == 1;
                        if (isValidDoNotAllowNegativeTendering)
                        {
                            doNotAllowNegativeTendering = doNotAllowNegativeTenderingOut;
                        }
                    }
                }
                // The first tuple item is ServerURL, the second CentralMode, and the third
                // DoNotAllowNegativeTendering. Callers read them as Item1, Item2 and Item3 in that
                // order.
                reVal = new Tuple<string, int, int>(Convert.ToString(reader["ServerURL"]), centralMode, doNotAllowNegativeTendering);
            }
            else
            {
                reVal = null;
            }
            // The reader is closed here on the normal path, which frees the caller's connection
            // for further commands.
            reader.Close();

            return reVal;
        }

        /// <summary>
        /// Insert / Update Item Auto Generated Number 
        /// </summary>
        public int InsertItemSettings(SqlTransaction tran, clsConfiguration configuration)
        {
            // Upserts useAutonumberConfig, NumberFormat and NextNumber in Configuration within the
            // caller's transaction. It returns the affected count, or 0 on null input or any
            // exception.
            bool modeAdd;
            int rowAffect = 0;
            try
            {
                if (configuration != null)
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;

                    // All three values are written to every Configuration row, since there is no
                    // WHERE clause.
                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET useAutonumberConfig = @useAutonumberConfig, NumberFormat = @NumberFormat, NextNumber = @NextNumber";

                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@useAutonumberConfig", configuration.useAutonumberConfig);
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NumberFormat", configuration.NumberFormat);
                    // NextNumber stores two values in one string, joined by a semicolon. For
                    // example, NextNumber 1001 and IncrementNextNumberBy 5 are stored as "1001;5".
                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NextNumber", configuration.NextNumber + ";" + configuration.IncrementNextNumberBy);

                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();

                    modeAdd = rowAffect == 0;
                    if (modeAdd)
                    {
                        this.cmdInsertIntoConfiguration.CommandText = "INSERT INTO Configuration (useAutonumberConfig, NumberFormat, NextNumber) " +
                            " VALUES (@useAutonumberConfig, @NumberFormat, @NextNumber)";

                        this.cmdInsertIntoConfiguration.Parameters.Clear();
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@useAutonumberConfig", configuration.useAutonumberConfig);
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NumberFormat", configuration.NumberFormat);
                        // The INSERT builds the same combined "next;increment" string as the
                        // UPDATE, so both paths store the same layout.
                        this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NextNumber", configuration.NextNumber + ";" + configuration.IncrementNextNumberBy);

                        rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported as 0.
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Update Item Setting Next number 
        /// </summary>
        public int UpdateNextNumberItemSettings(SqlTransaction tran, string nextNumberUpdate)
        {
            // Writes nextNumberUpdate, after trimming, into NextNumber of every Configuration row
            // within the caller's transaction. The string is stored as given and replaces the
            // combined "number;increment" text from InsertItemSettings. An empty or all-whitespace
            // string writes nothing and returns 0.
            int rowAffect = 0;
            try
            {
                // A null argument throws NullReferenceException here. The catch below turns that
                // into a return value of 0.
                nextNumberUpdate = nextNumberUpdate.Trim();
                // For example, "  1002;5 " is trimmed to "1002;5" and written, while "   " becomes
                // empty and is skipped.
                if (!nextNumberUpdate.Equals(string.Empty))
                {
                    //Update
                    this.cmdInsertIntoConfiguration = new SqlCommand();
                    this.cmdInsertIntoConfiguration.Connection = tran.Connection;
                    this.cmdInsertIntoConfiguration.Transaction = tran;
                    this.cmdInsertIntoConfiguration.CommandTimeout = 0;


                    this.cmdInsertIntoConfiguration.CommandText = "UPDATE Configuration SET NextNumber = @NextNumber";

                    this.cmdInsertIntoConfiguration.Parameters.AddWithValue("@NextNumber", nextNumberUpdate);

                    // There is no insert fallback. On an empty Configuration table this changes
                    // nothing and returns 0.
                    rowAffect = this.cmdInsertIntoConfiguration.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                rowAffect = 0;
            }

            return rowAffect;
        }

        /// <summary>
        /// Get useAutonumberConfig 
        /// </summary>
        public bool GetStatusUseAutoNumberConfig(SqlConnection con)
        {
            // Reads useAutonumberConfig from the first Configuration row on the caller's open
            // connection.
            bool status;
            bool returnStaus;
            try
            {
                SqlCommand cmd = new SqlCommand("Select useAutonumberConfig from Configuration", con);

                // ExecuteScalar returns the first column of the first row. The cast throws
                // InvalidCastException when the table is empty, because the result is null, or
                // when the column is NULL, because the result is DBNull.
                status = (bool)cmd.ExecuteScalar();

                returnStaus = status;
            }
            catch (Exception ex)
            {
                // Every exception, including the cast failures above, is passed on to the caller.
                throw ex;
            }

            return returnStaus;
        }

        /// <summary>
        /// method to return ConfigurationModelExt model.
        /// </summary>
        public MELDADEX.Entities.ExtendedProperties.ConfigurationModelExt GetConfigurationModelExtData()
        {
            // Builds a ConfigurationModelExt from the first CONFIGURATIONEXT row. It uses its own
            // connection from the application settings, not a caller's connection or transaction.
            // Any property whose stored value is missing, empty or invalid keeps the value the
            // model had after construction.
            MELDADEX.Entities.ExtendedProperties.ConfigurationModelExt configurationExt = new MELDADEX.Entities.ExtendedProperties.ConfigurationModelExt();

            // The using block closes and disposes the connection even when the query or parsing
            // throws.
            using (SqlConnection con = new SqlConnection(MELDADEX.APP.Core.Shared.AppSettings.Database.ConnectionString))
            {
                con.Open();
                // TOP (1) limits the read to one row. CodeRandomWeightEAN13 is read only when that
                // element exists and is an empty string otherwise. The element names here must
                // match the ones GetXmlFromModel writes.
                string query = @"
SELECT TOP (1)
    XmlData.query('Configuration/ServerURL/text()') as ServerURL,
    XmlData.query('Configuration/CentralMode/text()') AS CentralMode,
    XmlData.query('Configuration/HubURL/text()') as HubURL,
    XmlData.query('Configuration/IsForceUpdate/text()') AS IsForceUpdate,
    XmlData.query('Configuration/DoNotAllowNegativeTendering/text()') as DoNotAllowNegativeTendering,
    (Case
        When xmldata.exist('/Configuration/CodeRandomWeightEAN13') = 1 Then XmlData.query('Configuration/CodeRandomWeightEAN13/text()')
        Else ''
    End) as CodeRandomWeightEAN13
FROM CONFIGURATIONEXT
";
                var cmd = new SqlCommand(query, con);
                var reader = cmd.ExecuteReader();
                bool read = reader.Read();

                if (read)
                {
                    //iF the data i== NULL then this OFFLINE MODE
                    bool isValidCentralMode = !string.IsNullOrWhiteSpace(Convert.ToString(reader["CentralMode"]));
                    if (isValidCentralMode)
                    {
                        int CentralModeTemp = -1;
                        // CentralMode is set only when the text parses to 0 or 1. For example, "1"
                        // sets 1, while "3" or "abc" leaves the model's current value.
                        var isParsable = Int32.TryParse(Convert.ToString(reader["CentralMode"]), out CentralModeTemp);
                        if (isParsable)
                        {
                            var isVlidCentralMode = CentralModeTemp == 0 || CentralModeTemp == 1;
                            if (isVlidCentralMode)
                            {
                                configurationExt.CentralMode = CentralModeTemp;
                            }
                        }
                    }
                    // ServerURL and the other text fields are copied as the serialized XML text,
                    // with no range check.
                    configurationExt.ServerURL = Convert.ToString(reader["ServerURL"]);

                    // This value comes from the XmlData column. It is not taken from the
                    // RandomWeightXmlData column that SaveConfigurationExtRandomWeightXmlData
                    // writes.
                    configurationExt.CodeRandomWeightEAN13 = Convert.ToString(reader["CodeRandomWeightEAN13"]);

                    if (!string.IsNullOrWhiteSpace(Convert.ToString(reader["DoNotAllowNegativeTendering"])))
                    {
                        int doNotAllowNegativeTenderingout = -1;
                        // DoNotAllowNegativeTendering follows the same 0-or-1 rule as CentralMode.
                        // Any other value leaves the model unchanged.
                        bool isParsable = Int32.TryParse(Convert.ToString(reader["DoNotAllowNegativeTendering"]), out doNotAllowNegativeTenderingout);
                        if (isParsable)
                        {
                            bool isVlidDoNotAllowNegativeTendering = doNotAllowNegativeTenderingout == 0 || doNotAllowNegativeTenderingout == 1;
                            if (isVlidDoNotAllowNegativeTendering)
                            {
                                configurationExt.DoNotAllowNegativeTendering = doNotAllowNegativeTenderingout;
                            }
                        }
                    }

                    configurationExt.HubURL = Convert.ToString(reader["HubURL"]);

                    int isForceUpdate = 0;       //By default spoke will not update from hub
                    //To avoid error on update with the changes of query if config exist first time
                    if (!string.IsNullOrWhiteSpace(Convert.ToString(reader["IsForceUpdate"])))
                    {
                        // TryParse overwrites this -1 with the parsed value, or with 0 when
                        // parsing fails. The model is updated only after a successful parse.
                        isForceUpdate = -1;
                        var isParsable = Int32.TryParse(Convert.ToString(reader["IsForceUpdate"]), out isForceUpdate);
                        if (isParsable)
                        {
                            // For example, "1" sets IsForceUpdate to 1, while "2" parses but is
                            // rejected, so the model keeps its existing value.
                            var isValidIsForceUpdate = isForceUpdate == 0 || isForceUpdate == 1;
                            if (isValidIsForceUpdate)
                            {
                                configurationExt.IsForceUpdate = isForceUpdate;
                            }
                        }
                    }
                }
                // The reader is closed before the using block disposes the connection.
                reader.Close();
            }

            return configurationExt;
        }

        /// <summary>
        /// Serializes six model properties into an indented XML document with a Configuration root
        /// element. CentralMode 1 becomes &lt;CentralMode&gt;1&lt;/CentralMode&gt;. A null string
        /// property becomes an empty element, because XElement ignores null content.
        /// </summary>
        private string GetXmlFromModel(MELDADEX.Entities.ExtendedProperties.ConfigurationModelExt modelExt)
        {
            string xml = string.Empty;
            try
            {
                // The element names must stay identical to the XPath names used by
                // GetConfigurationExtData and GetConfigurationModelExtData. A renamed element
                // would read back as empty there.
                xml = new System.Xml.Linq.XElement("Configuration",
                    new System.Xml.Linq.XElement("CentralMode", modelExt.CentralMode),
                    new System.Xml.Linq.XElement("ServerURL", modelExt.ServerURL),
                    new System.Xml.Linq.XElement("DoNotAllowNegativeTendering", modelExt.DoNotAllowNegativeTendering),
                    new System.Xml.Linq.XElement("IsForceUpdate", modelExt.IsForceUpdate),
                    new System.Xml.Linq.XElement("HubURL", modelExt.HubURL),
                    //#ParityItem #efa0f22f-cd96-474f-a505-7ae83d6e9e7a
                    new System.Xml.Linq.XElement("CodeRandomWeightEAN13", modelExt.CodeRandomWeightEAN13)
                    ).ToString();
            }
            catch (Exception ex)
            {
                // Any exception from serialization is passed on to the caller.
                throw ex;
            }
            return xml;
        }

        /// <summary>
        /// Serializes the model and stores the result in XMLDATA within the caller's transaction.
        /// It follows the same update-then-insert flow as SaveConfigurationExt.
        /// </summary>
        public void SaveConfigurationExtXmlData(SqlTransaction tran, MELDADEX.Entities.ExtendedProperties.ConfigurationModelExt configurationModelExt)
        {
            try
            {
                // The whole XMLDATA document is replaced by these six elements. Any other element
                // already stored in XMLDATA is gone after this save.
                string xmlData = GetXmlFromModel(configurationModelExt);

                SqlCommand command = new SqlCommand("UPDATE CONFIGURATIONEXT SET XMLDATA=@xmldata", tran.Connection);
                //data param
                command.Parameters.AddWithValue("@xmldata", xmlData);
                command.Transaction = tran;

                // Every CONFIGURATIONEXT row receives the same XML, since there is no WHERE
                // clause.
                int rowAffect = command.ExecuteNonQuery();
                bool flagInsert = rowAffect == 0;
                if (flagInsert)
                {
                    // Runs only when CONFIGURATIONEXT is empty, and adds a row holding only
                    // XMLDATA.
                    command.CommandText = "INSERT INTO CONFIGURATIONEXT (XMLDATA)VALUES(@xmldata)";

                    rowAffect = command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Exceptions propagate, so the caller can roll back tran.
                throw ex;
            }
        }

        /// <summary>
        /// #ParityItem #efa0f22f-cd96-474f-a505-7ae83d6e9e7a
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="configurationModelExt"></param>
        public void SaveConfigurationExtRandomWeightXmlData(SqlTransaction tran, MELDADEX.Entities.ExtendedProperties.ConfigurationModelExt configurationModelExt)
        {
            // Stores CodeRandomWeightEAN13 in the RandomWeightXmlData column of CONFIGURATIONEXT
            // within the caller's transaction. It wraps the value in a single PropData entry and
            // lets the model's GetXmlData produce the XML. Exceptions go to the caller.
            try
            {
                #region variables
                // The PropData describes one string property named CodeRandomWeightEAN13, carrying
                // the model's current value.
                MELDADEX.Entities.ExtendedProperties.PropData pd = new MELDADEX.Entities.ExtendedProperties.PropData();
                pd.PropertyName = "CodeRandomWeightEAN13";
                pd.DisplayName = "CodeRandomWeightEAN13";
                pd.PropertyType = typeof(string);
                pd.Value = configurationModelExt.CodeRandomWeightEAN13;
                //
                var listPropData = new List<MELDADEX.Entities.ExtendedProperties.PropData>();
                listPropData.Add(pd);

                // The XML layout comes entirely from GetXmlData. This method only passes it the
                // one-item list.
                string xmlData = configurationModelExt.GetXmlData(listPropData);
                #endregion

                #region update to db
                // Only RandomWeightXmlData is written, in every CONFIGURATIONEXT row. XMLDATA,
                // which the readers query for CodeRandomWeightEAN13, is not changed here.
                SqlCommand command = new SqlCommand("UPDATE CONFIGURATIONEXT SET RandomWeightXmlData=@randomWeightXmlData", tran.Connection);
                //data param
                command.Parameters.AddWithValue("@randomWeightXmlData", xmlData);
                command.Transaction = tran;

                int rowAffect = command.ExecuteNonQuery();
                bool flagInsert = rowAffect == 0;
                if (flagInsert)
                {
                    // On an empty table this inserts a row with only RandomWeightXmlData set, so
                    // XMLDATA in that row takes the table's default.
                    command.CommandText = "INSERT INTO CONFIGURATIONEXT(RandomWeightXmlData) VALUES(@randomWeightXmlData)";
                    rowAffect = command.ExecuteNonQuery();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are passed on to the caller, who owns the transaction.
                throw ex;
            }
        }

        #endregion
    }
}
