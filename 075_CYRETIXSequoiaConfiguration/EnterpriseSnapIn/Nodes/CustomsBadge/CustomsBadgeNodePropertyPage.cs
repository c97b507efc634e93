namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;

    /// <summary>
    /// This class displays a property sheet for the 
    /// CustomsBadgeNode node.
    /// </summary>
    [System.Serializable]
    internal class CustomsBadgeNodePropertyPage : MmcPropertyPage
    {
        #region Constructors

        //---------
        // CONSTRUCTORS
        //---------

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomsBadgeNodePropertyPage"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        public CustomsBadgeNodePropertyPage(ScopeNode node, BadgeType badgeTypeToCreate)
            : base(node)
        {
            // Setup the controller and link into the user control
            CustomsBadgeController controller = new CustomsBadgeController();
            controller.BadgeTypeEntity = badgeTypeToCreate;
            ChildControl = new CustomsBadgeNodePropertiesUserControl(this, controller);
            Control = ChildControl as CustomsBadgeNodePropertiesUserControl;
            // Set the title from the control's tag
            Title = Control.Tag.ToString();
        }

        #endregion
        #region Methods

        //---------
        // METHODS
        //---------

        /// <summary>
        /// When the user clicks on the cancel
        /// button.
        /// </summary>
        protected override void OnCancel()
        {
            ((CustomsBadgeNode)ParentNode).BadgeEntity.Undo();
        }

        #endregion
    }
}
