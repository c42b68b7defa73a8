/*
 * ReplacedSet pairs a data set with an optional user ID and builds, on first request, a cached
 * REMOVE server command that filters that set by user ID. DataSetList returns the first set with a
 * given name as an IDictionary.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace DraneVio.Network
{
    public class ReplacedSet
    {
        public string               userID;
        public IDataSet             data;
        public bool                 dontRemove;
        /// <summary>
        /// Only the data-only constructor clears this, and that leaves the query with no user ID
        /// filter.
        /// </summary>
        public bool                 haveUserID = true;

        public ReplacedSet(string userID, IDataSet data)
        {
            this.userID     = userID;
            this.data       = data;
        }

        public ReplacedSet(IDataSet data)
        {
            this.userID     = null;
            this.data       = data;
            haveUserID      = false;
        }

        private ServerCommand removeCommand;
        public ServerCommand RemoveCommand
        {
            get 
            { 
                // With dontRemove set, nothing is built and the getter returns only what the
                // setter stored, or null.
                if (!dontRemove && removeCommand == null)
                {
                    string query = data.Name + ":";
                    if (this.haveUserID == true)
                    {
                        query += "\"userid\"";
                        // For set "Orders" and user "a'b", the query becomes Orders:"userid" =
                        // 'a''b'; for a null user it becomes Orders:"userid" is null.
                        if (this.userID != null)
                            query += " = '" + this.userID.Replace("'", "''") + "'";
                        else
                            query += " is null";
                    }
                    removeCommand = new ServerCommand(Commands.REMOVE, query);
                }
                return removeCommand; 
            }
            set { removeCommand = value; }
        }
    }

    class DataSetList: List<IDataSet>
    {
        public IDictionary FindDataSet(string name)
        {
            IDictionary ret = null;
            foreach(IDataSet set in this)
                if (set.Name == name)
                {
                    // Returns null when the first match is not an IDictionary, even if a later set
                    // with the same name is.
                    ret = set as IDictionary;
                    break;
                }
            return ret;
        }
    }    
}
