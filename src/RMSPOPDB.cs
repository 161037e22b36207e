/*
 * Categories and Departments enumerate their items lazily, one recLookup at a time, so both can be
 * used directly in foreach loops.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System.Collections.Generic;
    using Common;

    public partial class Categories : IEnumerable<recLookup>, IRecSearch<recLookup>
    {
        /// <summary>
        /// Each call starts a new pass over the items.
        /// </summary>
        public IEnumerator<recLookup> GetEnumerator()
        {
            foreach (recLookup item in items)
                yield return item;
        }
    }

    public partial class Departments : IEnumerable<recLookup>, IRecSearch<recLookup>
    {
        public IEnumerator<recLookup> GetEnumerator()
        {
            foreach (recLookup item in items)
                yield return item;
        }
    }
}
