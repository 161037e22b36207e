/*
 * Describes filter conditions on table columns, lists of them, and a container that pairs a table
 * with one such list. A single condition turns into a colon-separated line through ToString, and
 * Parse reads that line back against a table. The condition list is bindable and produces caption
 * text whose brackets come from GetConditions; CalcGroups sets the per-condition group field that
 * Name and Group read. CopySelections and the selection list's GetList both treat "every item
 * selected" as no restriction. rrFilterQuery records whether it carries conditions, selections or
 * neither.
 */
namespace MELDADEX.RMSPOP.DB
{
	using System;
	using System.Text;
	using System.IO.Compression;
	using System.Collections;
	using System.Data.SqlClient;
	using System.ComponentModel;

	/// <summary>
	/// Класс-контейнер для условий фильтрации
	/// </summary>
	public class rrFilterCondition
	{
		/// <summary>
		/// Parse splits on this and rejoins with it, so it must match the separators in
		/// cFormatString.
		/// </summary>
		const string cDelimiter = ":";
		const string cFormatString = "{0}:{1}:{2}:{3}:{4}:{5}";

		/// <summary>
		/// Set only by CalcGroups: 1 for the first condition, 2 for an OR whose column differs from
		/// the previous condition's, 0 otherwise; it stays 0 until CalcGroups runs.
		/// </summary>
		internal int group;

		private rrTableColumn column;
		public rrFilterComparisionOperator Operator;
		public object Value;
		public object Value2;
		public bool LogicalOr;
		public bool LogicalNot;

		public rrFilterCondition()
		{
		}

		public rrFilterCondition(rrTableColumn col)
		{
			if (col == null)
				throw new ArgumentNullException();

			column = col;
		}

		public rrFilterCondition(rrTableColumn col, rrFilterComparisionOperator oper, object val)
		{
			if (col == null)
				throw new ArgumentNullException();

			column = col;
			Operator = oper;
			Value = val;
		}

		public rrFilterCondition(rrTableColumn col, rrFilterComparisionOperator oper, object val, object val2)
		{
			if (col == null)
				throw new ArgumentNullException();

			column = col;
			Operator = oper;
			Value = val;
			Value2 = val2;
		}

		public rrFilterCondition(rrTableColumn col, rrFilterComparisionOperator oper, object val, object val2, bool logicalOr, bool logicalNot)
		{
			if (col == null)
				throw new ArgumentNullException();

			column = col;
			Operator = oper;
			Value = val;
			Value2 = val2;
			LogicalOr = logicalOr;
			LogicalNot = logicalNot;
		}

		/// <summary>
		/// Copies every field except group, and copies Value and Value2 by reference; from must not
		/// be null.
		/// </summary>
		public rrFilterCondition(rrFilterCondition from)
		{
			column = from.column;
			Operator = from.Operator;
			Value = from.Value;
			Value2 = from.Value2;
			LogicalOr = from.LogicalOr;
			LogicalNot = from.LogicalNot;
		}

		/// <summary>
		/// The parameterless constructor leaves column null; Name and Filter then return empty
		/// text, while ToString reads column.Name and needs a column.
		/// </summary>
		public rrTableColumn Column
		{
			get { return column; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				column = value;
			}
		}

		public string Group
		{
			get
			{
				return (group == 2) ? rrFilterCommon.Logic(rrFilterLogicOperator.OR) : null;
			}
		}

