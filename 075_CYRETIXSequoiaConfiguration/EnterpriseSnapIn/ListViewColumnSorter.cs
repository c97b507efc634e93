namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    #region Using Directives

    using System.Collections;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        #region Private Field Variables

        /// <summary>
        /// Holds the column number used for sorting.
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// Holds the order of sorting(asc/desc).
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// Takes two list view items and compares them.
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        #endregion Private Field Variables

        #region Public Properties

        /// <summary>
        /// Gets and sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            set { ColumnToSort = value; }
            get { return ColumnToSort; }
        }

        /// <summary>
        /// Gets and sets the order Of Sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set { OrderOfSort = value; }
            get { return OrderOfSort; }
        }

        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Initialise the ColumnSorter.
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialise the sort order to 'None'.
            OrderOfSort = SortOrder.None;
            // Initialise the CaseInsensitiveComparer object.
            ObjectCompare = new CaseInsensitiveComparer();
        }

        #endregion Constructor

        #region Public Methods


        /// <summary>
        /// This method takes parameters of two objects and compares them.
        /// </summary>
        /// <param name="x">First object to be compared.</param>
        /// <param name="y">Second object to be compared.</param>
        /// <returns>The result of the comparison, negated for a descending order and '0' when no order is set.</returns>
        public int Compare(object x, object y)
        {
            int sortOrder;
            ListViewItem listViewX = (ListViewItem)x;
            ListViewItem listViewY = (ListViewItem)y;

            // Compare the two items
            sortOrder = ObjectCompare.Compare(listViewX.SubItems[ColumnToSort].Text, listViewY.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return sortOrder;
            }
            
            if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-sortOrder);
            }

            // Return '0' to indicate they are equal.
            return 0;
        }

        #endregion Public Methods
    }
}
