using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    /// <summary>
    /// Defines the behaviour of the UI element that visualises and allows editing
    /// of a single declaration entity
    /// </summary>
    public interface IDeclarationEditorHostView : ISequoiaView, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the master binding source
        /// </summary>
        /// <param name="bindingSource"></param>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Sets the window container's caption
        /// </summary>
        /// <param name="declaration">The title holder for the caption</param>
        void SetWindowCaption(Declaration declaration);

        /// <summary>
        /// Configures the editor to allow the import of a supplementary declaration
        /// </summary>
        void SetupOfflineImportSupplementaryDeclaration();
        
        /// <summary>
        /// Gets or sets the presenter for this view
        /// </summary>
        IDeclarationEditorHostPresenter Presenter { get; set; }

        /// <summary>
        /// Shows the header of the page
        /// </summary>
        void SetHeaderPage(Control controlToDisplay);

        /// <summary>
        /// Shows the item page
        /// </summary>
        void SetItemPage(Control controlToDisplay);

        /// <summary>
        /// Asks the view to validate itself and ensure the user sees all
        /// errors.
        /// </summary>
        /// <returns>Indicates whether validation was successful or not.</returns>
        bool Validate();

        /// <summary>
        /// Gets the control that displays the notification list.
        /// </summary>
        INotificationManager ValidationNotification { get; }

        /// <summary>
        /// Suspends layout.
        /// </summary>
        void SuspendLayout();

        /// <summary>
        /// Resumes layout.
        /// </summary>
        void ResumeLayout();

        /// <summary>
        /// Converts the ODISD into a standard ISD declaration.
        /// </summary>
        void ConvertToIsdDeclaration();

        /// <summary>
        /// Utility to change the ui so the user knows a declaration has been cloned and
        /// users should know they must enter Ucr Type B and number
        /// </summary>
        void SetControlsForClonedOisdDeclaration();
    }
}
