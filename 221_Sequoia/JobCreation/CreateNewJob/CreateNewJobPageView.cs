#region Namespaces

using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using Microsoft.Practices.Unity;
using Image = System.Drawing.Image;

#endregion

namespace CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob
{
	/// <summary>
	/// View class for the create new job page view
	/// </summary>
	public partial class CreateNewJobPageView : UserControl, ICreateNewJobPageView
	{
		#region Field Definitions

		private ICreateNewJobPagePresenter m_Presenter;

		#endregion Field Definitions

		#region Public Properties

		/// <summary>
		/// Gets or sets the presenter.
		/// </summary>
		/// <value>The presenter.</value>
		public ICreateNewJobPagePresenter Presenter
		{
			get
			{
				return m_Presenter;
			}
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		/// <summary>
		/// Gets the job reference.
		/// </summary>
		/// <value>The job reference.</value>
		public string JobReference
		{
			get
			{
				return txtJobReference.Text;
			}
		}

		#endregion Public Properties

		#region C'Tors

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateNewJobPageView"/> class.
		/// </summary>
		public CreateNewJobPageView()
		{
			InitializeComponent();
			Text = Properties.Resources.CreateNewJobPageViewTabPageCaption;
			acvCustomer.Font = new System.Drawing.Font("Tahoma", 12F);
			acvCustomer.ShowPopupAfterAccountSearchedFailure = true;
		}

		#endregion C'Tors

		#region Fuctions

		/// <summary>
		/// Called when [presenter set].
		/// </summary>
		private void OnPresenterSet()
		{
		}

		/// <summary>
		/// Gets the index of the image.
		/// </summary>
		/// <param name="image">The image.</param>
		/// <returns></returns>
		private int GetImageIndex(Image image)
		{
			// compute hash of the image
			var hash = image.GetHashCode().ToString();

			// if image not already exist
			if (!imlJobTypeImages.Images.ContainsKey(hash))
			{
				// add image to collection
				imlJobTypeImages.Images.Add(hash, image);
			}

			return imlJobTypeImages.Images.IndexOfKey(hash);
		}


		/// <summary>
		/// Adds the list view item.
		/// </summary>
		/// <param name="title">The title.</param>
		/// <param name="icon">The icon.</param>
		/// <param name="jobBuilder">The job builder.</param>
		public void AddListViewItem(string title, Image icon, IJobBuilder jobBuilder)
		{
			// add the item to view
			var newItem = lstJobTypes.Items.Add(title);

			// set job icon
			newItem.ImageIndex = GetImageIndex(icon);

			// cache the job builder
			newItem.Tag = jobBuilder;
		}

		/// <summary>
		/// Selects the type of the job.
		/// </summary>
		/// <param name="typeOfJob">The type of job.</param>
		public void SelectJobType(TypeOfJob typeOfJob)
		{
			foreach (ListViewItem item in lstJobTypes.Items)
			{
				// if job type is selected one
				if (((IJobBuilder)item.Tag).TypeOfJob == typeOfJob)
				{
					item.Selected = true;

					Presenter.JobBuilderSelectedCommand.Execute(item.Tag);

					break;
				}
			}
		}

		/// <summary>
		/// Called when list job type selection is changed
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.ListViewItemSelectionChangedEventArgs"/> instance containing the event data.</param>
		private void OnListViewItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// if there is a item is selected
			if (e.Item != null && e.Item.Tag != null && e.Item.Tag is IJobBuilder && e.IsSelected)
			{
				Presenter.JobBuilderSelectedCommand.Execute(e.Item.Tag);
			}
			else
			{
				// no real selection item has been made notify to presenter
				Presenter.JobBuilderSelectedCommand.Execute(null);
			}

		}


		/// <summary>
		/// Sets the relationship control presenter.
		/// </summary>
		/// <param name="relationshipLookupControlPresenter">The relationship lookup control presenter.</param>
		/// <param name="persistenceController">The persistence controller.</param>
		public void SetRelationshipControlPresenter(RelationshipControl.IRelationshipLookupControlPresenter relationshipLookupControlPresenter,
            IPersistenceController persistenceController)
		{
			relationshipLookupControlPresenter.SetViewToPresent(rlcConsignorConsignee, persistenceController);
		}

        public void ConfigureCustomerAccountPresenter(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            acvCustomer.Presenter.Configure(unityContainer, persistenceController);
            acvCustomer.AccountChanged += OnCustomerAccountChanged;
        }

        /// <summary>
        /// Called when [customer label clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnCustomerLabelClick(object sender, System.EventArgs e)
        {
            Presenter.ViewCustomerCommand.Execute(null);
        }

        /// <summary>
        /// Resets the customer.
        /// </summary>
        /// <param name="account">The account.</param>
        public void ResetCustomer(Account account)
        {
            acvCustomer.Presenter.SetAccount(account);
        }

        #region Private functions

        /// <summary>
        /// Called when [account changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CYRETIX.Common.EventArgs{CYRETIX.Sequoia.BusinessObjectModel.Account}"/> instance containing the event data.</param>
        private void OnCustomerAccountChanged(object sender, EventArgs<Account> e)
        {
            Presenter.CustomerChangedCommand.Execute(e.Data);
        }

        #endregion

        /// <summary>
        /// Sets the job reference.
        /// </summary>
        /// <param name="jobReference">The job reference.</param>
        public void SetJobReference(string jobReference)
        {
            if (!string.IsNullOrEmpty(jobReference))
            {
                txtJobReference.Text = jobReference;
            }
        }

		/// <summary>
		/// Sets the customer.
		/// </summary>
		/// <param name="customer">The customer.</param>
		public void SetCustomer(Account customer)
		{
			acvCustomer.Presenter.SetAccount(customer);
			Presenter.CustomerChangedCommand.Execute(customer);
		}

		/// <summary>
		/// Validates the view.
		/// </summary>
		/// <returns>True when validation succeeded.</returns>
		bool ICreateNewJobPageView.Validate()
		{
			return Validate();
		}

		#endregion
	}
}
