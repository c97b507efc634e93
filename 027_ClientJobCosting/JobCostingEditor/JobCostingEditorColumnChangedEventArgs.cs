namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    using System;

    /// <summary>
    /// This is used to hold data for a Job costing editor column changed event.
    /// </summary>
    public class JobCostingEditorColumnChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the GridColumnNames of Previous column
        /// </summary>
        public GridColumnsNames PreviousColumn { get; set; }

        /// <summary>
        /// Gets or sets the GridColumnNames of Current Column
        /// </summary>
        public GridColumnsNames CurrentColumn { get; set; }

        /// <summary>
        /// Gets or sets the job costing charge line view object
        /// </summary>
        public JobCostingChargeLineViewObject JobCostingChargeLineViewObject { get; set; }
    }
}
