/*
 * Declares a presenter that drives an expandable list view over a list of TDomain entities, each
 * shown through a TViewObject. The constraints require the view object to be a class with a
 * parameterless constructor that implements IEntityListViewObject of TDomain, so the presenter can
 * create view objects itself and wrap entities in them. SetUp hands over both the domain list and
 * the bound view object list, and TearDown ends that setup.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.CdsLists;
    using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
    using CYRETIX.Sequoia.Client.Interface.TagableControl;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

    public interface IExpandableListControllerPresenter<TDomain, TViewObject> : ICdsToggleableControl, ITagableControl, IAddRemoveItem, IConditionalControl where TDomain : ISequoiaEntity where TViewObject : class, IEntityListViewObject<TDomain>, new()
    {
        IExpandableListControllerView View { get; }

        /// <summary>
        /// When set, this action receives the grid's question-mark arguments and the row they came
        /// from.
        /// </summary>
        Action<SequoiaEntityGridBuilder.GridQuestionMarkArgs, object> CustomLookupAction { get; set; }

        void SetUp(ExpandableControllerSetupArgs expandableControllerSetupArgs, IList<TDomain> domainListToControl, BindingList<TViewObject> viewObjects);

        void TearDown();

        /// <summary>
        /// The predicate is given each row object, and rows it returns true for are made read-only.
        /// </summary>
        void MakeReadOnlyRow(Predicate<object> predicate);

        void ToggleExpandableListRowReadOnly(bool isReadOnly);

        void ToggleExpandableListColumnReadOnly(string[] columnsToToggle, bool isReadOnly);
    }
}
