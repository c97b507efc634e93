namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;

    /// <summary>
    /// Class that gives directives on how a <see cref="ExpandableListControllerPresenter{TDomain, TViewObject}" />
    /// is to be setup on <see
    ///  cref="ExpandableListControllerPresenter{TDomain, TViewObject}.SetUp" />
    /// </summary>
    public class ExpandableControllerSetupArgs
    {
        /// <summary>
        /// Gets or sets the name of the grid builder.
        /// </summary>
        /// <value>
        /// The name of the grid builder.
        /// </value>
        public string GridBuilderName { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of items we are able to host.
        /// </summary>
        public int MaximumNumberOfItems { get; set; }

        /// <summary>
        /// Useful for messages displayed in the UI.
        /// Example: The maximum amount of G.P Practice(s) has been reached.
        /// </summary>
        public string EntityFriendlyName { get; set; }

        /// <summary>
        /// Gets or sets the object to notify data has been changed.
        /// </summary>
        /// <value>
        /// The object to notify that the data has been changed.
        /// </value>
        public IHasDirtyData ViewObject { get; set; }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>
        /// The tag.
        /// </value>
        public string Tag { get; set; }

        /// <summary>
        /// The module used to lookup validation questions.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets the expandable grid toolbar button arguments.
        /// </summary>
        /// <value>
        /// The expandable grid toolbar button arguments.
        /// </value>
        public IList<ExpandableGridToolbarButtonArgs> ExpandableGridToolbarButtonArgs { get; set; }

        public IList<ContextMenuButtonItemsHeaderArgs> ContextMenuButtonItemsArgs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide default tool bar buttons].
        /// </summary>
        /// <value>
        /// <c>true</c> if [hide default tool bar buttons]; otherwise, <c>false</c>.
        /// </value>
        public bool HideDefaultToolBarButtons { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide default context menu buttons].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [hide default context menu buttons]; otherwise, <c>false</c>.
        /// </value>
        public bool HideDefaultContextMenuButtons { get; set; }
    }
}
