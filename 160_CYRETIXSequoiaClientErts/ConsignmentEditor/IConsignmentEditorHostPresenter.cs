using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenters specific to the consignment host.
    /// </summary>
    public interface IConsignmentEditorHostPresenter : IConsignmentEditorHostBasePresenter
    {
        /// <summary>
        /// Gets the finalise erts record command.
        /// </summary>
        ICommand FinaliseErtsRecordCommand { get; }

        /// <summary>
        /// Deletes the split.
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        void DeleteSplit(ErtsInventory ertsInventory);
    }
    #endregion
}
