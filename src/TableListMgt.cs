/*
 * Turns a lookup-table name, and optionally a field name, into a fixed SQL SELECT text for filling
 * a pick list. Both indexers lowercase their keys, so matching ignores case, and they return null
 * for a table or field they do not recognise. Each query returns ID, code and display text in that
 * order; category lists add the plain category name as a fourth column. The indexers only build
 * strings and never run them, so the caller executes the text.
 */
using System;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The indexers are virtual, so a derived class can replace or extend the query text for any
    /// table.
    /// </summary>
    public class TableListMgt
    {
        /// <summary>
        /// Protected, so derived classes can reach the session; neither indexer here reads it.
        /// </summary>
        protected SessionRMS _session;

        public TableListMgt(SessionRMS session)
        {
            this._session = session;
        }

        /// <summary>
        /// Returns the default query for a table, with no field-specific variant. This indexer does
        /// not recognise "item", which therefore yields null.
        /// </summary>
        public virtual string this[string index]
        {
            get
            {
                string result;
                // Lowercasing makes "Category" and "CATEGORY" match alike. A null index throws
                // NullReferenceException here, before any comparison.
                string text = index.ToLower();
                if (text != null)
                {
                    if (!(text == "category"))
                    {
                        if (!(text == "supplier"))
                        {
                            if (!(text == "currency"))
                            {
                                if (!(text == "cashier"))
                                {
                                    if (!(text == "itemtax"))
                                    {
                                        if (text == "department")
                                        {
                                            result = "SELECT ID, code, Name FROM Department ORDER BY Name ";
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        result = "SELECT ID, Code, Description FROM ItemTax ORDER BY Description ";
                                        return result;
                                    }
                                }
                                else
                                {
                                    // Number takes the code position, which keeps the ID, code,
                                    // display column layout used by the other tables.
                                    result = "SELECT ID, Number, Name FROM Cashier ORDER BY Name";
                                    return result;
                                }
                            }
                            else
                            {
                                result = "SELECT ID, Code, Description FROM Currency ORDER BY Description ";
                                return result;
                            }
                        }
                        else
                        {
                            // The embedded line break and tabs are plain whitespace to SQL and do
                            // not change the query. The left outer join keeps suppliers that have
                            // no POA_Supplier row, and only Supplier columns are selected.
                            result = "SELECT A.ID, A.Code, A.SupplierName FROM Supplier A LEFT OUTER JOIN POA_Supplier ON A.ID=POA_Supplier.ID\r\n\t\t\t\t\t\t\t\t ORDER BY SupplierName";
                            return result;
                        }
                    }
                    else
                    {
                        // The display text joins the two names, for example "Grocery - Dairy".
                        // Rows sort by department and then category, so the list is grouped by
                        // department. The inner join drops any category whose DepartmentID matches
                        // no department.
                        result = "SELECT Category.ID, Category.Code, Department.Name + ' - ' + Category.Name, Category.Name FROM Category INNER JOIN Department ON Category.DepartmentID = Department.ID ORDER BY Department.Name, Category.Name ";
                        return result;
                    }
                }
                // Reached for any table name not matched above, such as "item" or an empty string,
                // so the caller receives null.
                result = null;
                return result;
            }
        }

        /// <summary>
        /// Works like the single-key indexer, but the field name selects a variant. For department,
        /// category and supplier, a bracketed code field makes the code the display column. For
        /// "item" it chooses which SubDescription column to list. Currency, cashier and itemtax
        /// ignore fieldName.
        /// </summary>
        public virtual string this[string index, string fieldName]
        {
            get
            {
                string result;
                string text = index.ToLower();
                if (text != null)
                {
                    if (!(text == "department"))
                    {
                        if (!(text == "category"))
                        {
                            if (!(text == "supplier"))
                            {
                                if (!(text == "currency"))
                                {
                                    if (!(text == "cashier"))
                                    {
                                        if (!(text == "itemtax"))
                                        {
                                            if (text == "item")
                                            {
                                                // fieldName is lowercased only in the branches that
                                                // use it. A null fieldName therefore throws here and
                                                // in the department, category and supplier branches,
                                                // but not for currency, cashier or itemtax.
                                                string left = fieldName.ToLower();
                                                if (left != null)
                                                {
                                                    // Any other field name under "item", including an
                                                    // empty one, falls through to null.
                                                    if (!(left == "subdescription2"))
                                                    {
                                                        if (!(left == "subdescription3"))
                                                        {
                                                            if (left == "subdescription1")
                                                            {
                                                                // Builds the list from the distinct values found in
                                                                // Item and in ItemClass. UNION ALL keeps a value
                                                                // found in both tables twice. For example, Item
                                                                // {Red, ''} and ItemClass {Red, Blue} give Blue=1,
                                                                // Red=2, Red=3. ROW_NUMBER numbers the rows in value
                                                                // order to form an INT ID, so IDs shift whenever
                                                                // values are added or removed. The <> '' test drops
                                                                // both empty and NULL values. NOLOCK reads without
                                                                // waiting on locks and may see uncommitted rows.
                                                                result = "SELECT CAST(ROW_NUMBER() OVER (ORDER BY SubDescription1) AS INT) AS ID, SubDescription1 AS Code, SubDescription1 FROM (SELECT DISTINCT SubDescription1 FROM Item WITH(NOLOCK) UNION ALL SELECT DISTINCT SubDescription1 FROM ItemClass WITH(NOLOCK))SD WHERE SubDescription1 <> '' ORDER BY SubDescription1";
                                                                return result;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Same construction as the SubDescription1 query,
                                                            // applied to SubDescription3.
                                                            result = "SELECT CAST(ROW_NUMBER() OVER (ORDER BY SubDescription3) AS INT) AS ID, SubDescription3 AS Code, SubDescription3 FROM (SELECT DISTINCT SubDescription3 FROM Item WITH(NOLOCK) UNION ALL SELECT DISTINCT SubDescription3 FROM ItemClass WITH(NOLOCK))SD WHERE SubDescription3 <> '' ORDER BY SubDescription3";
                                                            return result;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same construction as the SubDescription1 query,
                                                        // applied to SubDescription2.
                                                        result = "SELECT CAST(ROW_NUMBER() OVER (ORDER BY SubDescription2) AS INT) AS ID, SubDescription2 AS Code, SubDescription2 FROM (SELECT DISTINCT SubDescription2 FROM Item WITH(NOLOCK) UNION ALL SELECT DISTINCT SubDescription2 FROM ItemClass WITH(NOLOCK))SD WHERE SubDescription2 <> '' ORDER BY SubDescription2";
                                                        return result;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            result = "SELECT ID, Code, Description FROM ItemTax ORDER BY Description ";
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        result = "SELECT ID, Number, Name FROM Cashier ORDER BY Name";
                                        return result;
                                    }
                                }
                                else
                                {
                                    result = "SELECT ID, Code, Description FROM Currency ORDER BY Description ";
                                    return result;
                                }
                            }
                            else
                            {
                                string left = fieldName.ToLower();
                                if (left != null)
                                {
                                    // The match needs the brackets, so "supplier code" without
                                    // them gets the name-based list.
                                    if (!(left == "[supplier code]"))
                                    {
                                        result = "SELECT [Supplier].ID, [Supplier].Code, [Supplier].SupplierName FROM Supplier LEFT OUTER JOIN POA_Supplier ON [Supplier].ID= [POA_Supplier].ID ORDER BY [Supplier].SupplierName";
                                        return result;
                                    }
                                    // Code fills both the code and display columns, and rows sort
                                    // by code, so the list shows codes only.
                                    result = "SELECT [Supplier].ID, [Supplier].Code, [Supplier].Code FROM Supplier LEFT OUTER JOIN POA_Supplier ON [Supplier].ID= [POA_Supplier].ID ORDER BY [Supplier].Code";
                                    return result;
                                }
                            }
                        }
                        else
                        {
                            string left = fieldName.ToLower();
                            if (left != null)
                            {
                                if (!(left == "[category code]"))
                                {
                                    result = "SELECT Category.ID, Category.Code, Department.Name + ' - ' + Category.Name, Category.Name FROM Category INNER JOIN Department ON Category.DepartmentID = Department.ID ORDER BY Department.Name, Category.Name ";
                                    return result;
                                }
                                // Code becomes the display column, yet rows still sort by category
                                // name. The inner join still drops categories that have no
                                // matching department.
                                result = "SELECT Category.ID, Category.Code, Category.Code FROM Category INNER JOIN Department ON Category.DepartmentID = Department.ID ORDER BY Category.Name ";
                                return result;
                            }
                        }
                    }
                    else
                    {
                        string left = fieldName.ToLower();
                        if (left != null)
                        {
                            // Only "[department code]", in any case, gives the code list. Every
                            // other field name, even an empty one, gets the name list, whereas the
                            // item branch returns null for unknown fields.
                            if (left == "[department code]")
                            {
                                result = "SELECT ID, code, code FROM Department ORDER BY [Department].code  ";
                                return result;
                            }
                            result = "SELECT ID, code, Name FROM Department ORDER BY [Department].Name ";
                            return result;
                        }
                    }
                }
                // Reached for unknown table names, and for "item" with an unrecognised field name.
                result = null;
                return result;
            }
        }
    }
}
