/*
 * Shows a job task panel titled "Delivery" whose single designer button runs the presenter's
 * create-delivery-note command. The button is wired only when the Presenter property is assigned,
 * and closing the panel runs the presenter's remove-task command, so the presenter must be set
 * before either can be used.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask {
    /// <summary>
    /// A view of for the delivery note action view.
    /// </summary>
    public partial class DeliveryNoteActionViewTask : JobTaskViewBase, IDeliveryNoteActionViewTask
    {
        private IDeliveryNoteTaskPresenter m_Presenter;

        public DeliveryNoteActionViewTask() {
            this.InitializeComponent();
            base.Title = "Delivery";

            // The not-complete image is added before the complete image, so they take indexes 0
            // and 1 in the image list.
            imlCompletedTaskImageList.Images.Add(Infrastructure.Properties.Resources.TaskNotComplete);
            imlCompletedTaskImageList.Images.Add(Infrastructure.Properties.Resources.TaskComplete);
        }

        private void OnCloseButtonClicked(object sender, System.EventArgs e) {
            m_Presenter.RemoveTaskCommand.Execute(null);
        }

        private void OnPresenterSet() {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateDeliveryNoteCommand, btnCreateDeliveryNote);
        }

        /// <summary>
        /// The presenter of the view.
        /// </summary>
        public IDeliveryNoteTaskPresenter Presenter
        {
            set
            {
                m_Presenter = value;
                // Each assignment binds the create button to the command of the newly assigned
                // presenter.
                OnPresenterSet();
            }
            get
            {
                return m_Presenter;
            }
        }
    }
}
