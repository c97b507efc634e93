// Written for the build: the exchange rate editor's view (IExchangeRateView), registered by JobCostingModule and driven by
// ExchangeRatePresenter; its designer file is not in the source. It shows the rate's code, description, currency, default flag
// and validity, and hosts the buying/selling rates grid the presenter hands it.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    /// <summary>
    /// SetPresenter must come before SetBindingSource, since binding reads the presenter's
    /// commands.
    /// </summary>
    public class ExchangeRateView : BaseAsynchronousDataView, IExchangeRateView
    {
        private readonly TextEdit txtRateCode = new TextEdit();
        private readonly TextEdit txtDescription = new TextEdit();
        private readonly ButtonEdit btnCurrency = new ButtonEdit();
        private readonly CheckEdit chkIsDefault = new CheckEdit();
        private readonly DateEdit dteValidFrom = new DateEdit();
        private readonly DateEdit dteValidTo = new DateEdit();
        private readonly Panel pnlBuyingSellingRates = new Panel { Dock = DockStyle.Fill };
        private readonly SimpleButton btnNew = new SimpleButton { Text = "New" };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "Save" };
        private IExchangeRatePresenter m_Presenter;
        private ExchangeRateViewObject m_ViewObject;

        /// <summary>
        /// The fill panel is added first because WinForms docks the controls added last first. The
        /// button bar therefore claims the top before the others, and the rates panel fills the
        /// space they leave.
        /// </summary>
        public ExchangeRateView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            var fields = new FieldTable();
            fields.Add("Rate Code", txtRateCode);
            fields.Add("Description", txtDescription);
            fields.Add("Currency", btnCurrency);
            fields.Add("Default", chkIsDefault);
            fields.Add("Valid From", dteValidFrom);
            fields.Add("Valid To", dteValidTo);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnNew, btnSave });
            Controls.Add(pnlBuyingSellingRates);
            Controls.Add(fields);
            Controls.Add(buttons);
        }

        public void SetPresenter(IExchangeRatePresenter presenter)
        {
            m_Presenter = presenter;
            // Hands the same presenter to the asynchronous base view.
            BaseHostPresenter = presenter;
        }

        /// <summary>
        /// May be called again with a new view object. The old command bindings are removed and
        /// each editor's data bindings are cleared first, so handlers and bindings from the
        /// previous object do not stay attached alongside the new ones.
        /// </summary>
        public void SetBindingSource(ExchangeRateViewObject viewObject)
        {
            m_ViewObject = viewObject;

            SimpleButtonClickCommandBinder.Unbind(btnNew);
            SimpleButtonClickCommandBinder.Unbind(btnSave);
            ButtonEditLookupKeyPressCommandBinder.Unbind(btnCurrency);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.NewCommand, btnNew);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCurrencyCode, btnCurrency);

            foreach (Control control in new Control[] { txtRateCode, txtDescription, btnCurrency, chkIsDefault, dteValidFrom, dteValidTo })
            {
                control.DataBindings.Clear();
            }

            txtRateCode.Bind(m_ViewObject, x => x.RateCode);
            txtDescription.Bind(m_ViewObject, x => x.Description);
            btnCurrency.Bind(m_ViewObject, x => x.CurrencyCode);
            chkIsDefault.Bind(m_ViewObject, x => x.IsDefault);
            dteValidFrom.Bind(m_ViewObject, x => x.ValidFrom, new UiBindingOptions { FormatString = "d" });
            dteValidTo.Bind(m_ViewObject, x => x.ValidTo, new UiBindingOptions { FormatString = "d" });
        }

        /// <summary>
        /// Replaces whatever control the panel held with the new one and fills the panel with it.
        /// The old control is removed from the panel but not disposed here.
        /// </summary>
        public void HostBuyingSellingRates(Control controlToDisplay)
        {
            pnlBuyingSellingRates.Controls.Clear();
            controlToDisplay.Dock = DockStyle.Fill;
            pnlBuyingSellingRates.Controls.Add(controlToDisplay);
        }

        /// <summary>
        /// Only EditMode.ReadOnly locks the fields and disables Save; every other mode makes them
        /// editable. New stays enabled in every mode, and the rates grid hosted in the panel is not
        /// touched.
        /// </summary>
        public void SetEditMode(EditMode editMode)
        {
            var readOnly = editMode == EditMode.ReadOnly;
            txtRateCode.Properties.ReadOnly = readOnly;
            txtDescription.Properties.ReadOnly = readOnly;
            btnCurrency.Properties.ReadOnly = readOnly;
            chkIsDefault.Properties.ReadOnly = readOnly;
            dteValidFrom.Properties.ReadOnly = readOnly;
            dteValidTo.Properties.ReadOnly = readOnly;
            btnSave.Enabled = !readOnly;
        }

        /// <summary>
        /// Unlike the consolidated invoice dialog, this view can be maximised. It starts at 600 by
        /// 450, with a minimum of 500 by 400.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Exchange Rate");
            viewInfo.Add("info://requestedSize", new Size(600, 450));
            viewInfo.Add("info://viewTypeName", "ExchangeRate");
            viewInfo.Add("info://minimumSize", new Size(500, 400));
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", true);
            return viewInfo;
        }

        /// <summary>
        /// Lets the presenter set cancel to keep the host open. Without a presenter, cancel is left
        /// as given.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>
        /// Null-conditional, so closing before a presenter is set does nothing.
        /// </summary>
        public void HostClosed()
        {
            m_Presenter?.HostClosed();
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited control validation.
        /// </summary>
        bool IExchangeRateView.Validate()
        {
            return base.Validate();
        }
    }
}
