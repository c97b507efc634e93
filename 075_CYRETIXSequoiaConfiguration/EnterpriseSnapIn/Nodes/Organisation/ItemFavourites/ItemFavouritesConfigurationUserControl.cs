/*
 * Shows the item favourites settings in an MMC form view: a master checkbox that turns automatic
 * storing on or off, and a checked list of per-property options. Initialize builds the presenter
 * from the organisation in the view tag. The internal methods ToggleStoreFavourites and
 * AddDisplayItems set the initial state. Each list item carries an ItemFavouritesViewObject whose
 * CheckState follows the user's ticks, so those objects hold the current choices. Save passes only
 * the master checkbox state to the presenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.Properties;
using DevExpress.XtraEditors.Controls;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.SecurityObjectModel;
using Resources = CYRETIX.Sequoia.Configuration.Properties.Resources;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ItemFavourites
{
    public partial class ItemFavouritesConfigurationUserControl : UserControl, IFormViewControl
    {
        private ItemFavouritesConfigurationPresenter m_Presenter;

        public ItemFavouritesConfigurationUserControl()
        {
            InitializeComponent();
        }

        #region IViewControl Members

        void IFormViewControl.Initialize(FormView view)
        {
            Dock = DockStyle.Fill;
            m_Presenter = new ItemFavouritesConfigurationPresenter(this, (view as Microsoft.ManagementConsole.View).ViewDescriptionTag as CYRETIX.Sequoia.SecurityObjectModel.Organisation);
        }

        #endregion

        internal void ToggleStoreFavourites(bool enabled)
        {
            chkStoreFavourites.Checked = enabled;
            clbItemFavourites.Enabled = enabled;
            // The handler is attached after Checked is set, so setting the initial value does not
            // run it.
            chkStoreFavourites.CheckedChanged += StoreFavouritesCheckedChangedHandler;
        }

        internal void AddDisplayItems(ItemFavouritesViewObject[] viewObjects)
        {
            foreach (var viewObject in viewObjects)
            {
                clbItemFavourites.Items.Add(new CheckedListBoxItem { CheckState = viewObject.CheckState, Description = viewObject.DisplayName, Value = viewObject});
            }
            // The ItemCheck handler is attached only after every item has been added with its
            // initial state.
            clbItemFavourites.ItemCheck += ItemFavouritesItemCheckEventHandler;
        }

        private void StoreFavouritesCheckedChangedHandler(object sender, System.EventArgs e)
        {
            if (chkStoreFavourites.Checked)
            {
                clbItemFavourites.Enabled = true;
            }
            else
            {
                // Turning the master option off clears every tick before it disables the list.
                clbItemFavourites.UnCheckAll();
                clbItemFavourites.Enabled = false;
            }
        }

        private void SaveClickedHandler(object sender, System.EventArgs e)
        {
            m_Presenter.SaveChanges(chkStoreFavourites.Checked);
        }

        void ItemFavouritesItemCheckEventHandler(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // e.Index maps the event back to its list item. The item's Value is the view object
            // stored by AddDisplayItems, and the new state is copied onto that object.
            var viewObject = clbItemFavourites.Items[e.Index].Value as ItemFavouritesViewObject;
            viewObject.CheckState = e.State;
        }

        internal void ShowSaveFailed()
        {
            MessageBox.Show(Resources.SaveFailedMessage);
        }
    }

    /// <summary>
    /// Wraps one ItemFavouritesConfiguration entity for the list. It keeps the entity, uses its
    /// property name as the label, and starts the tick state from IsStored.
    /// </summary>
    internal class ItemFavouritesViewObject
    {
        internal ItemFavouritesConfiguration BoundEntity { get; private set; }
        internal string DisplayName { get; private set; }
        internal CheckState CheckState { get; set; }

        public ItemFavouritesViewObject(ItemFavouritesConfiguration managedObject)
        {
            BoundEntity = managedObject;
            DisplayName = managedObject.PropertyName;
            // IsStored true gives Checked and false gives Unchecked, so Indeterminate is never set
            // here.
            CheckState = managedObject.IsStored ? CheckState.Checked : CheckState.Unchecked;
        }
    }
}
