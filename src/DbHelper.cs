/*
 * Holds a SessionRMS passed to its internal constructor and has no other members.
 */
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public class DbHelper
    {
        private SessionRMS m_mySession;

        internal DbHelper(SessionRMS session)
        {
            m_mySession = session;
        }
    }

}
