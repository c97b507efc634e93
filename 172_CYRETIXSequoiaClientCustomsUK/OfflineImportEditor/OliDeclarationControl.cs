/*
 * A WinForms editor view for one offline-import declaration that draws its data and commands from
 * a presenter supplied after construction. SetPresenter stores the presenter, adds the bindings
 * that need its lookup lists and view object, and then wires the account-lookup, save and delete
 * commands to the editors and toolbar buttons. Closing and closed notices from the host pass to
 * the presenter, and the closed notice also detaches the toolbar command binders. The presenter
 * can switch the warehouse and site fields between input and read-only.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using CYRETIX.Sequoia.Client.Interface.Views;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using DataConverter = FensaFen.UI.DataConverter;
using ISite = CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.ISite;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    public partial class OliDeclarationEditorView : DevExpress.XtraEditors.XtraUserControl, IOliDeclarationEditorView, INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, IViewInfoProvider
    {
        /// <summary>
        /// Stays null until SetPresenter runs, so the host callbacks below check it before use.
        /// </summary>
        private IOliDeclarationPresenter m_Presenter = null;

        #region Constructors

        public OliDeclarationEditorView(IUnityContainer unityContainer)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which is where txtWarehouseId is created.
            txtWarehouseId.SetupControl(unityContainer);
        }

        #endregion Constructors

        #region IOliDeclarationEditorView Members

        bool IOliDeclarationEditorView.Validate()
        {
            // Exposes the inherited control validation through the view interface.
            return base.Validate();
        }
        public void SetPresenter(IOliDeclarationPresenter presenter)
        {
            m_Presenter = presenter;

            // Both helpers read members of m_Presenter, so it has to be assigned first.
            SetupCustomBindings();
            BindCommands();
        }


        /// <summary>
        /// Adds the bindings that depend on presenter data, beside those the designer registered,
        /// then attaches the presenter's view object as the binding source once every descriptor is
        /// in place.
        /// </summary>
        private void SetupCustomBindings()
        {
            cbmOliDeclaration.Descriptors.Add(new ControlBindingDescriptor(cboCpcCode, typeof(OliDeclarationViewObject), CYRETIX.Common.Utilities.GetMemberName<OliDeclarationViewObject>(
                x => x.CpcCode), new DataConverter(typeof(OliDeclarationViewObject), FensaFen.UI.Editability.Input)));

            //Lookup bindings
            //Declaration Type
            var declTypeConverter = new FensaFen.UI.ListConverter(m_Presenter.DeclarationSubTypes.ToList(),
                                                      FensaFen.UI.Editability.Input, true, CYRETIX.Common.Utilities.GetMemberName<IDeclarationTypeLookup>
                                                                                                   (x => x.Code));

            // OnPropertyChanged pushes each new selection to the view object at once, not when the
            // editor is validated.
            cbmOliDeclaration.Descriptors.Add(new ControlBindingDescriptor(lueDeclarationType, typeof(OliDeclarationViewObject), CYRETIX.Common.Utilities.GetMemberName<OliDeclarationViewObject>(x => x.DeclarationSubType),
                                                  declTypeConverter, DataSourceUpdateMode.OnPropertyChanged));

            //Warehouse Site
            var lueSiteConverter = new FensaFen.UI.ListConverter(m_Presenter.SitesList,
                                                     FensaFen.UI.Editability.Input, true, CYRETIX.Common.Utilities.GetMemberName<ISite>
                                                                                                   (x => x.ShortCode));
            // The site list is keyed by each site's ShortCode, as the declaration types are keyed
            // by Code.
            cbmOliDeclaration.Descriptors.Add(new ControlBindingDescriptor(lueSite, typeof(OliDeclarationViewObject), CYRETIX.Common.Utilities.GetMemberName<OliDeclarationViewObject>(
                x => x.Site), lueSiteConverter, DataSourceUpdateMode.OnPropertyChanged));

            cbmOliDeclaration.BindingSource = new BindingSource(m_Presenter.ViewObject, string.Empty);
        }

        /// <summary>
        /// Binds commands only; it is run from SetPresenter, so it needs the presenter set.
        /// </summary>
        private void BindCommands()
        {
            //handle authorised trader lookup command
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupAccountCommand, beAuthorisedTrader, b => b.Text);
            // The same lookup command is bound twice so that both a key press and a button click
            // in the editor raise it, each passing the editor's text.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupAccountCommand, beAuthorisedTrader, b => b.Text);

            //save/delete button command bindings
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave, x => m_Presenter.ViewObject.WrappedEntity);
            // The lambda reads the presenter's view object when the binder calls it and hands over
            // its wrapped entity.
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete, x => m_Presenter.ViewObject.WrappedEntity);
        }

        /// <summary>
        /// Passes the closing request on to the presenter, which may cancel it
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
            {
                m_Presenter.HostClosing(ref cancel);
            }
        }

        /// <summary>
        /// Process anything which is needed once the form has closed
        /// </summary>
        public void HostClosed()
        {
            // The toolbar binders are removed even when no presenter was ever set.
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);

            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }
        }

        public IViewInfo GetViewInfo()
        {
            ViewInfo info = new ViewInfo();
            info.Add("info://caption", "Offline Import OLI Declaration");
            // Requested and minimum sizes are equal, so the window opens at its smallest allowed
            // size.
            info.Add("info://requestedSize", new Size(700, 270));
            info.Add("info://minimumSize", new Size(700, 270));
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://showInTaskBar", true);
            info.Add("info://viewTypeName", "view://oliDeclarationEditor/");
            return info;
        }

        public void ApplyPredictiveTextToCpcCode(ISequoiaEntityPredictiveTextProvider cpcCodePredictiveTextProvider)
        {
            cpcCodePredictiveTextProvider.ManageControl(cboCpcCode);
        }

        #endregion

        #region Event Handlers

        /*Flow of delegated events from DevExpress editors: 
         * DevExpress editors depending on FensaFen.UI.WinForms for databinding 
         * so any handling of changed events must be done as below
        */
        private void OnCboCpcCodeEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A non-string value becomes null here and is let through, like an empty one, so the
            // field can be cleared.
            var value = e.NewValue as string;
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            // For example an 8-character code is rejected by cancelling the change, which leaves
            // the previous value in place; 7 matches the editor's MaxLength.
            if (value.Length > 7)
            {
                e.Cancel = true;
            }
        }

        #endregion


        public void EnableWarehouse(bool enable)
        {
            txtWarehouseId.Properties.ReadOnly = !enable;
        }

        /// <summary>
        /// Uses the descriptor added for lueSite in SetupCustomBindings, so it can only work after
        /// SetPresenter.
        /// </summary>
        public void EnableSite(bool enable)
        {
            //need to change the readonly value, or grid gets refreshed and causes formatting issues
            cbmOliDeclaration.Descriptors.Get(lueSite).DataConverter.Editability = (enable ? FensaFen.UI.Editability.Input : FensaFen.UI.Editability.ReadOnly);
        }
    }
}
