/*
 * Keeps an in-memory list of category records (ID, code, name) read from the Category table, and
 * exposes it for enumeration, array binding and lookup by ID. The constructor only stores the
 * session and creates an empty list. Nothing is read until LoadAllCategories runs, so DataSource,
 * enumeration and Search all see an empty list before that call.
 */
using MELDADEX.RMSPOP.Common;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using SysC = System.Collections;
using GSC = System.Collections.Generic;
using Text = System.Text;
using IO = System.IO;
using Serial = System.Runtime.Serialization;
using Xml = System.Xml;

namespace MELDADEX.RMSPOP.DB
{

    public class Categories : GSC.IEnumerable<recLookup>, SysC.IEnumerable, IRecSearch<recLookup>
    {

        private GSC.List<recLookup> _List;
        private SessionRMS _SessionManager;

        public Categories(SessionRMS session)
        {

            this._SessionManager = session;            
            this._List = new GSC.List<recLookup>();
           
        }


        private void AddToList(recLookup recMember)
        {
            this._List.Add(recMember);
        }

        public void LoadAllCategories()
        {

            DataSet myDS;
            SqlConnection myConnection = new SqlConnection(this._SessionManager.ConnectionString);

            myDS = new DataSet("Categories");

            myConnection.Open();

            myDS = SqlHelper.ExecuteDataset(myConnection, CommandType.Text,
                                                    " Select ID ,Code , Name From Category "
                                            );

            // The list is cleared first, so each load replaces what _List held before.
            _List.Clear();
            // With zero rows the bound is -1, the body never runs, and the list stays empty.
            for (int i = 0; i <= myDS.Tables[0].Rows.Count - 1; i++)
            {
                DataRow myDR = myDS.Tables[0].Rows[i];

                recLookup recItem = new recLookup();

                recItem.Code = Convert.ToString(myDR["Code"]);
                // Convert.ToInt32 throws on a DBNull ID, which aborts the load partway through the
                // rows.
                recItem.ID = Convert.ToInt32(myDR["ID"]);
                recItem.Name = Convert.ToString(myDR["Name"]);

                _List.Add(recItem);
            }

            myConnection.Close();

        }



        public recLookup[] DataSource
        {
            get
            {
                // ToArray returns a new array on each call, so a caller changing it leaves _List
                // untouched.
                return _List.ToArray();
            }
        }

        public GSC.IEnumerator<recLookup> GetEnumerator()
        {
            // Reloading while this enumeration is in progress makes the List enumerator throw
            // InvalidOperationException.
            foreach (recLookup recItem in this._List)
                yield return recItem;
        }

        SysC.IEnumerator SysC.IEnumerable.GetEnumerator()
        {
            // The non-generic interface delegates to the generic iterator, so both yield the same
            // sequence.
            return this.GetEnumerator();
        }
        
        public recLookup Search(int ID)
        {
            recLookup recT;

            // Returns null when no category has this ID, and throws if two entries share it.
            recT = this._List.SingleOrDefault(item => item.ID == ID);

            return recT;
        }

    }
}
