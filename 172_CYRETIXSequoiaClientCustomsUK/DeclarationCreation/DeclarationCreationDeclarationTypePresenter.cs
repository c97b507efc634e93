/*
 * Presents a picker page that lists the declaration types a user may create and hands the chosen
 * one back to the host presenter. The constructor stores its dependencies, builds the create
 * command and registers itself with the view. SetupForDisplay then resolves every registered
 * IDeclarationCreationInfo from the Unity container, filters and sorts them using the host's
 * flags, and passes the list to the view. A selection reaches the host either through the create
 * command, which forwards to the host's ReturnValueSelectedCommand, or through CanGetReturnValue
 * and GetReturnValue, which read the view's focused node.
 */
#region

using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public class DeclarationCreationDeclarationTypePresenter
        : IDeclarationCreationDeclarationTypePresenter
    {
        #region Protected Properties

        protected IUnityContainer Container { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; set; }

        #endregion

        #region IDeclarationCreationDeclarationTypePresenter Members

        public IDeclarationCreationDeclarationTypeView View { get; set; }

        #endregion

        #region IDeclarationCreationPagePresenter Members

        /// <summary>
        /// Fixed value 10, reported through the IDeclarationCreationPagePresenter member.
        /// </summary>
        public int Order
        {
            get { return 10; }
        }

        /// <summary>
        /// Never set by the constructor, so it must be assigned before SetupForDisplay or the
        /// command runs, because both dereference it.
        /// </summary>
        public IDeclarationCreationPresenter HostPresenter { get; set; }

        public bool ShowFromTheJob
        {
            get { return true; }
        }

        /// <summary>
        /// The `as` cast yields null if the view is not a WinForms Control.
        /// </summary>
        public Control PageView
        {
            get
            {
                return View as Control;
            }
        }

        public void HostClosed()
        {
        }

        #endregion

        #region Private Methods

        private void CreateCommands()
        {
            // The view executes this command with the focused node's Tag, which it has already
            // checked to be an IDeclarationCreationInfo.
            CreateNewBlankDeclarationCommand =
                DelegateCommandFactory.CreateDelegateCommand<IDeclarationCreationInfo>(
                    CreateNewBlankDeclarationCommandHandler);
        }

        private void CreateNewBlankDeclarationCommandHandler(IDeclarationCreationInfo obj)
        {
            HostPresenter.ReturnValueSelectedCommand.Execute(obj);
        }

        #endregion

        #region ICanGetReturnValue Members

        /// <summary>
        /// True only when the focused node carries a Tag; group and subgroup header nodes have
        /// none.
        /// </summary>
        public bool CanGetReturnValue()
        {
            return View.IsNodeSelected();
        }

        public object GetReturnValue()
        {
            return View.GetSelectedNodeData();
        }

        #endregion

        public void SetupForDisplay()
        {
            // Rebuilds the list on every call, so host flags changed since the last call take
            // effect.
            View.SetAvailableDeclarations(GetAvailableDeclarations());
        }

        public DeclarationCreationDeclarationTypePresenter(IUnityContainer container,
            IDeclarationCreationDeclarationTypeView view, IDelegateCommandFactory delegateCommandFactory)
        {
            Container = container;
            View = view;
            DelegateCommandFactory = delegateCommandFactory;

            CreateCommands();

            // Gives the view its back reference last, after the command exists, because the view
            // calls Presenter.CreateNewBlankDeclarationCommand.
            view.Presenter = this;
        }

        #region DeclarationCreationDeclarationTypePresenter Members

        private System.Collections.Generic.IList<IDeclarationCreationInfo> GetAvailableDeclarations()
        {
            // Every registration is resolved on each call, so no declaration type survives from a
            // previous display.
            var availDeclarations = Container.ResolveAll<IDeclarationCreationInfo>().ToList();

            // Job-only types stay in the list only when the host asks for them.
            if (!HostPresenter.ShouldIncludeJobOnlyDeclarationTypes)
            {
                availDeclarations = availDeclarations.Where(x => x.OnlyShownWhenCreatingFromJob == false).ToList();
            }

            // The flags are checked in a fixed order: InventoryLinkedOnly, then ImportOnly, then
            // ExportOnly. When several are set, only the first one applies. Each branch sorts by
            // GroupName descending and then by SubGroupOrder ascending, which fixes the group
            // order the view shows.
            if (HostPresenter.InventoryLinkedOnly)
            {
                availDeclarations = availDeclarations.Where(x => x.IsInventoryLinkedDeclarationType)
                                                     .OrderByDescending(x => x.GroupName)
                                                     .ThenBy(x => x.SubGroupOrder)
                                                     .ToList();
            }
            else if (HostPresenter.ImportOnly)
            {
                availDeclarations = availDeclarations.Where(x => x.IsImportDeclarationType && !x.OmitWhenCreatingFromJob)
                                                     .OrderByDescending(x => x.GroupName)
                                                     .ThenBy(x => x.SubGroupOrder)
                                                     .ToList();
            }
            else if (HostPresenter.ExportOnly)
            {
                // Because && binds tighter than ||, an export type passes if it is not omitted, or
                // if both the host transport and its ApplicableTransportTypes equal Air. For
                // example, an omitted type marked Air passes only when the host TransportType is
                // Air.
                availDeclarations = availDeclarations.Where(x => x.IsExportDeclarationType &&
                                                                 ((!x.OmitWhenCreatingFromJob ||
                                                                   HostPresenter.TransportType ==
                                                                   TransportTypeEnum.Air &&
                                                                   x.ApplicableTransportTypes ==
                                                                   TransportTypeEnum.Air)))
                                                     .OrderByDescending(x => x.GroupName)
                                                     .ThenBy(x => x.SubGroupOrder)
                                                     .ToList();
            }
            else
            {
                availDeclarations = availDeclarations
                    .OrderByDescending(x => x.GroupName)
                    .ThenBy(x => x.SubGroupOrder)
                    .ToList();
            }

            return availDeclarations;
        }

        /// <summary>
        /// Returns true only for Air.
        /// </summary>
        private static bool IsTypeApplicable(TransportTypeEnum transportType)
        {
            return (transportType == TransportTypeEnum.Air);
        }

        #endregion
        public ICommand CreateNewBlankDeclarationCommand { get; set; }
    }
}
