/*
 * Holds table metadata and turns sort and filter requests into SQL-ready pieces. rrTable keeps its
 * columns in a SortedList keyed by column Name and its joins keyed by target table. rrTableView
 * wraps one rrTable and an rrQuery. Its ApplySortOrder passes each rrQueryOrderEntry through
 * rrTable.ResolveQueryOrder and writes the resulting rrQueryOrderEntrySql array into
 * Query.SortOrder, so both Table and Query must be set first. rrFilterCommon maps operator enums
 * and column values to SQL text. rrFilterConditionSql copies a filter condition, folding a NOT
 * into the comparison operator where it has an inverse.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// One column of a table. Name is the lookup key inside rrTable, and Field is the column name
	/// that ResolveQueryOrder puts into ORDER BY. Constructors that take no field argument set
	/// Field to name.
	/// </summary>
	public class rrTableColumn
	{
		public string Name, Caption;
		public rrTableColumnType Type;
		public int SubType;
		public System.Type SourceColumnType;
		public string Param;
		public string Table, Field;
		public string Format;

		private List<string> m_SenderFields = new List<string>();
		public bool ColNotDisplayble = false;
		
		public rrTableColumn()
		{
		}
		/// <summary>
		/// Field defaults to name, so the column is sortable and searchable without a separate
		/// field. Table stays null.
		/// </summary>
		public rrTableColumn(string name, string caption, rrTableColumnType type)
		{
			Name = name;
			Caption = caption;
			Type = type;
			Field = name;
		}
		/// <summary>
		/// Chains to the five-argument constructor with field equal to name.
		/// </summary>
		public rrTableColumn(string name, string caption, rrTableColumnType type, string table)
			: this(name, caption, type, table, name)
		{
		}
		public rrTableColumn(string name, string caption, rrTableColumnType type, string table, string field)
		{
			Name = name;
			Caption = caption;
			Type = type;
			Table = table;
			Field = field;
		}
		public rrTableColumn(string name, string caption, rrTableColumnType type, int subType, string param, string format = null)
		{
			Name = name;
			Caption = caption;
			Type = type;
			Field = name;
			SubType = subType;
			Param = param;
			Format = format;
		}
		public rrTableColumn(string name, string caption, rrTableColumnType type, string table, string field, int subType, string param, string format = null)
		{
			Name = name;
			Caption = caption;
			Type = type;
			Table = table;
			Field = field;
			SubType = subType;
			Param = param;
			Format = format;
		}

		/// <summary>
		/// A column is searchable only when Field, Name and Caption are all non-null and it is not
		/// excluded. A column built with the parameterless constructor is not searchable until
		/// those fields are set.
		/// </summary>
		public bool Searchable
		{
			get
			{
				return Field != null && Name != null && Caption != null && !IsExcludeSearch;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool m_IsExcludeSearch = false;
		public bool IsExcludeSearch
		{
			get
			{
				return m_IsExcludeSearch;
			}
			set
			{
				m_IsExcludeSearch = value;
			}
		}

		/// <summary>
		/// Splits on every call and returns a new array. "a;b;;c" gives four elements, one of them
		/// empty. A null Param gives null, not an empty array.
		/// </summary>
		public string[] ParamArray
		{
			get
			{
				return Param != null ? Param.Split(';') : null;
			}
		}
	}

	/// <summary>
	/// A possible join from the owning table to Table, matched through PrimaryKey and ForeignKey.
	/// The shorter constructors leave InnerJoin false and Filter null.
	/// </summary>
	public class rrTableRelation
	{
		public string Table;
		public string PrimaryKey, ForeignKey;
		public bool InnerJoin;
		public string Filter;

		public rrTableRelation()
		{
		}
		public rrTableRelation(string table, string primaryKey, string foreignKey)
		{
			Table = table;
			PrimaryKey = primaryKey;
			ForeignKey = foreignKey;
		}
		public rrTableRelation(string table, string primaryKey, string foreignKey, bool innerJoin)
		{
			Table = table;
			PrimaryKey = primaryKey;
			ForeignKey = foreignKey;
			InnerJoin = innerJoin;
		}
		public rrTableRelation(string table, string primaryKey, string foreignKey, bool innerJoin, string filter)
		{
			Table = table;
			PrimaryKey = primaryKey;
			ForeignKey = foreignKey;
			InnerJoin = innerJoin;
			Filter = filter;
		}
	}

	/// <summary>
	/// Metadata for one table: columns sorted by name, relations keyed by target table, and either
	/// a single Key or composite PrimaryKeys. Whichever of the two the chosen constructor does not
	/// set stays null.
	/// </summary>
	public class rrTable
	{
		private SortedList m_Columns;
		private System.Collections.Hashtable m_Relations;

		public string Name, Caption;
		public string Key;
		public string[] PrimaryKeys;
		/// <summary>
		/// Readonly, so only the four-argument constructor can set it. Every other constructor
		/// leaves it false.
		/// </summary>
		public readonly bool UsePrimaryTableName;

		public rrTable(string name, string caption, string key, bool usePrimaryTableName) : this(name, caption, key)
		{
			UsePrimaryTableName = usePrimaryTableName;
		} // rrTable
		public rrTable(string name, string caption, string key)
		{
			Name = name;
			Caption = caption;
			Key = key;

			m_Columns = new SortedList();
			m_Relations = new System.Collections.Hashtable(); // hash tabulka relaci (= moznych joinu k dalsim tabulkam)			
		} // rrTable
		public rrTable(string name, string caption, string[] keys)
		{
			Name = name;
			Caption = caption;
			PrimaryKeys = keys;

			m_Columns = new SortedList();
			m_Relations = new System.Collections.Hashtable(); // hash tabulka relaci (= moznych joinu k dalsim tabulkam)			
		} // rrTable

		/// <summary>
		/// Returns the live SortedList. Adding to it directly skips AddColumn's null and duplicate
		/// checks.
		/// </summary>
		public SortedList Columns
		{
			get
			{
				return m_Columns;
			} // Columns
		} // Columns

		/// <summary>
		/// Null columns are ignored, and the first column added under a name wins. A later column
		/// with the same Name is dropped, not swapped in. A null Name makes the SortedList lookup
		/// throw ArgumentNullException.
		/// </summary>
		public void AddColumn(rrTableColumn col)
		{
			if (col != null)
			{
				if (!m_Columns.ContainsKey(col.Name))
				{
					m_Columns.Add(col.Name, col);
				}
			}
		}

		/// <summary>
		/// An unknown name returns null rather than throwing, which ResolveQueryOrder relies on.
		/// </summary>
		public rrTableColumn this[string index]
		{
			get
			{
				return m_Columns[index] as rrTableColumn;
			}
		}

		public System.Collections.Hashtable Relations
		{
			get
			{
				return m_Relations;
			} // Relations
		} // Relations

		/// <summary>
		/// Same first-wins rule as AddColumn, keyed by rel.Table, so only one relation per target
		/// table is kept.
		/// </summary>
		public void AddRelation(rrTableRelation rel)
		{
			if (rel != null)
			{
				if (!m_Relations.ContainsKey(rel.Table))
				{
					m_Relations.Add(rel.Table, rel);
				}
			}
		} // AddRelation

		/// <summary>
		/// Resolves in three steps. An entry naming the table's Key passes through unchanged with
		/// Alias false. A known column with a non-empty Field is mapped to that Field, keeping
		/// direction and collation. Anything else keeps its name with Alias true. For example, with
		/// Key "ID" and column "Name" whose Field is "cust_name", entry "Name" gives Column
		/// "cust_name" with Alias false. When the table was built with PrimaryKeys, Key is null and
		/// the first step never matches.
		/// </summary>
		public rrQueryOrderEntrySql ResolveQueryOrder(rrQueryOrderEntry entry)
		{
			if (entry == null) throw new ArgumentNullException("entry");

			if (entry.Column == Key)
			{
				return new rrQueryOrderEntrySql(entry, false);
			}

			rrTableColumn col = this[entry.Column];
			if (col != null && !String.IsNullOrEmpty(col.Field))
			{
				return new rrQueryOrderEntrySql(col.Field, false, entry.Descending, entry.Collate);
			}

			return new rrQueryOrderEntrySql(entry, true);
		}

	}


	
	/// <summary>
	/// A sort request by column name. Column must be non-empty, while Collate may be null.
	/// </summary>
	[Serializable]
	public class rrQueryOrderEntry
	{
		public string Column, Collate;
		public bool Descending;

		public rrQueryOrderEntry(string column, bool descending, string collate)
		{
			if (String.IsNullOrEmpty(column)) throw new ArgumentNullException("column");

			Column = column;
			Collate = collate;
			Descending = descending;
		}
		public rrQueryOrderEntry(string column, bool descending)
			: this(column, descending, null)
		{
		}
		public rrQueryOrderEntry(string column)
			: this(column, false, null)
		{ }
	}

	/// <summary>
	/// Resolved form of a sort entry, built by rrTable.ResolveQueryOrder. Alias is true only for
	/// entries that matched neither the table Key nor a column with a Field.
	/// </summary>
	[Serializable]
	public class rrQueryOrderEntrySql
	{
		public string Column, Collate;
		public bool Descending, Alias;

		public rrQueryOrderEntrySql(string column, bool alias, bool descending, string collate)
		{
			if (String.IsNullOrEmpty(column)) throw new ArgumentNullException("column");

			Column = column;
			Collate = collate;
			Descending = descending;
			Alias = alias;
		}
		public rrQueryOrderEntrySql(rrQueryOrderEntry entry, bool alias)
		{
			if (entry == null) throw new ArgumentNullException("entry");

			Column = entry.Column;
			Collate = entry.Collate;
			Descending = entry.Descending;
			Alias = alias;
		}
		public rrQueryOrderEntrySql(string column, bool alias, bool descending)
			: this(column, alias, descending, null)
		{
		}
		public rrQueryOrderEntrySql(string column, bool alias)
			: this(column, alias, false, null)
		{
		}
	}

	/// <summary>
	/// Stores the SQL pieces as plain strings plus the resolved sort order;
	/// rrTableView.ApplySortOrder writes SortOrder.
	/// </summary>
	public class rrQuery
	{
		public string Select, Join, Filters, Related;
		public rrQueryOrderEntrySql[] SortOrder;

		public rrQuery(string select)
		{
			Select = select;
		}
		public rrQuery(string select, string join, string filters, string related)
		{
			Select = select;
			Join = join;
			Filters = filters;
			Related = related;
		}
	}

	/// <summary>
	/// Sort, index, limit and grouping settings shared by rrTableQuery and rrTableView.
	/// </summary>
	public class rrTableQueryBase
	{
		public rrTableQueryBase()
		{
		}

		private string m_SortColumn;
		public string SortColumn
		{
			get
			{
				return m_SortColumn;
			}
			set
			{
				m_SortColumn = value;
			}
		}
		/// <summary>
		/// Both null and "" count as having no sort column. The same rule applies to
		/// HasDatabaseIndex.
		/// </summary>
		public bool HasSortColumn
		{
			get
			{
				return m_SortColumn != null && m_SortColumn.Length > 0;
			}
		}

		private string m_DatabaseIndex;
		public string DatabaseIndex
		{
			get
			{
				return m_DatabaseIndex;
			}
			set
			{
				m_DatabaseIndex = value;
			}
		}
		public bool HasDatabaseIndex
		{
			get
			{
				return m_DatabaseIndex != null && m_DatabaseIndex.Length > 0;
			}
		}

		/// <summary>
		/// Defaults to 10000. The setter accepts any value, including zero or negative numbers.
		/// </summary>
		private int m_MaxRecords = 10000;
		public int MaxRecords
		{
			get
			{
				return m_MaxRecords;
			}
			set
			{
				m_MaxRecords = value;
			}
		}

		private bool m_WithLimit = false;
		public bool WithLimit
		{
			get
			{
				return m_WithLimit;
			}
			set
			{
				m_WithLimit = value;
			}
		}

		private bool m_ShowFilterFirst = false;
		public bool ShowFilterFirst
		{
			get
			{
				return m_ShowFilterFirst;
			}
			set
			{
				m_ShowFilterFirst = value;
			}
		}
		
		private string m_GroupColumn;
		public string GroupColumn
		{
			get
			{
				return m_GroupColumn;
			}
			set
			{
				m_GroupColumn = value;
			}
		}
	}

	/// <summary>
	/// Pairs a filter query, fixed at construction, with an rrQuery that is assigned afterwards.
	/// </summary>
	public class rrTableQuery : rrTableQueryBase
	{
		private rrFilterQuery m_Filter;

		public rrTableQuery(rrFilterQuery filter)
		{
			m_Filter = filter;
		}

		public rrFilterQuery Filter
		{
			get
			{
				return m_Filter;
			}
		}

		private rrQuery m_Query;
		public rrQuery Query
		{
			get
			{
				return m_Query;
			}
			set
			{
				m_Query = value;
			}
		}
	}

	/// <summary>
	/// Binds a table to a query and two filter sets. User filters are created empty in the
	/// constructor and have no setter. System filters stay null until assigned.
	/// </summary>
	public class rrTableView : rrTableQueryBase
	{
		private rrTable m_Table;

		public rrTableView(rrTable table)
		{
			m_Table = table;
			m_UserFilters = new rrFilterConditions();
		}

		public rrTable Table
		{
			get
			{
				return m_Table;
			}
		}

		private rrQuery m_Query;
		public rrQuery Query
		{
			get
			{
				return m_Query;
			}
			set
			{
				m_Query = value;
			}
		}

		private rrFilterConditions m_SystFilters = null;
		public rrFilterConditions SystFilters
		{
			get
			{
				return m_SystFilters;
			}
			set
			{
				m_SystFilters = value;
			}
		}

		/// <summary>
		/// True only when system filters have been assigned and contain at least one condition.
		/// </summary>
		public bool HasSystFilters
		{
			get
			{
				return m_SystFilters != null && m_SystFilters.Count > 0;
			}
		}

		private rrFilterConditions m_UserFilters;
		public rrFilterConditions UserFilters
		{
			get
			{
				return m_UserFilters;
			}
		}

		public bool HasUserFilters
		{
			get
			{
				return m_UserFilters != null && m_UserFilters.Count > 0;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_GroupByCriteria;
		public string GroupByCriteria
		{
			get
			{
				return m_GroupByCriteria;
			}
			set
			{
				m_GroupByCriteria = value;
			}
		}

		private string m_FilterColumn;
		public string FilterColumn
		{
			get
			{
				return m_FilterColumn;
			}
			set
			{
				m_FilterColumn = value;
			}
		}

		private string m_Alias;
		public string Alias
		{
			get
			{
				return m_Alias;
			}
			set
			{
				m_Alias = value;
			}
		}

		private string m_KeyColumn;
		public string KeyColumn
		{
			get
			{
				return m_KeyColumn;
			}
			// Only derived classes can set this. Setting it also overwrites FilterColumn, so a
			// FilterColumn that should differ must be set after KeyColumn.
			protected set
			{
				m_KeyColumn = value;
				m_FilterColumn = value;
			}
		}

		/// <summary>
		/// Resolves each entry through the table and replaces Query.SortOrder. A null Query or
		/// Table throws NullReferenceException. A null element makes ResolveQueryOrder throw
		/// ArgumentNullException before SortOrder is touched.
		/// </summary>
		public void ApplySortOrder(params rrQueryOrderEntry[] entries)
		{
			List<rrQueryOrderEntrySql> sql = new List<rrQueryOrderEntrySql>();
			for (int i = 0; i < entries.Length; i++)
			{
				rrQueryOrderEntry entry = entries[i];
				sql.Add(m_Table.ResolveQueryOrder(entry));
			}
			// A call with no entries, such as ApplySortOrder(), falls back to the m_SortOrder
			// field instead of storing an empty array.
			if (sql.Count > 0)
			{
				m_Query.SortOrder = sql.ToArray();
			}
			else
			{
				m_Query.SortOrder = m_SortOrder;
			}

		}

		private rrQueryOrderEntrySql[] m_SortOrder;

	}

	/// <summary>
	/// Static helpers that turn filter enums and values into SQL text. The private constructor
	/// prevents instances.
	/// </summary>
	public class rrFilterCommon
	{
		private rrFilterCommon() { }
		/// <summary>
		/// Maps each comparison operator to its SQL token. Between and Blank return the words
		/// BETWEEN and BLANK. Any enum value not listed returns an empty string.
		/// </summary>
		public static string Operator(rrFilterComparisionOperator index)
		{
			switch (index)
			{
				case rrFilterComparisionOperator.Equals:
					return "=";
				case rrFilterComparisionOperator.NotEquals:
					return "<>";
				case rrFilterComparisionOperator.LessThan:
					return "<";
				case rrFilterComparisionOperator.LessThanOrEqualTo:
					return "<=";
				case rrFilterComparisionOperator.GreaterThan:
					return ">";
				case rrFilterComparisionOperator.GreaterThanOrEqualTo:
					return ">=";
				case rrFilterComparisionOperator.Like:
					return "LIKE";
				case rrFilterComparisionOperator.Between:
					return "BETWEEN";
				case rrFilterComparisionOperator.Blank:
					return "BLANK";
			}
			return string.Empty;
		}

		/// <summary>
		/// NOT is returned as a word, just like AND and OR. Any value not listed returns an empty
		/// string.
		/// </summary>
		public static string Logic(rrFilterLogicOperator index)
		{
			switch (index)
			{
				case rrFilterLogicOperator.AND:
					return "AND";
				case rrFilterLogicOperator.OR:
					return "OR";
				case rrFilterLogicOperator.NOT:
					return "NOT";
			}
			return string.Empty;
		}

		/// <summary>
		/// Formats by column type, and a null col throws NullReferenceException. For a DateTime
		/// value, date and time types use the current culture's short date pattern, so any time
		/// part is dropped. Text and Code are wrapped in single quotes: "abc" gives 'abc'. Option
		/// returns val2 as a string (empty if val2 is null), but only when val is non-null. Other
		/// types, and a null val in any case, fall through to val.ToString() or an empty string.
		/// </summary>
		public static string FormatValue(rrTableColumn col, object val, object val2)
		{
			switch (col.Type)
			{
				case rrTableColumnType.Date:
				case rrTableColumnType.Time:
				case rrTableColumnType.DateTime:
					if (val != null)
					{
						return String.Format("{0:d}", val);
					}
					break;
				case rrTableColumnType.Text:
				case rrTableColumnType.Code:
					if (val != null)
					{
						return String.Format("'{0}'", val);
					}
					break;
				case rrTableColumnType.Option:
					if (val != null)
					{
						return Convert.ToString(val2);
					}
					break;
			}
			if (val != null)
			{
				return val.ToString();
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// SQL-ready copy of a filter condition. OpenBrackets and CloseBrackets start at zero and are
	/// not copied from the source condition.
	/// </summary>
	public class rrFilterConditionSql
	{
		private rrTableColumn m_Column;

		public rrTableColumn Column
		{
			get
			{
				return m_Column;
			}
		}

		public rrFilterComparisionOperator Operator;
		public object Value, Value2;
		public bool LogicalOr = false, LogicalNot = false;
		public int OpenBrackets = 0, CloseBrackets = 0;

		public rrFilterConditionSql(rrFilterCondition f)
		{
			m_Column = f.Column;
			// Only string values have the &apos; entity turned back into an apostrophe. Values of
			// other types are copied as they are.
			Value = f.Value is string ? Convert.ToString(f.Value).Replace("&apos;", "'") : f.Value;
			Value2 = f.Value2 is string ? Convert.ToString(f.Value2).Replace("&apos;", "'") : f.Value2;
			LogicalOr = f.LogicalOr;

			Operator = f.Operator;
			// Reset here so that LogicalNot ends up true only when the negation cannot be folded
			// into the operator.
			LogicalNot = false;

			// For example, NOT Equals becomes NotEquals and LogicalNot stays false.
			if (f.LogicalNot)
			{
				switch (Operator)
				{
					case rrFilterComparisionOperator.Equals:
						Operator = rrFilterComparisionOperator.NotEquals;
						break;
					case rrFilterComparisionOperator.NotEquals:
						Operator = rrFilterComparisionOperator.Equals;
						break;
					// NOT moves the boundary to the other side: NOT < is >=, NOT <= is >.
					case rrFilterComparisionOperator.LessThan:
						Operator = rrFilterComparisionOperator.GreaterThanOrEqualTo;
						break;
					case rrFilterComparisionOperator.LessThanOrEqualTo:
						Operator = rrFilterComparisionOperator.GreaterThan;
						break;
					case rrFilterComparisionOperator.GreaterThan:
						Operator = rrFilterComparisionOperator.LessThanOrEqualTo;
						break;
					case rrFilterComparisionOperator.GreaterThanOrEqualTo:
						Operator = rrFilterComparisionOperator.LessThan;
						break;
					// Like, Between, Blank and any other operator without an inverse here keep
					// their operator, and LogicalNot is set true instead.
					default:
						LogicalNot = true;
						break;
				}
			}
		}
	}
}
