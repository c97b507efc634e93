/*
 * Presenter for a movement editor page that shows a transit movement's external references in a
 * grid and lets the user add or remove them. The constructor creates the add and remove commands.
 * SetupPage must then be called with the movement view object: it builds the grid, wires the
 * commands and binds the grid to the view object's list. Each add or remove changes both the
 * wrapped entity's ExternalReferences and the view object's list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using DevExpress.XtraBars;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    public class MovementExternalReferencesPagePresenter : IMovementExternalReferencesPagePresenter, Contracts.ICtcMovementEditorPagePresenter
    {
        #region Fields

        private readonly IMovementDocumentsPageView m_View;
        private readonly IToolbarGridPresenter<CtcMovementExternalReferencesViewObject> m_ListPresenter;
        /// <summary>
        /// Set by SetupPage and null until then, so SetupGrid and both command handlers rely on
        /// SetupPage having run first.
        /// </summary>
        private CtcMovementViewObject m_ViewObject;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Starts as an empty placeholder and is replaced in SetupGrid by the view object's own
        /// ExternalReferences list, which PreventCreatingBlankRows then edits.
        /// </summary>
        private BindingList<CtcMovementExternalReferencesViewObject> m_BindingList;

        #endregion

        #region Constructors

        public MovementExternalReferencesPagePresenter(
            IToolbarGridPresenter<CtcMovementExternalReferencesViewObject> listPresenter
            , IDelegateCommandFactory delegateCommandFactory
            , IMovementDocumentsPageView view
            , IDomainEntitiesProvider domainEntitiesProvider
            , IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_ListPresenter = listPresenter;

            m_BindingList = new BindingList<CtcMovementExternalReferencesViewObject>();

            // Commands exist before SetupPage because SetupGrid attaches these same instances to
            // the toolbar, context menu and down-arrow.
            CreateCommands(delegateCommandFactory);
        }

        #endregion

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AddExternalReferenceCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddExternalReferenceCommandHandler);
            RemoveExternalReferenceCommand = delegateCommandFactory.CreateDelegateCommand<object>(RemoveExternalReferenceCommandHandler);
        }

        private void RemoveExternalReferenceCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            // Only a single selected row is removed; with none or several selected the command
            // does nothing.
            if (!selectedRows.Any())
            {
                return;
            }

            if (selectedRows.Count > 1)
            {
                return;
            }

            var row = selectedRows.First();

            var result = m_MessageBoxService.PromptDelete(row.Code);

            // Anything other than an explicit Yes to the prompt, which shows the row's Code,
            // leaves both collections untouched.
            if (result != PromptDeleteResult.Yes)
            {
                return;
            }

            // The entity leaves the wrapped movement first and the row leaves the view object's
            // list second, keeping the two collections in step.
            m_ViewObject.WrappedEntity.ExternalReferences.Remove(row.WrappedEntity);

            m_ViewObject.RemoveExternalReference(row);
        }

        private void AddExternalReferenceCommandHandler(object obj)
        {
            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementExternalReference>();

            m_ViewObject.WrappedEntity.ExternalReferences.Add(entity);
            m_ViewObject.AddExternalReference(new CtcMovementExternalReferencesViewObject(entity));

            PreventCreatingBlankRows();
        }

        /// <summary>
        /// Stops blank rows from piling up, where blank means both Code and Reference are null or
        /// empty. For example, with rows [A, blank, blank], items holds the two blank rows; the
        /// last of them is dropped from the list and its entity from the movement, leaving [A,
        /// blank].
        /// </summary>
        private void PreventCreatingBlankRows()
        {
            // A lone row is kept even when blank, so the first add on an empty page keeps its row.
            if (m_BindingList.Count == 1)
            {
                return;
            }

            var items = m_BindingList.Where(item => string.IsNullOrEmpty(item.Code) && string.IsNullOrEmpty(item.Reference)).ToList();

            // Zero or one blank row is allowed; pruning starts at the second.
            if (items.Count < 2)
            {
                return;
            }

            var firstItem = items[0];

            if (!string.IsNullOrEmpty(firstItem.Code) || !string.IsNullOrEmpty(firstItem.Reference))
            {
                return;
            }

            var itemToDelete = items.LastOrDefault();

            if (itemToDelete == null)
            {
                return;
            }

            // Removing from the bound list updates the grid, and removing the entity keeps the
            // movement's collection matching it.
            m_BindingList.Remove(items.LastOrDefault());
            m_ViewObject.WrappedEntity.ExternalReferences.Remove(itemToDelete.WrappedEntity);
        }

        #endregion

        #region IMovementExternalReferencesPagePresenter Members

        public void SetupPage(CtcMovementViewObject ctcMovementViewObject)
        {
            m_ViewObject = ctcMovementViewObject;

            SetupGrid();
        }

        private void SetupGrid()
        {
            m_ListPresenter.BuildGrid("grid://ctcMovementExternalReferencesGridBuilder");

            // The third argument orders the items: caption at 0, Add at 10, Remove at 20; the
            // context menu repeats Add and Remove with the same commands.
            m_ListPresenter.AddStaticToolbarItem(Resources.CtcMovementExternalReferencesPagePreseneterToolbarCaption, null, 0);

            m_ListPresenter.AddToolbarItemOnly(Resources.CtcMovementExternalReferencesPagePreseneterToolbarAddButtonCaption, Resources.Add, 10, AddExternalReferenceCommand);
            m_ListPresenter.AddToolbarItemOnly(Resources.CtcMovementExternalReferencesPagePreseneterToolbarRemoveButtonCaption, Resources.Delete, 20, RemoveExternalReferenceCommand);

            m_ListPresenter.AddContextMenuOnly(Resources.CtcMovementExternalReferencesPagePreseneterToolbarAddButtonCaption, Resources.Add, 10, AddExternalReferenceCommand, true);
            m_ListPresenter.AddContextMenuOnly(Resources.CtcMovementExternalReferencesPagePreseneterToolbarRemoveButtonCaption, Resources.Delete, 20, RemoveExternalReferenceCommand, true);

            m_ListPresenter.DownArrowCommand = AddExternalReferenceCommand;

            // The grid is bound to the view object's list itself, so rows added or removed through
            // the view object appear in the grid.
            m_BindingList = m_ViewObject.ExternalReferences;
            m_ListPresenter.DataSource = m_BindingList;

            m_View.SetView(m_ListPresenter.View);
        }

        public void HostClosed()
        {
            m_ListPresenter?.HostClosed();
        }

        #endregion

        #region ICtcMovementEditorPagePresenter Members

        public int Order => 30;

        public string Title => "External References";

        public Image Icon => Resources.tasksImage;

        /// <summary>
        /// The page never reports itself dirty and offers no retry command.
        /// </summary>
        public bool IsDirty => false;

        public ICommand RetryCommand => null;

        public ICommand AddExternalReferenceCommand { get; private set; }

        public ICommand RemoveExternalReferenceCommand { get; private set; }

        public object View => m_View;

        #endregion
    }
}
