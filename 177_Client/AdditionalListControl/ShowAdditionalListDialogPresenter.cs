/*
 * Drives a modal dialog that edits a list of T in a toolbar grid. The constructor creates the
 * commands and hands itself to the view. SetupPresenter then wraps the incoming list in a view
 * object, builds the grid and toolbar, binds the BindingList and sets the caption. Every command
 * and GetDialogOutput depend on that call. Adds and removes go through the view object, so its
 * dirty flag tracks edits. Accepting validates, runs the host-supplied AcceptCommand and clears
 * the flag. Closing while dirty and valid prompts to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public class ShowAdditionalListDialogPresenter<T> : IShowAdditionalListDialogPresenter<T>
        where T : class, INotifyPropertyChanged, ICanBeEmpty, new()
    {
        private readonly IShowAdditionalListDialogView m_View;
        private readonly IToolbarGridPresenter<T> m_AdditionalListPresenter;
        /// <summary>
        /// The same instance as m_ViewObject.AdditionalItems, kept as the grid's data source.
        /// </summary>
        private BindingList<T> m_BindingList;
        private readonly IMessageBoxService m_MessageBoxService;

        private AdditionalListDialogViewObject<T> m_ViewObject;
        private AdditionalListDialogArgs m_AdditionalListDialogArgs;

        public object View => m_View;

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Set from outside. AcceptChangesCommand calls AcceptCommand, so it must be assigned
        /// before OK or Yes-to-save.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptChangesCommand { get; private set; }
        private ICommand AddAdditionalValueCommand { get; set; }
        private ICommand RemoveAdditionalValueCommand { get; set; }

        public ShowAdditionalListDialogPresenter(IToolbarGridPresenter<T> additionalListPresenter, IDelegateCommandFactory delegateCommandFactory, IShowAdditionalListDialogView view, IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_MessageBoxService = messageBoxService;
            m_AdditionalListPresenter = additionalListPresenter;

            CreateCommands(delegateCommandFactory);
            m_View.SetupPresenter(this);
        }

        public object GetDialogOutput()
        {
            // ToList returns a new list holding the current items, so the dialog output is a
            // snapshot.
            return m_ViewObject.AdditionalItems.ToList();
        }

        public void SetupPresenter(IList<T> currentListValues, AdditionalListDialogArgs additionalListDialogArgs)
        {
            m_AdditionalListDialogArgs = additionalListDialogArgs;
            m_ViewObject = new AdditionalListDialogViewObject<T>(currentListValues);

            SetupGrid(additionalListDialogArgs);

            m_View.SetDialogCaption(additionalListDialogArgs.DialogCaption);
        }

        private void RemoveAdditionalValueCommandHandler(object obj)
        {
            // Only the first selected row is removed. If SelectedRows is null or empty, nothing
            // happens.
            var selectedRow = m_AdditionalListPresenter.SelectedRows?.FirstOrDefault();
            if (selectedRow == null)
            {
                return;
            }

            // For example, EntityFriendlyName "seal" produces "this seal" in the delete prompt.
            var recoardDescription = $"this {m_AdditionalListDialogArgs.EntityFriendlyName}";

            var response = m_MessageBoxService.PromptDelete(recoardDescription);

            // Any answer but Yes leaves the list unchanged.
            if (response != PromptDeleteResult.Yes)
            {
                return;
            }

            m_ViewObject.RemoveItem(selectedRow);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The constructor runs this before SetupPresenter, so the add and remove commands
            // exist when SetupGrid attaches them.
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            AddAdditionalValueCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddAdditionalValueCommandHandler);
            RemoveAdditionalValueCommand = delegateCommandFactory.CreateDelegateCommand<object>(RemoveAdditionalValueCommandHandler);
        }

        private void AddAdditionalValueCommandHandler(object obj)
        {
            // Validation runs first, so an invalid row blocks adding another.
            if (!m_View.Validate())
            {
                return;
            }
            
            var lastAdditionalSeal = m_ViewObject.AdditionalItems.LastOrDefault();

            // A blank trailing row blocks adding another. An empty list passes, because
            // LastOrDefault returns null.
            if (lastAdditionalSeal != null && lastAdditionalSeal.IsEmpty)
            {
                return;
            }

            if (m_AdditionalListDialogArgs.MaximumNumberOfRows.HasValue)
            {
                // For example, with MaximumNumberOfRows 3 and 3 rows, the alert shows and no row
                // is added. With 2 rows, adding makes 3.
                if (m_ViewObject.AdditionalItems.Count >= m_AdditionalListDialogArgs.MaximumNumberOfRows.Value)
                {
                    m_MessageBoxService.Alert($"Add {m_AdditionalListDialogArgs.EntityFriendlyName}", $"Unable to add {m_AdditionalListDialogArgs.EntityFriendlyName}", $"The maximum amount of {m_AdditionalListDialogArgs.MaximumNumberOfRows.Value} {m_AdditionalListDialogArgs.EntityFriendlyName} has been reached");
                    return;
                }
            }

            // The new() constraint supplies a blank row. AddItem subscribes to it and marks the
            // list dirty.
            m_ViewObject.AddItem(new T());
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }

            AcceptCommand.Execute(obj);
            // The flag is cleared only after AcceptCommand returns. If AcceptCommand throws, the
            // list stays dirty.
            m_ViewObject.IsDirty = false;
        }

        private void SetupGrid(AdditionalListDialogArgs additionalListDialogArgs)
        {
            m_AdditionalListPresenter.BuildGrid(additionalListDialogArgs.GridBuilderName);
            m_AdditionalListPresenter.AddStaticToolbarItem(additionalListDialogArgs.GridCaption);
            m_AdditionalListPresenter.RemoveExpandControl();

            // Read-only mode leaves out the add and remove buttons. DownArrowCommand below is
            // still assigned in every case.
            if (!additionalListDialogArgs.IsReadOnly)
            {
                m_AdditionalListPresenter.AddToolbarItemOnly("", Resources.additionalItemAdd, 0, AddAdditionalValueCommand, DevExpress.XtraBars.BarItemLinkAlignment.Right);
                m_AdditionalListPresenter.AddToolbarItemOnly("", Resources.additionalItemClear, 10, RemoveAdditionalValueCommand, DevExpress.XtraBars.BarItemLinkAlignment.Right);
            }
            m_AdditionalListPresenter.DownArrowCommand = AddAdditionalValueCommand;

            // The grid's View is cast with as, so a view that is not a Control is passed as null.
            m_View.SetupGrid(m_AdditionalListPresenter.View as System.Windows.Forms.Control);

            // Binds only after the grid control is hosted in the view.
            m_BindingList = m_ViewObject.AdditionalItems;
            m_AdditionalListPresenter.DataSource = m_BindingList;

            if (additionalListDialogArgs.IsReadOnly)
            {
                // The predicate returns true for every row, so read-only mode locks all of them.
                m_AdditionalListPresenter.MakeReadOnlyRow = o => true;
            }
        }

        public void HostClosing(ref bool cancel)
        {
            // On invalid input, this returns without touching cancel, so the caller's value
            // decides the close.
            if (!m_View.Validate())
            {
                return;
            }

            // A clean list closes without a prompt.
            if (!m_ViewObject.IsDirty)
            {
                return;
            }

            PromptUserToSaveAndProcess(out cancel);
        }

        /// <summary>
        /// Cancel keeps the dialog open. No closes without accepting. Yes accepts through
        /// AcceptChangesCommand and then closes. Any other result throws.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            var promptResponse = m_MessageBoxService.PromptSave();

            switch (promptResponse)
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.No:
                    cancel = false;
                    break;
                case PromptSaveResult.Yes:
                    // HostClosing has already validated, so this normally reaches AcceptCommand
                    // and clears the dirty flag.
                    AcceptChangesCommand.Execute(null);
                    cancel = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
