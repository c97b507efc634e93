#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance
{
	public partial class IataOtherChargeCodeMaintenanceView : BaseAsynchronousDataView, IIataOtherChargeCodeMaintenanceView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, ISynchronizeInvoke
	{
		private IIataOtherChargeCodeMaintenancePresenter m_Presenter;
		private BindingSource m_BindingSource;

		public IataOtherChargeCodeMaintenanceView(IUnityContainer unityContainer)
            : base(unityContainer)
		{
			InitializeComponent();
		}

		public void Setup(IIataOtherChargeCodeMaintenancePresenter presenter, IataOtherChargeCodeMaintenanceViewObject viewObject)
		{
			m_Presenter = presenter;

			// Create our binding source up-front.
			m_BindingSource = new BindingSource(viewObject, string.Empty);
			cbmIataOtherChargeCodeMaintenance.BindingSource = m_BindingSource;

			// Bind the command to the save button.
			BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
			ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupIataOtherChargeCodeCommand, beIataCode, x => txtIataCode.Text);

			// Set up the house lookup.
			SetupLookupEdit(lueHouseAwbDue, viewObject.HouseAirWaybillDueList, Utilities.GetMemberName<AirWaybillDue>(x => x.DisplayName), Utilities.GetMemberName<AirWaybillDue>(x => x.DueType), "Select 'Due' Type");

			// Set up the master lookup.
			SetupLookupEdit(lueMasterAwbDue, viewObject.MasterAirWaybillDueList, Utilities.GetMemberName<AirWaybillDue>(x => x.DisplayName), Utilities.GetMemberName<AirWaybillDue>(x => x.DueType), "Select 'Due' Type");

            cbmIataOtherChargeCodeMaintenance.Descriptors.Add(lueHouseAwbDue, Utilities.GetMemberName<IataOtherChargeCodeMaintenanceViewObject>(x => x.HouseDue));
            cbmIataOtherChargeCodeMaintenance.Descriptors.Add(lueMasterAwbDue, Utilities.GetMemberName<IataOtherChargeCodeMaintenanceViewObject>(x => x.MasterDue));
		}

		/// <summary>
		/// Sets up the specified lookup edit with the specified settings.
		/// </summary>
		/// <param name="lookUpEdit">The specified lookup edit to setup.</param>
		/// <param name="dataSource">The specified data source.</param>
		/// <param name="displayPropertyName">The specified display property name.</param>
		/// <param name="valuePropertyName">The specified value property name.</param>
		/// <param name="lookupColumnCaption">The specified lookup column caption.</param>
		private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string valuePropertyName, string lookupColumnCaption)
		{
			// Assign the specified data source.
			lookUpEdit.Properties.DataSource = dataSource;
			lookUpEdit.Properties.DisplayMember = displayPropertyName;
			lookUpEdit.Properties.ValueMember = valuePropertyName;

			// Create a look up column info object.
			lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
		}

		/// <summary>
		/// Handles the Key Press event of the txtIataCode control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs" /> instance containing the event data.</param>
		private void OnIataCodeKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '?')
			{
				return;
			}

			e.Handled = true;

			m_Presenter.LookupIataOtherChargeCodeCommand.Execute(txtIataCode.Text);
		}

		/// <summary>
		/// Called when the ButtonClick event is raised for the lueHouseAwbDue control.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passes the event's arguments to the delegate.</param>
		private void OnDueHouseButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				lueHouseAwbDue.EditValue = null;
			}
		}

		/// <summary>
		/// Called when the ButtonClick event is raised for the lueMasterAwbDue control.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passes the event's arguments to the delegate.</param>
		private void OnDueMasterButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				lueMasterAwbDue.EditValue = null;
			}
		}

        private void OnIataCodeValidating(object sender, CancelEventArgs e)
		{
			e.Cancel = !m_Presenter.IsIataCodeValid(txtIataCode.Text);
		}

		#region INotifyWindowClosing/Closed Members

		public void HostClosing(ref bool cancel)
		{
            if (m_Presenter != null)
            {
                m_Presenter.HostClosing(ref cancel);
            }
		}

        public void HostClosed()
		{
            if (cbmIataOtherChargeCodeMaintenance != null)
            {
                cbmIataOtherChargeCodeMaintenance.BindingSource = null;

                cbmIataOtherChargeCodeMaintenance.Dispose();
            }

			if (m_BindingSource != null)
			{
				m_BindingSource.Dispose();
			}

            BarItemClickedCommandBinder.Unbind(btnSaveAndClose);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            ButtonEditButtonClickedCommandBinder.Unbind(beIataCode);

            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }

            m_Presenter = null;
		}

		#endregion

		#region IViewInfoProvider Members

		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo();

			viewInfo.Add("info://caption", "Air Waybill Other Charge Code");
			viewInfo.Add("info://requestedSize", new Size(590, 225));
			viewInfo.Add("info://showMaximiseBox", true);
			viewInfo.Add("info://showMinimiseBox", true);
			viewInfo.Add("info://showInTaskBar", true);
			viewInfo.Add("info://viewTypeName", "view://iataOtherChargeCodeMaintenance");
			viewInfo.Add("info://minimumSize", new Size(590, 225));

			return viewInfo;
		}

		#endregion

	    #region IIataOtherChargeCodeMaintenanceView Members

	    bool IIataOtherChargeCodeMaintenanceView.Validate()
	    {
	        return Validate();
	    }

	    #endregion
	}
}
