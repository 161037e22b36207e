/*
 * Keeps an in-memory list of departments read from the Department table and exposes it as an
 * enumerable, an array and a search by ID. LoadAllDepartments must run before any of these return
 * entries; until then the list is empty.
 */
using System;
using System.Data;

using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public class Departments : System.Collections.Generic.IEnumerable<recLookup>, IRecSearch<recLookup>
    {

        #region Members

        SessionRMS session;
        List<recLookup> all;

        #endregion

        void Add(recLookup rec)
        {
            all.Add(rec);
        }

        /// <summary>
        /// ToArray builds a new array on each read, so changing that array leaves the list
        /// unchanged.
        /// </summary>
        public recLookup[] DataSource
        {
            get { return (all.ToArray()); }
        }
        #region Constructors

        public Departments(SessionRMS session)
        {
            this.session = session;

            all = new List<recLookup>();
        }

        #endregion



        /// <summary>
        /// The list is cleared first, so each load replaces what it held before. NULL Code or Name
        /// becomes an empty string.
        /// </summary>
        public void LoadAllDepartments()
        {
            DataSet ds = new DataSet("Departments");
            SqlConnection conn = new SqlConnection(this.session.ConnectionString);
            conn.Open();

            // Reads every row with no filter or ordering; a NULL ID makes Convert.ToInt32 throw.
            ds = SqlHelper.ExecuteDataset(conn, CommandType.Text, " Select ID ,Code , Name From Department ");

            recLookup tmpItem;
            DataRow dr;
            all.Clear();
            for (int count = 0; count <= ds.Tables[0].Rows.Count - 1; count++)
            {
                tmpItem = new recLookup();
                dr = ds.Tables[0].Rows[count];

                tmpItem.Code = Convert.ToString(dr["Code"]);
                tmpItem.ID = Convert.ToInt32(dr["ID"]);
                tmpItem.Name = Convert.ToString(dr["Name"]);

                all.Add(tmpItem);
            }

            conn.Close();
        }

        #region IEnumerable<recLookup> Members

        /// <summary>
        /// Enumerates the live list, so calling LoadAllDepartments during a foreach makes the list
        /// enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<recLookup> GetEnumerator()
        {
            foreach (recLookup item in this.all)
            {
                yield return item;
            }

        }


        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (GetEnumerator());
        }

        #endregion

        #region IRecSearch<recLookup> Members

        /// <summary>
        /// Returns the default recLookup when no entry has the ID, and throws
        /// InvalidOperationException when several do.
        /// </summary>
        public recLookup Search(int ID)
        {
            recLookup retVal = all.Where(m => m.ID == ID).SingleOrDefault();
            return (retVal);
        }

        #endregion
    }
}
