namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class RowDeletedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the data row.
        /// </summary>
        /// <value>The data row.</value>
        public System.Data.DataRow DataRow { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowDeletedEventArgs"/> class.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public RowDeletedEventArgs(System.Data.DataRow dataRow)
        {
            this.DataRow = dataRow;
        }
    }
}
