using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    /// <summary>
    /// Defines the behaviour of a user control that allows an application to edit details of a
    /// crm produced document
    /// </summary>
    public interface IProducedDocumentEditorView
    {
        /// <summary>
        /// Gets or sets the presenter which controls general application logic for this view
        /// </summary>
        IProducedDocumentEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Updates the editor control binding context to the specified value
        /// </summary>
        /// <param name="source">The model object to read data from and write data to</param>
        /// <param name="persistenceController">The persistence controller that dictates the data context used by the view</param>
        void SetBindingSource(BindingSource source, IPersistenceController persistenceController);

        /// <summary>
        /// Applies a predictive text entry-box for the supplied provider to first field - document code
        /// </summary>
        /// <param name="cpcCodePredictiveTextProvider">The predictive text provider to use</param>
        void ApplyPredictiveTextToCpcCode(ISequoiaEntityPredictiveTextProvider cpcCodePredictiveTextProvider);

        /// <summary>
        /// Notifies the view as to whether the host is closing.
        /// </summary>
        void HostClosed();
    }
}
