/*
 * Runs a modal dialog for editing a list of items in a toolbar grid. SetupPresenter wraps the
 * incoming values in a view object, builds the grid with optional add and remove buttons, and
 * binds the grid to that object's list. The add, remove and accept handlers validate through the
 * view and change the list through the view object, which tracks whether anything changed. When
 * the host closes the dialog, HostClosing asks to save only for valid, changed data, and
 * GetDialogOutput returns a copy of the final items.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.AdditionalListControl
{
    public class ShowAdditionalListDialogPresenter<T> : IShowAdditionalListDialogPresenter<T> where T : class, INotifyPropertyChanged, ICanBeEmpty, new()
    {
        readonly IShowAdditionalListDialogView m_View;
        readonly IToolbarGridPresenter<T> m_AdditionalListPresenter;
        BindingList<T> m_BindingList;
        private readonly IMessageBoxService m_MessageBoxService;
        AdditionalListDialogViewObject<T> m_ViewObject;
        AdditionalListDialogArgs m_AdditionalListDialogArgs;

        public object View { get { return m_View; } }

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        private ICommand AddAdditionalValueCommand { get; set; }
        private ICommand RemoveAdditionalValueCommand { get; set; }

        public ICommand AcceptChangesCommand { get; private set; }

        /// <summary>
        /// Commands are created before the view receives this presenter, so AcceptChangesCommand is
        /// already set when the view can call it. SetupPresenter must still run before any handler,
        /// since the view object is null until then.
        /// </summary>
        public ShowAdditionalListDialogPresenter(
            IToolbarGridPresenter<T> additionalListPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IShowAdditionalListDialogView view,
            IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_MessageBoxService = messageBoxService;
            m_AdditionalListPresenter = additionalListPresenter;
            CreateCommands(delegateCommandFactory);
            m_View.SetupPresenter(this);
        }

        public object GetDialogOutput()
        {
           // ToList makes a new list, so later edits to the bound list do not change what the
           // caller got.
           return m_ViewObject.AdditionalItems.ToList();
        }

        public void SetupPresenter(IList<T> currentListValues, AdditionalListDialogArgs additionalListDialogArgs)
        {
            m_AdditionalListDialogArgs = additionalListDialogArgs;
            m_ViewObject = new AdditionalListDialogViewObject<T>(currentListValues);
            SetupGrid(additionalListDialogArgs);
            m_View.SetDialogCaption(additionalListDialogArgs.DialogCaption);
        }

        /// <summary>
        /// Only the first selected row is removed, and a null or empty selection does nothing. The
        /// prompt reads "this " plus the entity name, and any answer but Yes leaves the list
        /// unchanged.
        /// </summary>
        private void RemoveAdditionalValueCommandHandler(object obj)
        {
            List<T> listOfSelectedRows = m_AdditionalListPresenter.SelectedRows;
            T rowToDelete = listOfSelectedRows != null ? listOfSelectedRows.FirstOrDefault() : default(T);

            if (rowToDelete == null) return;

            string message = string.Format("this {0}", m_AdditionalListDialogArgs.EntityFriendlyName);

            var promptDeleteResultCommand = m_MessageBoxService.PromptDelete(message);

            if (promptDeleteResultCommand != PromptDeleteResult.Yes) return;

            m_ViewObject.RemoveItem(rowToDelete);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            AddAdditionalValueCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddAdditionalValueCommandHandler);
            RemoveAdditionalValueCommand = delegateCommandFactory.CreateDelegateCommand<object>(RemoveAdditionalValueCommandHandler);
        }

        private void AddAdditionalValueCommandHandler(object obj)
        {
            // For example, if the last item reports IsEmpty, no row is added. With an empty list,
            // a first row is always added once validation passes.
            if (m_View.Validate())
            {
                var lastItem = m_ViewObject.AdditionalItems.LastOrDefault();

                // Do not add a new blank row when the latest item is empty
                if (lastItem != null && lastItem.IsEmpty) return;

                var newView = new T();
                m_ViewObject.AddItem(newView);
            }
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // IsDirty is cleared only after AcceptCommand runs, so a following HostClosing returns
            // without asking to save. Failed validation leaves both untouched.
            if (m_View.Validate())
            {
                AcceptCommand.Execute(obj);
                m_ViewObject.IsDirty = false;
            }
        }

        /// <summary>
        /// The grid is built and given its toolbar before its control is placed in the view and
        /// bound to the view object's list. Add and remove buttons exist only when the dialog is
        /// editable; read-only mode instead marks every row read-only.
        /// </summary>
        private void SetupGrid(AdditionalListDialogArgs additionalListDialogArgs)
        {
            m_AdditionalListPresenter.BuildGrid(additionalListDialogArgs.GridBuilderName);
            m_AdditionalListPresenter.AddStaticToolbarItem(additionalListDialogArgs.GridCaption, null, 0.0f);
            m_AdditionalListPresenter.RemoveExpandControl();

            if (additionalListDialogArgs.IsReadOnly == false)
            {
                m_AdditionalListPresenter.AddToolbarItemOnly("", Resources.Add, 0, AddAdditionalValueCommand, DevExpress.XtraBars.BarItemLinkAlignment.Right);
                m_AdditionalListPresenter.AddToolbarItemOnly("", Resources.clear, 10, RemoveAdditionalValueCommand, DevExpress.XtraBars.BarItemLinkAlignment.Right);
            }

            // ReSharper disable once PossibleNullReferenceException
            m_View.SetupGrid(m_AdditionalListPresenter.View as System.Windows.Forms.Control);

            m_BindingList = m_ViewObject.AdditionalItems;

            m_AdditionalListPresenter.DataSource = m_BindingList;

            if (additionalListDialogArgs.IsReadOnly)
                m_AdditionalListPresenter.MakeReadOnlyRow = (obj => true);
        }

        /// <summary>
        /// Called by the host view or host presenter when IDialogService 
        /// is in the process of closing the dialog
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            // If validation fails or nothing changed, cancel keeps the value the caller passed in
            // and no prompt appears.
            if (m_View.Validate() == false) return;

            if (m_ViewObject.IsDirty == false) return;
            
            PromptUserToSaveAndProcess(out cancel);
        }

        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            // Cancel keeps the dialog open, and Discard closes it without saving. Save runs the
            // accept command, which validates again, and then lets the dialog close. Any other
            // result throws.
            var result = m_MessageBoxService.PromptSave();
            switch (result)
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.Discard:
                    cancel = false;
                    break;
                case PromptSaveResult.Save:
                    AcceptChangesCommand.Execute(null);
                    cancel = false;
                    break;
                default: throw new ArgumentOutOfRangeException();

            }
        }
    }

}
