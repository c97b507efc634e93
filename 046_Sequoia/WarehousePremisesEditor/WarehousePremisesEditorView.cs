using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using DevExpress.XtraBars;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using ListConverter = FensaFen.UI.ListConverter;

namespace CYRETIX.Sequoia.Client.Core.WarehousePremisesEditor
{
	/// <summary>
	/// This control is used for the presentation of the warehouse premises editor
	/// </summary>
	public partial class WarehousePremisesEditorView : UserControl, IWarehousePremisesEditorView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WarehousePremisesEditorView"/> class.
		/// </summary>
		public WarehousePremisesEditorView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets the presenter associated with this view
		/// </summary>
		protected IWarehousePremisesEditorPresenter Presenter { get; private set; }

		/// <summary>
		/// Sets the binding source.
		/// </summary>
		/// <param name="source">The source.</param>
		public void SetBindingSource(BindingSource source)
		{
			cbmWarehousePremises.BindingSource = source;
		}

		/// <summary>
		/// Applies the list builder.
		/// </summary>
		/// <param name="listBuilder">The lookup builder.</param>
		/// <remarks>List builders are used for define lookup lists that require additional configuration.</remarks>
		public void ApplyListBuilder(IListBuilder listBuilder)
		{
			listBuilder.BuildList(cbmWarehousePremises);
		}

		/// <summary>
		/// Sets the presenter.
		/// </summary>
		/// <param name="presenter">The presenter.</param>
		public void SetPresenter(IWarehousePremisesEditorPresenter presenter)
		{
			Presenter = presenter;

			BindControlCommands();

			cbmWarehousePremises.Descriptors.Add(new ControlBindingDescriptor(elcCountry, typeof(WarehousePremises),
				EntityPropertyDescriptors.WarehousePremises.Country.Name, new DefaultConverter(Editability.Always)));
		}

		private void BindControlCommands()
		{
			BindCommand(Presenter.NewCommand, btnNew);
			BindCommand(Presenter.SaveCommand, btnSave);
			BindCommand(Presenter.DeleteCommand, btnDelete);

			LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCountryCommand, elcCountry);
			ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCdsSupervisingOffice, beCdsSupervisingOffice);
			ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCdsSupervisingOffice, beCdsSupervisingOffice);
		}

		private void UnbindCommand(BarButtonItem buttonToUnbind)
		{
			BarItemClickedCommandBinder.Unbind(buttonToUnbind);
		}

		private void BindCommand(ICommand commandToBind, BarButtonItem buttonToBind)
		{
			if (commandToBind == null)
			{
				return;
			}

			BarItemClickedCommandBinder.Bind<object>(commandToBind, buttonToBind, b => cbmWarehousePremises.BindingSource.Current);
		}

		/// <summary>
		/// Gets the view's info if it's available.
		/// </summary>
		/// <returns>ViewInfo for this view. null if there is no info for this view.</returns>
		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo();
			((IViewInfo)viewInfo).Add("info://caption", "Warehouse Premises");
			((IViewInfo)viewInfo).Add("info://requestedSize", new Size(528, 370));
			((IViewInfo)viewInfo).Add("info://viewTypeName", "WarehousePremisesEditor");

			return viewInfo;
		}

		/// <summary>
		/// Called when the parent view is about to be closed.
		/// </summary>
		/// <param name="cancel">if set to <c>true</c> the close operation will be cancelled.</param>
		public void HostClosing(ref Boolean cancel)
		{
			Presenter.HostClosing(ref cancel);
		}

		/// <summary>
		/// Called after the parent view is closed.
		/// </summary>
		public void HostClosed()
		{
			Presenter.HostClosed();

			// unbind and clean up command handlers
			UnbindCommand(btnNew);
			UnbindCommand(btnSave);
			UnbindCommand(btnDelete);

			LookupControlShowLookupCommandBinder.Unbind(elcCountry);
			ButtonEditButtonClickedCommandBinder.Unbind(beCdsSupervisingOffice);
			ButtonEditLookupKeyPressCommandBinder.Unbind(beCdsSupervisingOffice);
		}

		private void CdsSupervisingOfficeValidating(object sender, CancelEventArgs e)
		{
            if (String.IsNullOrEmpty(beCdsSupervisingOffice.Text))
			{
				return;
			}

			if (beCdsSupervisingOffice.Text.Length != 8)
			{
				e.Cancel = true;
			}
		}

        bool IWarehousePremisesEditorView.Validate()
        {
            return Validate();
        }
	}
}
