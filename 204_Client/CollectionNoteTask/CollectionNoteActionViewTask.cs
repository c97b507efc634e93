/*
 * A job task panel with one button for creating a collection note. Assigning Presenter binds that
 * button to the presenter's create command. The panel's close button runs the presenter's remove
 * command. Presenter must therefore be set before either button is used.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    public partial class CollectionNoteActionViewTask : JobTaskViewBase, ICollectionNoteActionViewTask
    {
        private ICollectionNoteTaskPresenter m_Presenter;

        public ICollectionNoteTaskPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // The value must be non-null, because binding reads its
                // CreateCollectionNoteCommand. Each assignment binds again.
                OnPresenterSet();
            }
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateCollectionNoteCommand, btnCreateCollectionNote);
        }

        /// <summary>
        /// Creates a new instance of <see cref="CollectionNoteActionViewTask"/>.
        /// </summary>
        public CollectionNoteActionViewTask()
        {
            InitializeComponent();
            this.Title = "Collection";
            // Runs after InitializeComponent, so these two images are appended to the list the
            // designer loaded from resources.
            imlCompletedTaskImageList.Images.Add(CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.TaskNotComplete);
            imlCompletedTaskImageList.Images.Add(CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.TaskComplete);
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            this.Presenter.RemoveTaskCommand.Execute(null);
        }

    }
}
