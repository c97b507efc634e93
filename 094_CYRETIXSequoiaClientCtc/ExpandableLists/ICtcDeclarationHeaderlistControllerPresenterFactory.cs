/*
 * Factory contract over a pair of type arguments: a domain entity and its list view object.
 * RegisterList takes no instance, and ResolveList returns a list controller presenter for the
 * pair.
 */
namespace CYRETIX.Sequoia.Client.Ctc.ExpandableLists
{
    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface ICtcDeclarationHeaderExpandableListFactory
    {
        /// <summary>
        /// The new() constraint lets an implementation instantiate TViewObject itself.
        /// </summary>
        IExpandableListControllerPresenter<TDomain, TViewObject> ResolveList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomain>, new();

        void RegisterList<TDomain, TViewObject>() where TDomain : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomain>, new();
    }
}
