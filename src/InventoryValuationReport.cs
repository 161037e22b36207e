using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// This class fills a data table with data using Stored Procedure wiith optional filters.
	/// </summary> 
	public class InventoryValuationReport
	{
		/// <summary>
		/// This DataTable holds the Generated report and this can be used any where from Calling code.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static DataTable customerStatement;

		/// <summary>
		/// Static, so one table is shared by all callers and threads.
		/// </summary>
		public static DataTable InventoryValuation
		{
			get { return customerStatement; }
			private set { customerStatement = value; }
		}

		private static void FillInventoryValuation(rrFilterConditions filters, DataSet dataSet)
		{

			DateTime f1, f2;
			using (SqlConnection connection = new SqlConnection(AppSettings.Database.ConnectionString))
			{
				connection.Open();
				string strSQl = "";
				// One row for each counted line of the store's physical inventories whose count day
				// falls in @f1..@f2: the item, the quantity counted, its cost then and the value.
				strSQl = @"
				SELECT I.ItemLookupCode, I.Description, E.CountTime AS TimeValue, E.QuantityCounted AS Quantity, E.Cost,
					CAST(E.QuantityCounted * E.Cost AS money) AS [Value]
				FROM PhysicalInventoryEntry E
				INNER JOIN Item I ON I.ID = E.ItemID
				WHERE CONVERT(date, E.CountTime) BETWEEN CONVERT(date, @f1) AND CONVERT(date, @f2)
				ORDER BY I.ItemLookupCode, E.CountTime
				";

				SqlCommand ReportCommand = new SqlCommand();
				ReportCommand.Connection = connection;
				ReportCommand.CommandText = strSQl;
				ReportCommand.CommandTimeout = 100;
				// Only the date range is sent. The full filter list is read, not just
				// hidden-column filters.
				PrepareParams(filters, out f1, out f2, false);
				ReportCommand.Parameters.Add(new SqlParameter("@f1", f1));
				ReportCommand.Parameters.Add(new SqlParameter("@f2", f2));
				SqlDataAdapter adp = new SqlDataAdapter(ReportCommand);
				// The first result set lands in a table named "Table1" in dataSet.
				adp.TableMappings.Add("Table", "Table1");
				adp.Fill(dataSet);
				InventoryValuation = dataSet.Tables["Table1"];
			}

		}

		/// <summary>
		/// This function takes all the conditions from filters and prepare 
		/// start date and end date to run the procedure
		/// </summary>
		/// <param name="filters"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		public static void PrepareParams(rrFilterConditions filters, out DateTime startDate, out DateTime endDate, bool hiddenColumnsFiltersOnly = false)
		{
			startDate = System.DateTime.Now;
			endDate = System.DateTime.Now;
			DateTime firstDate = System.DateTime.Now;
			DateTime secondDate = System.DateTime.Now;
			// Only the first condition is used and any others are ignored. A null Value or Value2
			// leaves that date at now. Values are parsed with the current culture.
			System.Collections.ArrayList list = filters.GetConditions(hiddenColumnsFiltersOnly);
			if (list.Count == 0)
			{
				// Lower and upper bounds use SqlDateTime limits because SQL datetime cannot hold
				// the full DateTime range.
				startDate = (DateTime)SqlDateTime.MinValue;
				endDate = System.DateTime.Now;
				return;
			}
			if (list.Count >= 1)
			{
				rrFilterConditionSql firstFilter = (rrFilterConditionSql)list[0];
				if (firstFilter.Value != null)
					firstDate = System.DateTime.Parse(firstFilter.Value.ToString());
				if (firstFilter.Value2 != null)
					secondDate = System.DateTime.Parse(firstFilter.Value2.ToString());
				switch (firstFilter.Operator)
				{
					case rrFilterComparisionOperator.NotEquals:
						startDate = (DateTime)SqlDateTime.MinValue;
						endDate = System.DateTime.Now;
						return;
					case rrFilterComparisionOperator.LessThan:
						startDate = (DateTime)SqlDateTime.MinValue;
						// Less-than ends the day before, so a filter on the 10th ends on the 9th.
						endDate = firstDate.AddDays(-1);
						return;
					case rrFilterComparisionOperator.LessThanOrEqualTo:
						startDate = (DateTime)SqlDateTime.MinValue;
						endDate = firstDate;
						return;
					case rrFilterComparisionOperator.GreaterThan:
						// Greater-than starts the day after, so a filter on the 10th starts on the
						// 11th.
						startDate = firstDate.AddDays(1);
						endDate = (DateTime)SqlDateTime.MaxValue;
						return;
					case rrFilterComparisionOperator.GreaterThanOrEqualTo:
						startDate = firstDate;
						endDate = (DateTime)SqlDateTime.MaxValue;
						return;
					case rrFilterComparisionOperator.Equals:
						startDate = firstDate;
						endDate = firstDate;
						return;
					case rrFilterComparisionOperator.Between:
						startDate = firstDate;
						endDate = secondDate;
						return;
					case rrFilterComparisionOperator.Blank:
						startDate = (DateTime)SqlDateTime.MinValue;
						endDate = System.DateTime.Now;
						return;
				}
			}
			// Operators with no case fall through here, and startDate stays now.
			endDate = System.DateTime.Now;
			return;
		}

		/// <summary>
		/// Fills the data set with the inventory valuation report for the given filters.
		/// </summary>
		/// <param name="filters"></param>
		/// <param name="dataSet"></param>
		public static void LoadInventoryValuationReport(rrFilterConditions filters, DataSet dataSet, bool hiddenColumnsFiltersOnly = false)
		{
			FillInventoryValuation(filters, dataSet);
		}

	}

}
