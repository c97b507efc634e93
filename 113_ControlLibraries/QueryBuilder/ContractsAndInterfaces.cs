/*
 * Defines the contracts of a WinForms query builder made of presenter and view pairs: each view
 * holds its presenter through SetPresenter, and each presenter drives its view through the view's
 * methods. Presenters form a tree in which the builder presenter holds group line presenters, a
 * query group presenter holds query line presenters, and children receive their parent through
 * SetParentPresenter. Group lines are chained by Guid ids that the builder resolves back to
 * presenters. A query group and each query line turn user choices into IQueryGroup and IQueryLine
 * objects and can be reloaded from them, with choice lists passed as IQueryListValue items.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    #region Query Builder Presenter

    /// <summary>
    /// Extends IQueryBuilderPresenter with the members that the host view and child presenters
    /// reach through their ParentPresenter reference.
    /// </summary>
    public interface INonPublicQueryBuilderPresenter : IQueryBuilderPresenter
    {
        IQueryBuilderHostView HostView { get;}
        IEnumerable<IQueryGroupLinePresenter> GroupPresenters { get;}
        IQueryDefinition QueryDefinition { get;}

        // Called by view
        void AddNewQueryGroup(IQueryGroupLinePresenter commandSource);
        void RemoveQueryGroupLine(IQueryGroupLinePresenter queryGroupLinePresenterToRemove);
        /// <summary>
        /// Resolves a Guid, such as a line's PreviousLineGroupId or NextLineGroupId, back to the
        /// presenter that owns it.
        /// </summary>
        IQueryGroupLinePresenter GetGroupLinePresenter(Guid identifier);
        /// <summary>
        /// Takes the query group subtype, so only group lines report changes here; option lines do
        /// not.
        /// </summary>
        void OnGroupChanged(IQueryGroupPresenter queryGroupPresenter);
    }

    #region Query Host

    /// <summary>
    /// Lays group line controls out as a vertical stack; the controls it receives are the
    /// QueryLineView controls of group line presenters.
    /// </summary>
    public interface IQueryBuilderHostView
    {
        INonPublicQueryBuilderPresenter Presenter { get;}

        void SetPresenter(INonPublicQueryBuilderPresenter presenter);
        void AddControlToBottomOfStack(Control controlToAddToBottomOfStack);
        void RemoveControlFromStack(Control controlToRemove);
        /// <summary>
        /// Unlike the other ForceRefresh methods, this one takes a width from the caller instead of
        /// measuring it itself.
        /// </summary>
        void ForceRefresh(int width);
        void ResizeControlToFitContent();
    }

    #endregion

    #endregion

    #region Query Line Group Builder

    /// <summary>
    /// Type of the TypeOfQueryLine value, telling the two kinds of stacked group line apart.
    /// </summary>
    public enum QueryLineType
    {
        QueryQroup,
        QueryGroupOption
    }
    #region Query Group Line

    #region Presenters

    /// <summary>
    /// Presenter for the line between groups, which holds the operator that joins groups and the
    /// option to add a group.
    /// </summary>
    public interface IQueryGroupLineOptionPresenter : IQueryGroupLinePresenter
    {
        IQueryGroupLineOptionView QueryGroupLineOptionView { get;}
        QueryOperator GroupLineOperator { get; set;}

        /// <summary>
        /// Takes only the builder presenter, whereas IQueryGroupPresenter.SetParentPresenter also
        /// needs a minimum line count and a minimum height.
        /// </summary>
        void SetParentPresenter(INonPublicQueryBuilderPresenter parentPresenter);
        void ShowAddGroup(bool show);
        void ShowOperatorOption(bool show);
        void AddGroup();
        /// <summary>
        /// Receives the list item the user picked; the choices were supplied earlier through the
        /// view's SetGroupOperatorValues.
        /// </summary>
        void GroupOperatorChanged(IQueryListValue newValue);
    }

    #endregion

    #region Views

    public interface IQueryGroupLineOptionView
    {
        IQueryGroupLineOptionPresenter Presenter { get;}

        void SetPresenter(IQueryGroupLineOptionPresenter presenter);

        //Called by Presenter
        void ShowAddGroup(bool show);
        void ShowOperatorOption(bool show);
        void TearDown();
        /// <summary>
        /// Fills the operator choices, while SetGroupOperator selects one of them by its
        /// QueryOperator value.
        /// </summary>
        void SetGroupOperatorValues(IEnumerable<IQueryListValue> valuesToDisplay);
        void SetGroupOperator(QueryOperator groupOperator);
        void ForceRefresh();
    }

    #endregion

    #endregion

    #region Query Group

    #region Presenters

    /// <summary>
    /// Common base for every entry in the builder's stack. Previous, current and next ids link the
    /// entries as a doubly linked chain. They are settable, so neighbours can be relinked when a
    /// line is added or removed.
    /// </summary>
    public interface IQueryGroupLinePresenter
    {
        QueryLineType TypeOfQueryLine { get;}
        /// <summary>
        /// The control that the host view adds to or removes from its stack.
        /// </summary>
        Control QueryLineView { get;}
        Guid PreviousLineGroupId { get; set;}
        Guid LineGroupId { get; set;}
        Guid NextLineGroupId { get; set;}
        INonPublicQueryBuilderPresenter ParentPresenter { get;}

        void RemoveGroupLine();
        void TearDown();
        void ResizeGroupLine();
        void ForceRefresh();
    }

    /// <summary>
    /// A group owns its query lines and converts in both directions: GetUserDefinedQuery builds an
    /// IQueryGroup from the lines, and ReloadQueryLines rebuilds the lines from stored IQueryLine
    /// items.
    /// </summary>
    public interface IQueryGroupPresenter : IQueryGroupLinePresenter
    {
        IQueryGroupView QueryGroupView { get;}
        IEnumerable<IQueryLinePresenter> QueryLines { get;}

        void AddQueryLine();
        void RemoveQueryLine(IQueryLinePresenter queryLinePresenter);
        /// <summary>
        /// The minimum line count and control height match the extra parameters of
        /// IQueryGroupView.SetPresenter, through which they can reach the view.
        /// </summary>
        void SetParentPresenter(INonPublicQueryBuilderPresenter parentPresenter, int minimumNumberOfLines, int minimumHeightToSetQueryLineViewControlsTo);
        void OnLineChanged(IQueryLinePresenter queryLinePresenter);
        IQueryGroup GetUserDefinedQuery();
        void ReloadQueryLines(IEnumerable<IQueryLine> queryLines);        
    }

    #endregion

    #region Views

    /// <summary>
    /// View for one group, stacking query line controls in the same way as the host view stacks
    /// group lines.
    /// </summary>
    public interface IQueryGroupView
    {
        IQueryGroupPresenter Presenter { get;}

        void SetPresenter(IQueryGroupPresenter presenter, int minimumNumberOfLines, int minimumHeightToSetQueryLineViewControlsTo);


        //Called by Presenter

        void AddControlToBottomOfStack(Control controlToAddToBottomOfStack);
        void RemoveControlFromStack(Control controlToRemove);
        void TearDown();
        void ForceRefresh();
    }

    #endregion

    #endregion

    #region Query Line

    #region Presenters

    /// <summary>
    /// Presenter for a group's cancel control; it holds its group presenter, and its RemoveGroup
    /// has the same aim as the group's own removal.
    /// </summary>
    public interface IQueryLineCancelPresenter
    {
        Control View { get;}
        IQueryLineCancelView QueryLineCancelView { get;}
        IQueryGroupPresenter ParentPresenter { get;}

        void SetParentPresenter(IQueryGroupPresenter presenter);
        void RemoveGroup();
        void TearDown();
        void ForceRefresh();
    }


    /// <summary>
    /// One condition row: the view reports each selection back through QueryTypeChanged,
    /// OperatorChanged and LineOperatorChanged. IsComplete tells whether the row can be turned into
    /// an IQueryLine by GetUserDefinedQuery, and ReloadQueryLine restores the row from one.
    /// </summary>
    public interface IQueryLinePresenter
    {
        Control View { get;}
        IQueryLineView QueryLineView { get;}
        IQueryGroupPresenter ParentPresenter { get;}
        QueryOperator LineOperator { get;}
        bool IsComplete { get;}

        void SetParentPresenter(IQueryGroupPresenter presenter);
        void SetLineOperatorVisible(bool show);
        void ShowRemoveOption(bool show);
        void QueryTypeChanged(IQueryListValue newValue);
        void LineOperatorChanged(IQueryListValue newValue);
        void OperatorChanged(IQueryListValue newValue);
        void RemoveCurrentLine();
        void TearDown();
        void Clear();
        void ForceRefresh();
        IQueryLine GetUserDefinedQuery();
        void ReloadQueryLine(IQueryLine queryLine);
    }

    #endregion

    #region Views

    public interface IQueryLineCancelView
    {
        IQueryLineCancelPresenter Presenter { get;}

        void SetPresenter(IQueryLineCancelPresenter presenter);
        void TearDown();
        void ForceRefresh();        
    }


    /// <summary>
    /// Each choice list has a pair of methods: the plural one fills the list, and the singular one
    /// selects a value in it.
    /// </summary>
    public interface IQueryLineView
    {
        IQueryLinePresenter Presenter { get;}
        bool LineOperatorSet { get;}

        void SetPresenter(IQueryLinePresenter presenter);
        /// <summary>
        /// Places a supplied control in the row as its value entry.
        /// </summary>
        void ShowInputControl(Control controlToShow);
        void SetQueryValues(IEnumerable<IQueryListValue> valuesToDisplay);
        void SetQueryValue(IQueryListValue valueToDisplay);
        void SetOperatorValues(IEnumerable<IQueryListValue> valuesToDisplay);
        void SetOperatorValue(IQueryListValue valueToDisplay);
        void SetLineOperatorValues(IEnumerable<IQueryListValue> valuesToDisplay);
        void SetLineOperatorValue(IQueryListValue valueToDisplay);
        void SetOperatorVisible(bool show);
        void ShowRemoveOption(bool show);
        void Clear();
        void TearDown();
        void ForceRefresh();
    }

    #endregion

    #endregion

    #endregion

    #region Shared

    #region ListValue

    /// <summary>
    /// Pairs the text shown in a list with the object it stands for, so a view can show
    /// DisplayValue while the presenter acts on ActualValue.
    /// </summary>
    public interface IQueryListValue
    {
        string DisplayValue { get; set; }
        object ActualValue { get; set; }

    }

    #endregion

    #region QueryHost

    /// <summary>
    /// Presenter of the outer search host. Its commands back the clear, search and saved-criteria
    /// actions, and SetupPresenter takes a repository name. GetSequoiaQuery returns the query built
    /// for a given definition name.
    /// </summary>
    public interface IQueryHostPresenter
    {
        ICommand ClearAll { get;}
        /// <summary>
        /// Search alone has a setter, so the search command can be replaced from outside.
        /// </summary>
        ICommand Search { get; set;}
        ICommand SaveSearchCriteria { get;}
        ICommand DeleteSearchCriteria { get;}
        ICommand SearchCriteriaSelected { get;}

        IQueryHostView HostView { get;}

        void SetupPresenter(string repositoryName);
        ISequoiaQuery GetSequoiaQuery(string queryDefinitionName);
        void ForceRefresh();
        void ToggleSearchEnabled(bool enabled);
        void LoadDefaultSavedSearchCrteria(string savedSearchName);
        void RemoveSearchButton();
    }

    public interface IQueryHostView
    {
        IQueryHostPresenter Presenter { get; set; }
        string Title { get; set;}

        void SetControl(Control controlToDisplay);
        void UnbindButtons();        
        int GetControlWidth();
        void SetTitle(string title);
        /// <summary>
        /// Receives the saved searches as view objects for the criteria list.
        /// </summary>
        void SetSearchList(IList<SearchCriteriaViewObject> searches);        
        void ForceRefresh();        
        void ClearSerach();
        void ToggleSearchEnabled(bool enabled);
        void RemoveSearchButton();
    }

    #endregion
    #endregion

    #region Search Criteria
    /// <summary>
    /// Modal dialog presenter for naming saved search criteria; its SaveCommand pairs with
    /// GetSearchCriteriaName, which reads back the name entered.
    /// </summary>
    public interface ISearchCriteriaDialogPresenter : IModalDialogPresenter
    {
        ICommand SaveCommand { get; }
        string GetSearchCriteriaName();
    }

    public interface ISearchCriteriaView : ISequoiaView
    {
        ISearchCriteriaDialogPresenter Presenter { set; }
    }
    #endregion

    #region Buttons

    /// <summary>
    /// Button strip that points back to the host presenter; UnbindCommands detaches its commands.
    /// </summary>
    public interface ISearchButtons
    {
        IQueryHostPresenter Presenter { get; set;}
        void ToggleSearchEnabled(bool enabled);
        void UnbindCommands();
        void RemoveSearchButton();
    }

    #endregion
}