		public string Name
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				if (column != null)
				{
					// Only group 0 gets the AND/OR prefix: for A, OR A, OR B the groups are 1, 0,
					// 2, so the second reads with the OR text and A, the third just B with Group
					// giving the OR text.
					if (group == 0)
					{
						if (LogicalOr)
							sb.Append(rrFilterCommon.Logic(rrFilterLogicOperator.OR));
						else
							sb.Append(rrFilterCommon.Logic(rrFilterLogicOperator.AND));
						sb.Append(" ");
					}
					if (LogicalNot)
					{
						sb.Append(rrFilterCommon.Logic(rrFilterLogicOperator.NOT));
						sb.Append(" ");
					}
					sb.Append(column.Caption);
				}
				return sb.ToString();
			}
		}

		public string Filter
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				if (column != null)
				{
					sb.Append(rrFilterCommon.Operator(Operator));
					// Blank takes no operand, Between prints both values joined by the AND text,
					// and every other operator passes Value2 to FormatValue as a second argument.
					switch (Operator)
					{
						case rrFilterComparisionOperator.Blank:
							break;
						case rrFilterComparisionOperator.Between:
							sb.AppendFormat(" {0} {1} {2}", rrFilterCommon.FormatValue(column, Value, null), rrFilterCommon.Logic(rrFilterLogicOperator.AND), rrFilterCommon.FormatValue(column, Value2, null));
							break;
						default:
							sb.AppendFormat(" {0}", rrFilterCommon.FormatValue(column, Value, Value2));
							break;
					}
				}
				return sb.ToString();
			}
		}

		public override string ToString()
		{
			// Flags are written as 0 or 1; Qty with Value 5, no Value2 and LogicalNot set gives
			// "Qty:N:5::0:1", N being the operator's number.
			return string.Format(cFormatString,
				column.Name,
				(int)Operator,
				Value,
				Value2,
				Convert.ToInt32(LogicalOr),
				Convert.ToInt32(LogicalNot));
		}

		/// <summary>
		/// The inverse of ToString: the column is looked up by name in table, and Value and Value2
		/// get the column's type back. Returns null for fewer than six fields or a column the table
		/// does not have.
		/// </summary>
		public static rrFilterCondition Parse(string input, rrTable table)
		{
			// A null input throws here, and a non-numeric operator field makes int.Parse throw
			// below.
			string[] parts = input.Split(cDelimiter.ToCharArray());
			if (parts.Length < 6 || table[parts[0]] == null)
				return null;

			// A value may hold the delimiter itself (a time of day), so the fields between the
			// operator and the two flags are Value and Value2: for Between half each, otherwise
			// Value2 is the last one (the name an Option shows).
			rrFilterComparisionOperator oper = (rrFilterComparisionOperator)int.Parse(parts[1]);
			// n counts the fields shared by Value and Value2: "T:N:08:00:00::0:0" has 8 parts, n =
			// 4, n1 = 3, so Value is "08:00:00" and Value2 is empty.
			int n = parts.Length - 4;
			// For Between with "S:N:08:00:00:17:00:00:0:0", n = 6 and n1 = 3, splitting the two
			// times evenly; an odd n gives the extra field to Value.
			int n1 = (oper == rrFilterComparisionOperator.Between) ? (n + 1) / 2 : n - 1;
			string val = string.Join(cDelimiter, parts, 2, n1);
			string val2 = string.Join(cDelimiter, parts, 2 + n1, n - n1);

			rrTableColumn col = table[parts[0]];
			// Only Between converts Value2 to the column type; for other operators it stays the
			// raw text, or null when empty.
			return new rrFilterCondition(col, oper,
				ParseValue(col, val),
				(oper == rrFilterComparisionOperator.Between) ? ParseValue(col, val2) : (val2.Length == 0 ? null : val2),
				parts[parts.Length - 2] == "1",
				parts[parts.Length - 1] == "1");
		}

		/// <summary>
		/// Empty text was a null value. Text that does not read as the column's type stays text.
		/// </summary>
		private static object ParseValue(rrTableColumn col, string text)
		{
			// An empty field is what ToString writes for a null value, so it reads back as null.
			if (text.Length == 0)
				return null;
			int i;
			decimal d;
			double f;
			bool b;
			DateTime dt;
			switch (col.Type)
			{
				case rrTableColumnType.Option:
					// Option columns whose source type is string keep their value as text even
					// when it looks like a number.
					if (col.SourceColumnType != typeof(string) && int.TryParse(text, out i))
						return i;
					break;
				case rrTableColumnType.Integer:
					if (int.TryParse(text, out i))
						return i;
					break;
				case rrTableColumnType.Decimal:
					if (decimal.TryParse(text, out d))
						return d;
					break;
				case rrTableColumnType.Double:
					if (double.TryParse(text, out f))
						return f;
					break;
				case rrTableColumnType.Boolean:
					if (bool.TryParse(text, out b))
						return b;
					// ToString writes a bool as its name, which bool.TryParse reads; a numeric
					// field such as "1" comes back as an int, not a bool.
					if (int.TryParse(text, out i))
						return i;
					break;
				case rrTableColumnType.Date:
				case rrTableColumnType.Time:
				case rrTableColumnType.DateTime:
					// Date, Time and DateTime columns all return a DateTime.
					if (DateTime.TryParse(text, out dt))
						return dt;
					break;
			}
			// Reached for other column types and for text that does not parse as the column's
			// type.
			return text;
		}
	}

	/// <summary>
	/// Список условий фильтрации
	/// </summary>
	public class rrFilterConditions : CollectionBase, IBindingList
	{
		#region Private

		/// <summary>
		/// Backing delegate for the ListChanged event; OnListChanged invokes it only when a handler
		/// is attached.
		/// </summary>
		private ListChangedEventHandler ListChangedHandler;

		#endregion

		public rrFilterConditions()
		{
		}

		public rrFilterConditions(rrFilterConditions from)
		{
			Copy(from);
		}

		public rrFilterCondition this[int index]
		{
			get { return (rrFilterCondition)List[index]; }
			set { List[index] = value; }
		}

		public int Add(rrFilterCondition value)
		{
			return List.Add(value);
		}

		protected override void OnClearComplete()
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		/// <summary>
		/// Assigning the same instance back to a slot raises no ItemChanged.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			if (oldValue == newValue)
				return;
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		protected override void OnValidate(object value)
		{
			base.OnValidate(value);
		}

		protected virtual void OnListChanged(ListChangedEventArgs ev)
		{
			if (ListChangedHandler == null)
				return;

			ListChangedHandler(this, ev);
		}

		/// <summary>
		/// Changing a condition's fields does not go through the list, so callers raise ItemChanged
		/// for that index here.
		/// </summary>
		internal void RaiseListChangedForIndex(int index)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		#region IBindingList

		/// <summary>
		/// New items cannot be added through binding, and every sort, search or index member throws
		/// NotSupportedException.
		/// </summary>
		bool IBindingList.AllowEdit { get { return true; } }
		bool IBindingList.AllowNew { get { return false; } }
		bool IBindingList.AllowRemove { get { return true; } }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return false; } }

		public event ListChangedEventHandler ListChanged
		{
			add { ListChangedHandler += value; }
			remove { ListChangedHandler -= value; }
		}

		bool IBindingList.IsSorted
		{
			get { throw new NotSupportedException(); }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { throw new NotSupportedException(); }
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get { throw new NotSupportedException(); }
		}

		object IBindingList.AddNew()
		{
			throw new NotSupportedException();
		}

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException();
		}

		#endregion

		/// <summary>
		/// Clearing raises Reset first; a null source leaves the list empty, otherwise each
		/// condition is copied with the copy constructor.
		/// </summary>
		public void Copy(rrFilterConditions fromList)
		{
			List.Clear();
			if (fromList == null)
				return;

			foreach (rrFilterCondition fcFrom in fromList)
				List.Add(new rrFilterCondition(fcFrom));
		}

		/// <summary>
		/// Each selected item becomes an Equals condition with ID as Value and Name as Value2,
		/// joined by OR after the first: with IDs 1, 2, 3 and 1, 3 selected the list is "=1", "OR
		/// =3".
		/// </summary>
		public void CopySelections(rrFilterSelections fromList, rrTableColumn col)
		{
			List.Clear();
			bool list_empty = false;
			foreach (rrFilterSelection si in fromList)
			{
				if (!si.Selected)
				{
					list_empty = true;
					continue;
				}
				if (List.Count == 0)
				{
					List.Add(new rrFilterCondition(col,
						rrFilterComparisionOperator.Equals,
						si.ID, si.Name));
				}
				else
				{
					List.Add(new rrFilterCondition(col,
						rrFilterComparisionOperator.Equals,
						si.ID, si.Name, true, false));
				}
			}
			// When no item is unselected, including an empty selection list, the list is replaced
			// by one NOT Blank condition, meaning "has any value".
			if (list_empty)
				return;
			List.Clear();
			List.Add(new rrFilterCondition(col, rrFilterComparisionOperator.Blank, null, null, false, true));
		}

		/// <summary>
		/// Строковое представление списка условий
		/// </summary>
		/// <returns>Форматированная строка</returns>
		public override string ToString()
		{
			// Includes only conditions on displayable columns, the GetConditions default.
			ArrayList conds = GetConditions();
			return ToString(conds);
		}

		public string ToStringExt(bool allFilters = false)
		{
			ArrayList conds = GetConditions(false, allFilters);
			return ToString(conds);
		}

		/// <summary>
		/// The first condition's LogicalOr is ignored; here NOT follows the caption, whereas Name
		/// puts it before.
		/// </summary>
		private static string ToString(ArrayList conds)
		{
			StringBuilder ret = new StringBuilder();
			for (int n = 0; n < conds.Count; n++)
			{
				rrFilterConditionSql fc = (rrFilterConditionSql)conds[n];
				if (n != 0)
				{
					ret.Append(" ");
					if (fc.LogicalOr)
						ret.Append(rrFilterCommon.Logic(rrFilterLogicOperator.OR));
					else
						ret.Append(rrFilterCommon.Logic(rrFilterLogicOperator.AND));
					ret.Append(" ");
				}
				for (int i = 0; i < fc.OpenBrackets; i++)
				{
					ret.Append("(");
				}
				ret.Append(fc.Column.Caption);
				ret.Append(" ");
				if (fc.LogicalNot)
				{
					ret.Append(rrFilterCommon.Logic(rrFilterLogicOperator.NOT));
					ret.Append(" ");
				}
				ret.Append(rrFilterCommon.Operator(fc.Operator));
				switch (fc.Operator)
				{
					case rrFilterComparisionOperator.Blank:
						break;
					case rrFilterComparisionOperator.Between:
						ret.AppendFormat(" {0} {1} {2}", rrFilterCommon.FormatValue(fc.Column, fc.Value, null), rrFilterCommon.Logic(rrFilterLogicOperator.AND), rrFilterCommon.FormatValue(fc.Column, fc.Value2, null));
						break;
					default:
						ret.AppendFormat(" {0}", rrFilterCommon.FormatValue(fc.Column, fc.Value, fc.Value2));
						break;
				}
				for (int i = 0; i < fc.CloseBrackets; i++)
				{
					ret.Append(")");
				}
			}
			return ret.ToString();
		}

		/// <summary>
		/// Returns rrFilterConditionSql wrappers with bracket counts so AND binds within each OR
		/// group: A, OR A, OR B, AND C comes out as "(A OR A) OR (B AND C)".
		/// </summary>
		public ArrayList GetConditions(bool filterOfHiddenColumnsOnly = false, bool allFilters = false)
		{
			ArrayList ret = new ArrayList();
			if (List.Count == 0)
				return ret;

			rrFilterCondition fc = (rrFilterCondition)List[0];
			var fcs = new rrFilterConditionSql(fc);
			var fc_prev = fcs;

			// allFilters keeps every condition; otherwise the default keeps displayable columns
			// and filterOfHiddenColumnsOnly keeps only ColNotDisplayble ones.
			if (allFilters)
			{
				ret.Add(fc_prev);
			}
			else if (!filterOfHiddenColumnsOnly)
			{
				if (!fcs.Column.ColNotDisplayble)
					ret.Add(fc_prev);
			}
			else if (fcs.Column.ColNotDisplayble)
				ret.Add(fc_prev);
			// fcsp marks where a run of same-column ORs started, fcsc is the head of the current
			// OR group, and fcs_first is the first condition, which opens its bracket only when
			// the first new group begins.
			rrFilterConditionSql fcsp = null,
			fcsc = fc_prev,
			fcs_first = fc_prev;
			for (int i = 1; i < List.Count; i++)
			{
				fc = (rrFilterCondition)List[i];
				fcs = new rrFilterConditionSql(fc);
				if (!allFilters)
				{

					if (filterOfHiddenColumnsOnly)
					{
						if (!fcs.Column.ColNotDisplayble)
							continue;
					}
					else if (fcs.Column.ColNotDisplayble)
					{
						continue;
					}
				}

				if (fcs.LogicalOr)
				{
					// An OR on a new column ends the previous group and opens a new one: for A, OR
					// B the brackets give "(A) OR (B".
					if (fcs.Column.Name.CompareTo(fc_prev.Column.Name) != 0)
					{
						if (fcsp != null)
						{
							// A same-column run that does not begin at the group head gets its own
							// brackets inside the group; one that does is already wrapped by the
							// group's bracket.
							if (fcsp != fcsc)
							{
								fcsp.OpenBrackets++;
								fc_prev.CloseBrackets++;
							}
							fcsp = null;
						}

						if (fcsc == fcs_first)
							fcs_first.OpenBrackets++;
						fc_prev.CloseBrackets++;

						fcs.OpenBrackets++;
						fcsc = fcs;

					}
					else
					{
						if (fcsp == null)
							fcsp = fc_prev;
					}
				}
				else
				{
					// An AND after a same-column OR run closes that run: A, OR A, AND B gives "(A
					// OR A) AND B".
					if (fcsp != null)
					{
						fcsp.OpenBrackets++;
						fc_prev.CloseBrackets++;
						fcsp = null;
					}
				}

				fc_prev = fcs;

				ret.Add(fcs);
			}

			int openBracketsTotal = 0,
			closeBracketsTotal = 0;
			foreach (rrFilterConditionSql fcd in ret)
			{
				openBracketsTotal += fcd.OpenBrackets;
				closeBracketsTotal += fcd.CloseBrackets;
			}
			// The last kept condition takes every bracket still open; for A, OR A, OR B, AND C the
			// totals are 2 open and 1 closed, so C closes one.
			fc_prev.CloseBrackets = openBracketsTotal - closeBracketsTotal;

			// A same-column run still open at the end gets brackets here: A, AND B, OR B gives "A
			// AND (B OR B)".
			if (fcsp != null && fcsp != fcsc)
			{
				fcsp.OpenBrackets++;
				fc_prev.CloseBrackets++;
			}
			return ret;
		}

		/// <summary>
		/// Returns the number of groups, counting the first condition and every OR that switches
		/// column; A, OR A, OR B, AND C sets groups 1, 0, 2, 0 and returns 2.
		/// </summary>
		public int CalcGroups()
		{
			if (List.Count == 0)
				return 0;

			int g, ret = 0;
			rrFilterCondition fc = (rrFilterCondition)List[0], fcp = fc;
			fc.group = g = 1;
			ret++;

			for (int i = 1; i < List.Count; i++)
			{
				fc = (rrFilterCondition)List[i];
				g = 0;
				// Compares against the previous condition in the list, whether or not its column
				// is displayable.
				if (fc.LogicalOr && (fc.Column.Name.CompareTo(fcp.Column.Name) != 0))
				{
					g = 2;
					ret++;
				}
				fcp = fc;

				if (fc.group != g)
					fc.group = g;
			}

			return ret;
		}
	}

	/// <summary>
	/// Класс-контейнер для множественной фильтрации
	/// </summary>
	public class rrFilterSelection
	{
		/// <summary>
		/// CopySelections puts ID into a condition's Value and Name into its Value2; GetList joins
		/// the IDs.
		/// </summary>
		public int ID;
		private string fName;
		private bool fSelected;

		public rrFilterSelection()
		{
		}

		public rrFilterSelection(rrFilterSelection from)
		{
			ID = from.ID;
			fName = from.fName;
			fSelected = from.fSelected;
		}

		public rrFilterSelection(int id, string name)
		{
			ID = id;
			fName = name;
		}

		public string Name
		{
			get { return fName; }
			set { fName = value; }
		}

		public bool Selected
		{
			get { return fSelected; }
			set { fSelected = value; }
		}
	}

	/// <summary>
	/// Список наборов условий фильтрации
	/// </summary>
	public class rrFilterSelections : CollectionBase, IBindingList
	{
		#region Private

		private ListChangedEventHandler ListChangedHandler;

		#endregion

		public string Caption;
		public string Expression;

		public rrFilterSelections()
		{
		}

		public rrFilterSelection this[int index]
		{
			get { return (rrFilterSelection)List[index]; }
			set { List[index] = value; }
		}

		public int Add(rrFilterSelection value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Returns the selected IDs joined by commas, or null when no item is unselected; IDs 4, 7,
		/// 9 with 4 and 9 selected give "4,9", and none selected gives an empty string rather than
		/// null.
		/// </summary>
		public string GetList()
		{
			bool list_empty = false;
			StringBuilder sb = new StringBuilder();
			foreach (rrFilterSelection si in this)
			{
				if (si.Selected)
				{
					if (sb.Length > 0)
						sb.Append(",");
					sb.Append(si.ID);
				}
				else
					list_empty = true;
			}
			return (list_empty) ? sb.ToString() : null;
		}

		/// <summary>
		/// Unlike GetList, all selected returns the full ID list and none selected returns null.
		/// </summary>
		public string GetListNew()
		{
			StringBuilder sb = new StringBuilder();
			foreach (rrFilterSelection si in this)
			{
				if (si.Selected)
				{
					if (sb.Length > 0)
						sb.Append(",");
					sb.Append(si.ID);
				}
			}
			return sb.ToString() != "" ? sb.ToString() : null;
		}
		protected override void OnClearComplete()
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			if (oldValue == newValue)
				return;
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		protected override void OnValidate(object value)
		{
			base.OnValidate(value);
		}

		protected virtual void OnListChanged(ListChangedEventArgs ev)
		{
			if (ListChangedHandler == null)
				return;

			ListChangedHandler(this, ev);
		}

		internal void RaiseListChangedForIndex(int index)
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		#region IBindingList

		bool IBindingList.AllowEdit { get { return true; } }
		bool IBindingList.AllowNew { get { return false; } }
		/// <summary>
		/// Unlike the condition list, removal through binding is not offered here.
		/// </summary>
		bool IBindingList.AllowRemove { get { return false; } }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return false; } }

		public event ListChangedEventHandler ListChanged
		{
			add { ListChangedHandler += value; }
			remove { ListChangedHandler -= value; }
		}

		bool IBindingList.IsSorted
		{
			get { throw new NotSupportedException(); }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { throw new NotSupportedException(); }
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get { throw new NotSupportedException(); }
		}

		object IBindingList.AddNew()
		{
			throw new NotSupportedException();
		}

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException();
		}

		#endregion
	}

	/// <summary>
	/// Класс-контейнер для SQL-запроса по фильтру
	/// </summary>
	public class rrFilterQuery
	{
		/// <summary>
		/// Set by the constructor used: None, Filter or Select; filters and selects are null unless
		/// that constructor supplied them.
		/// </summary>
		private rrFilterQueryType type;
		private rrTable table;
		private rrFilterConditions filters;
		private rrFilterSelections selects;

		public rrFilterQuery(rrTable table)
		{
			this.table = table;
			type = rrFilterQueryType.None;
		}

		public rrFilterQuery(rrTable table, rrFilterConditions filters)
		{
			this.table = table;
			type = rrFilterQueryType.Filter;
			this.filters = filters;
		}

		public rrFilterQuery(rrTable table, rrFilterSelections selects)
		{
			this.table = table;
			type = rrFilterQueryType.Select;
			this.selects = selects;
		}

		public rrFilterQueryType Type
		{
			get { return type; }
		}

		public rrTable Table
		{
			get { return table; }
		}

		public rrFilterConditions Filters
		{
			get { return filters; }
		}

		public rrFilterSelections Selects
		{
			get { return selects; }
		}
	}
}
