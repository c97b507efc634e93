/*
 * Shows the special mentions of a declaration item in a toolbar grid, and handles adding and
 * removing them. SetupPresenter must run first. It resolves the grid presenter and builder from
 * the Unity container and gives the builder a lookup list of codes. It then binds a child
 * BindingSource to the SpecialMentions member of the caller's source, and wires the add and remove
 * commands into the context menu and the down-arrow key. Both handlers get the owning record from
 * that BindingSource and ask it whether the change is allowed. If it is not, they show the
 * collected error messages and change nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using DevExpress.Data;
using DevExpress.Utils;
using Microsoft.Practices.Unity;
using DevExpress.XtraEditors.Controls;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    /// <summary>
    /// offers operations over the List of Special mention
    /// </summary>
    public class MentionsListPresenter : INctsListPresenter
    {
        /// <summary>
        /// Set by Dispose(bool) so that later calls release nothing a second time.
        /// </summary>
        private bool m_Disposed;
        
        protected IPersistenceController PersistenceController{get; private set;}

        /// <summary>
        /// BindingSource containing the special mentions
        /// </summary>
        protected BindingSource BindingSource { get; private set; }

        /// <summary>
        /// access to the DI Container
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// access to the MessageBoxService
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// The UI Control
        /// </summary>
        public Control View
        {
            get
            {
                // Yields null when the list presenter's view is not a Control, and throws before
                // SetupPresenter has assigned ListPresenter.
                return ListPresenter.View as Control;
            }
        }

        /// <summary>
        /// Presenter of the Item List
        /// </summary>
        public IToolbarGridPresenter<BusinessObjectModel.SpecialMention> ListPresenter { get; private set; }

        /// <summary>
        /// add new record command
        /// </summary>
        public ICommand AddCommand { get; private set; }

        /// <summary>
        /// remove record command
        /// </summary>
        public ICommand RemoveCommand { get; private set; }

        /// <summary>
        /// Constructor of the container
        /// </summary>
        /// <param name="container"></param>
        public MentionsListPresenter(IUnityContainer container, IMessageBoxService messageBoxService)
        {
            // Only the dependencies are stored here; the grid and the commands are created in
            // SetupPresenter.
            Container = container;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~MentionsListPresenter()
        {
            // Passing false skips the managed members, so the finalizer only sets the disposed
            // flag.
            Dispose(false);
        }

        /// <summary>
        /// sets up the presenter
        /// </summary>
        /// <param name="bindingSource">binding source to be used</param>
        /// <param name="persistenceController">the persistence controller</param>
        /// <returns>itself</returns>
        public INctsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            ListPresenter = Container.Resolve<IToolbarGridPresenter<SpecialMention>>();

            // The builder is resolved by its registered name and gets its lookup settings before
            // BuildGrid reads it below.
            var gridBuilder = Container.Resolve<IGridBuilder>(GridBuilderNames.NctsSpecialMentionsGridBuilderName);
            // The cast yields null when the builder does not provide lookup settings, and
            // SetupPredictiveText then returns without doing anything.
            SetupPredictiveText(gridBuilder as ILookupEditColumnSettingsProvider, persistenceController);

            ListPresenter.BuildGrid(gridBuilder);
            // The data member is the SpecialMentions property name taken from a lambda, so the
            // rows follow the current item of the parent binding source.
            BindingSource = new BindingSource(bindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsDeclarationItem>(x => x.SpecialMentions));
            ListPresenter.DataSource = BindingSource;

            ListPresenter.AddStaticToolbarItem(Properties.Resources.MentionsPresenterCaption, null, 0);
            
            var factory = Container.Resolve<IDelegateCommandFactory>();
            AddCommand = factory.CreateDelegateCommand<object>(AddNewRecord);
            RemoveCommand = factory.CreateDelegateCommand<object>(RemoveRecord);

            // The context menu entries and the down-arrow key share the same command objects, so
            // every route runs the same checks.
            ListPresenter.AddContextMenuItem(
                Properties.Resources.ItemsListPresenterNewButtonCaption,
                Properties.Resources.addImage,
                100,
                AddCommand);

            ListPresenter.AddContextMenuItem(
                Properties.Resources.ItemsListPresenterDeleteButtonCaption,
                Properties.Resources.deleteImage,
                200,
                RemoveCommand);
            
            ListPresenter.DownArrowCommand = AddCommand;

            return this;
        }

        private void SetupPredictiveText(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            if (gridBuilder == null)
                return;

            // Only the code strings of all fetched SpecialMentionCode entities are kept. The empty
            // entry at index 0 lets the user pick a blank value, for example A, B becomes an empty
            // entry, A, B.
            var lookupList = persistenceController.FetchEntities<SpecialMentionCode>().Select(specialMentionCode => specialMentionCode.Code).ToList();
            lookupList.Insert(0, string.Empty);
            // A single display column, 60 wide, sorted ascending.
            var lookUpColumnInfos = new LookUpColumnInfo("Column", string.Empty, 60, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.Ascending);

            gridBuilder.AddLookupEditColumnSetting("Code", new GridLookupEditColumnSettings
            {
                AllowNullInput = true,
                NullText = string.Empty,
                DataSource = lookupList,
                ImmediatePopup = true,
                PersistenceController = persistenceController,
                ColumnInfos = new[]{lookUpColumnInfos}
            });
        }

        /// <summary>
        /// On adding a new Item
        /// </summary>
        /// <param name="obj"></param>
        private void AddNewRecord(object obj)
        {
            // Nothing happens when the binding source has no owning record.
            var declaration = Container.Resolve<GetRecordFromBindingSource>().GetItem(BindingSource);
            if (declaration.IsBusinessObjectNull())
                return;

            // ToList materialises the failures so that Any and Join do not enumerate the result
            // twice.
            var failResults = declaration.CanAddSpecialMention().ToList();
            if (failResults.Any())
            {
                // The failure messages are shown one per line under the error caption and message.
                MessageBoxService.Alert(Properties.Resources.MentionListPresenterAddMentionErrorCaption, Properties.Resources.MentionListPresenterAddMentionErrorMessage, string.Join(Environment.NewLine, failResults.Select(x => x.ErrorMessage)));
                return;
            }

            declaration.AddSpecialMention();
            // Focuses the last row, index Count - 1, which is row 2 when three mentions exist
            // after the add.
            ListPresenter.SetFocusFirstColumn(declaration.SpecialMentions.Count - 1);
        }

        /// <summary>
        /// removes the rwcord 
        /// </summary>
        /// <param name="obj"></param>
        private void RemoveRecord(object obj)
        {
            // Nothing is selected in the grid, so there is nothing to remove.
            if (BindingSource.Current == null)
                return;
            // A current item of another type becomes null through the as cast.
            var specialMention = BindingSource.Current as SpecialMention;

            if (specialMention.IsBusinessObjectNull())
                return;

            var declaration = Container.Resolve<GetRecordFromBindingSource>().GetItem(BindingSource);
            if (declaration.IsBusinessObjectNull())
                return;

            // The rules are checked before the confirmation prompt, so the user is not asked to
            // confirm a removal that would be refused.
            var failResults = declaration.CanRemoveSpecialMention(specialMention).ToList();
            if (failResults.Any())
            {
                MessageBoxService.Alert(Properties.Resources.MentionListPresenterRemoveMentionErrorCaption, Properties.Resources.MentionListPresenterRemoveMentionErrorMessage, string.Join(Environment.NewLine, failResults.Select(x => x.ErrorMessage)));
                return;
            }

            var promptResult = MessageBoxService.PromptDelete(Properties.Resources.DeleteSpecialMentionMessage);
            // Only an explicit No cancels; any other prompt result goes on with the removal.
            if (promptResult == PromptDeleteResult.No)
                return;

            declaration.RemoveSpecialMention(specialMention);

        }

        /// <summary>
        /// called when the host is going to unload it's presenters
        /// </summary>
        public void HostClosed()
        {
            // Closing the host goes through the full dispose pattern, which also suppresses
            // finalisation.
            Dispose();
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls are skipped once the flag is set.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (ListPresenter != null)
                    {
                        // Lets the nested grid presenter release its own resources before the
                        // reference is dropped.
                        ListPresenter.HostClosed();
                        ListPresenter = null;
                    }


                    if (BindingSource != null)
                    {
                        // Only the child source created in SetupPresenter is disposed; the parent
                        // binding source passed in stays with the caller.
                        BindingSource.Dispose();
                        BindingSource = null;
                    }

                    PersistenceController = null;
                }
            }

            // Set on both the explicit and the finaliser path.
            m_Disposed = true;
        }

        #endregion
    }
}
