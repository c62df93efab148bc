/*
 * Holds one profiler event type: its name, numeric class ID, whether it is enabled at class level,
 * a tree node, and a sorted collection of child entries. The constructor sets the name and the
 * flag and creates an empty child list, while EventClassID stays 0 until assigned.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    #region Profiler Classes

    internal class ProfilerEventTypeObject
    {
        int eventClassID;
        string eventTypeName;
        bool hasEnabledAtClassLevel;
        /// <summary>
        /// A non-generic SortedList keeps children ordered by key; the constructor creates it
        /// empty, so Children is non-null unless the setter replaces it.
        /// </summary>
        SortedList children;

        TreeNode node;
        
        #region Properties
        public int EventClassID
        {
            get { return eventClassID; }
            set { eventClassID = value; }
        }

        public string EventTypeName
        {
            get { return eventTypeName; }
            set { eventTypeName = value; }

        }
        public bool HasEnabledAtClassLevel
        {
            get { return hasEnabledAtClassLevel; }
            set { hasEnabledAtClassLevel = value; }
        }
        public SortedList Children
        {
            get { return children; }
            set { children = value; }
        }
        public TreeNode Node
        {
            get { return node; }
            set { node = value; }
        }
        #endregion

        public ProfilerEventTypeObject(string eventType, bool hasEnabled)
        {
            EventTypeName = eventType;
            HasEnabledAtClassLevel = hasEnabled;

            Node = node;

            children = new SortedList();
        }
        
        /// <summary>
        /// Empties only the child list; the name, class ID, flag and node keep their values.
        /// </summary>
        public void Reset()
        {
            Children.Clear();
        }
    }
    #endregion
}
