/*
 * Provides the editor for a collection note. The constructor builds the designer layout, then
 * replaces two captions. A host must call SetPresenter before SetBindingSource, because binding
 * reads the presenter's DataSource and its commands. SetBindingSource does four things in order:
 * it wraps the view object in a BindingSource for the binding manager, adds the driver-name combo
 * binding, wires toolbar and lookup buttons to presenter commands, and applies the combo mask.
 * HostClosing lets the presenter veto closing and releases command bindings only when closing goes
 * ahead. The context menus on the three memo fields gain an "Add Dimension" item that runs a
 * presenter command. The public SetDimensionsOn methods append text to the matching memo.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    /// <summary>
    /// Displays the details of a CollectionDeliveryNote.
    /// </summary>
    public partial class CollectionNoteView : BaseAsynchronousDataView, ICollectionNoteView
    {
        /// <summary>
        /// Set by SetPresenter. SetBindingSource, the '?' key handlers and the menu click handlers
        /// use it without a null check, so SetPresenter must run first. Only HostClosing and
        /// HostClosed tolerate null.
        /// </summary>
        private ICollectionDeliveryNotePresenter m_Presenter;
        /// <summary>
        /// Wraps the current view object. Each SetBindingSource call replaces it with a new
        /// instance.
        /// </summary>
        private BindingSource m_BindingSource;
        private string m_Caption;

        /// <summary>
        /// Initializes a new instance of the CollectionNoteView class.
        /// </summary>
        /// <param name="unityContainer">A reference to the Unity container.</param>
        public CollectionNoteView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // Runs first so that the resource captions set below replace the designer's label text
            // rather than being overwritten by it.
            InitializeComponent();

            lblPersonCollectingDelivering.Text = Resources.PersonCollectingCaption;
            lblCollectionDeliveryDate.Text = Resources.CollectionDateCaption;

            chkPrintPhotograph.Visible = true;

            m_Caption = "Collection Note Editor";
        }

        /// <summary>
        /// Sets the presenter for our view.
        /// </summary>
        public void SetPresenter(ICollectionDeliveryNotePresenter collectionDeliveryNotePresenter)
        {
            m_Presenter = collectionDeliveryNotePresenter;

            // The same presenter is also handed to the base view, so both layers talk to one
            // instance.
            BaseHostPresenter = m_Presenter;
        }

        /// <summary>
        /// Sets the binding source and binds the control's data.
        /// </summary>
        /// <param name="collectionDeliveryNoteViewObject">The view object to use as the binding source.</param>
        public void SetBindingSource(ICollectionDeliveryNoteViewObject collectionDeliveryNoteViewObject)
        {
            // Steps run in this order: the binding source is attached first, then the code-built
            // combo descriptor is added, then commands are bound, then the combo mask is set.
            m_BindingSource = new BindingSource {DataSource = collectionDeliveryNoteViewObject};
            cbmCollectionDeliveryNote.BindingSource = m_BindingSource;
            SetCustomBindings();
            BindCommandButtons();
            SetCustomMasks();
        }

        private void SetCustomMasks()
        {
            cboPersonCollecting.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The concatenation gives the pattern ".{0,100}", so the combo accepts any characters
            // up to 100 long. The mask is set in code because this combo has no designer mask.
            cboPersonCollecting.Properties.Mask.EditMask = @"." + "{0,100}";
        }

        private void SetCustomBindings()
        {
            // Names come from the presenter's DataSource, not from the object passed to
            // SetBindingSource. The cast throws if that DataSource is not an
            // ICollectionDeliveryNoteViewObject. ToList copies the names, so Sort reorders only
            // the copy. For example, ["B", "A"] is listed as "A", then "B".
            var names = ((ICollectionDeliveryNoteViewObject)m_Presenter.DataSource).DriverNames.ToList();
            names.Sort();

            foreach (var name in names)
            {
                cboPersonCollecting.Properties.Items.Add(name);
            }

            // Bound in code rather than in the designer. The member name comes from a lambda, so
            // renaming DriverName in the interface updates this binding too.
            cbmCollectionDeliveryNote.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(cboPersonCollecting, typeof(ICollectionDeliveryNoteViewObject), CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteViewObject>(x => x.DriverName)));
        }

        private void BindCommandButtons()
        {
            // Each toolbar button runs its presenter command when clicked. UnbindCommands must
            // release the same four buttons.
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(m_Presenter.Delete, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.GenerateCommand, btnCreatePdf);
            BarItemClickedCommandBinder.Bind(m_Presenter.PrintCommand, btnPrint);

            // Button index 0 is the glyph search button and index 1 is the Delete button, in the
            // order the designer adds them. Both commands receive the editor's current text.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCollectFromDetailsCommand, btnSearch, 0, (searchButton => searchButton.Text));
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ClearCollectFromDetailsCommand, btnSearch, 1, (searchButton => searchButton.Text));

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDeliverToDetailsCommand, btnDeliverToSearch, 0, (searchButton => searchButton.Text));
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ClearDeliverToDetailsCommand, btnDeliverToSearch, 1, (searchButton => searchButton.Text));

            // The two-letter country code boxes run the country lookups with their text. The
            // read-only country name editors below run the same commands from their only button.
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupCollectFromCountryCommand, txtCountryCode, x => x.Text);
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupDeliverToCountryCommand, txtDeliverToCountryCode, x => x.Text);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCollectFromCountryCommand, beCountryName, 0, (searchButton => searchButton.Text));
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDeliverToCountryCommand, beDeliverToCountryName, 0, (searchButton => searchButton.Text));
        }

        /// <summary>
        /// Determines whether the host window can be closed and tells the presenter that the host is closing.
        /// </summary>
        /// <param name="cancel">True if the closing process should be interrupted; false if the closing can continue.</param>
        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to true to keep the window open. In that case the
            // commands stay bound, so the editor remains usable.
            if (m_Presenter != null)
            {
                m_Presenter.HostClosing(ref cancel);
            }

            if (!cancel)
            {
                UnbindCommands();
            }
        }

        /// <summary>
        /// Releases every control bound in BindCommandButtons. Any binding added there needs a
        /// matching Unbind here.
        /// </summary>
        private void UnbindCommands()
        {
            BarItemClickedCommandBinder.Unbind(btnSaveAndClose);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnCreatePdf);
            BarItemClickedCommandBinder.Unbind(btnPrint);

            ButtonEditButtonClickedCommandBinder.Unbind(btnSearch);
            ButtonEditButtonClickedCommandBinder.Unbind(btnDeliverToSearch);
            
            TextBoxCoreLookupCommandBinder.Unbind(txtCountryCode);
            TextBoxCoreLookupCommandBinder.Unbind(txtDeliverToCountryCode);
           
            ButtonEditButtonClickedCommandBinder.Unbind(beCountryName);
            ButtonEditButtonClickedCommandBinder.Unbind(beDeliverToCountryName);
        }

        /// <summary>
        /// Tells the presenter that the host window has closed.
        /// </summary>
        public void HostClosed()
        {
            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }
        }

        /// <summary>
        /// Returns information about the view.
        /// </summary>
        /// <returns>An instance of IViewInfo containing information about the view.</returns>
        public IViewInfo GetViewInfo()
        {
            // The requested size and the minimum size are both 970x600, so the host opens the
            // window at its smallest allowed size.
            var info = new ViewInfo();
            info.Add("info://caption", m_Caption);
            info.Add("info://requestedSize", new Size(970, 600));
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://showInTaskBar", true);
            info.Add("info://viewTypeName", "view://collectionDeliveryNoteEditor");
            info.Add("info://minimumSize", new Size(970, 600));
            return info;
        }

        private void OnBtnSearchButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the Delete button. It clears the typed search text in the editor itself.
            if (e.Button.Index == 1)
            {
                btnSearch.Text = null;
            }
        }

        private void OnBtnSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '?' triggers a lookup. Any other key is typed normally, within the limits of
            // the mask.
            if (e.KeyChar != '?')
            {
                return;
            }

            // Marking the key handled stops '?' from being inserted into the search text. The
            // lookup then runs with the text as it stood before the key press.
            e.Handled = true;
            m_Presenter.LookupCollectFromDetailsCommand.Execute(btnSearch.Text);
        }

        private void OnBtnDeliverToSearchButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Index 1 is the Delete button, so the deliver-to search text is cleared.
                btnDeliverToSearch.Text = null;
            }
        }

        private void OnBtnDeliverToSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
            {
                return;
            }

            e.Handled = true;
            m_Presenter.LookupDeliverToDetailsCommand.Execute(btnDeliverToSearch.Text);
        }

        private void OnPersonCollectingButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Index 1 is the Delete button added by the designer. It empties the chosen driver
                // name.
                cboPersonCollecting.Text = null;
            }
        }

        private void txtGoodsDescription_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            // There is nothing to extend when no menu is supplied.
            if (e.Menu == null)
            {
                return;
            }

            DXSubMenuItem dxMenu = e.Menu;
            var menuItems = dxMenu.Items.Cast<DXMenuItem>().ToList();
            // Checking the caption stops a second "Add Dimension" item from being added when the
            // same menu object is shown again.
            if (menuItems.All(x => x.Caption != "Add Dimension"))
            {
                dxMenu.Items.Add(AddDimensionsMenuItemToTxtGoodsDescription());
            }
        }

        private DXMenuItem AddDimensionsMenuItemToTxtGoodsDescription()
        {
            var addDimensionsMenuItem = new DXMenuItem("Add Dimension");
            addDimensionsMenuItem.Click += addDimensionsMenuItemToTxtGoodsDescription_Click;
            return addDimensionsMenuItem;
        }

        private void addDimensionsMenuItemToTxtGoodsDescription_Click(object sender, EventArgs e)
        {
            // An empty string is passed. The command does not take the dimensions text from this
            // view as an argument.
            m_Presenter.AddDimensionsToGoodsDescriptionCommand.Execute(string.Empty);
        }

        private void txtPackagesMarks_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            if (e.Menu == null)
            {
                return;
            }

            DXSubMenuItem dxMenu = e.Menu;
            var menuItems = dxMenu.Items.Cast<DXMenuItem>().ToList();
            // Same caption check as for the goods description, so this memo's menu holds at most
            // one "Add Dimension" item.
            if (menuItems.All(x => x.Caption != "Add Dimension"))
            {
                dxMenu.Items.Add(AddDimensionsMenuItemToTxtPackagesMarks());
            }
        }

        private DXMenuItem AddDimensionsMenuItemToTxtPackagesMarks()
        {
            var addDimensionsMenuItem = new DXMenuItem("Add Dimension");
            addDimensionsMenuItem.Click += addDimensionsMenuItemToTxtPackagesMarks_Click;
            return addDimensionsMenuItem;
        }
        
        private void addDimensionsMenuItemToTxtPackagesMarks_Click(object sender, EventArgs e)
        {
            // Runs the package marks variant of the dimensions command, with an empty argument.
            m_Presenter.AddDimensionsToPackageMarksCommand.Execute(string.Empty);
        }

        private void txtOtherInfo_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            if (e.Menu == null)
            {
                return;
            }

            DXSubMenuItem dxMenu = e.Menu;
            var menuItems = dxMenu.Items.Cast<DXMenuItem>().ToList();
            // Same duplicate guard as the other two memo menus.
            if (menuItems.All(x => x.Caption != "Add Dimension"))
            {
                dxMenu.Items.Add(AddDimensionsMenuItemToTxtOtherInfo());
            }
        }

        private DXMenuItem AddDimensionsMenuItemToTxtOtherInfo()
        {
            var addDimensionsMenuItem = new DXMenuItem("Add Dimension");
            addDimensionsMenuItem.Click += addDimensionsMenuItemToTxtOtherInfo_Click;
            return addDimensionsMenuItem;
        }

        private void addDimensionsMenuItemToTxtOtherInfo_Click(object sender, EventArgs e)
        {
            m_Presenter.AddDimensionsToOtherInfoCommand.Execute(string.Empty);
        }

        /// <summary>
        /// Set the dimensions string to the end of the Goods Description
        /// </summary>
        /// <param name="formattedDimensions"></param>
        public void SetDimensionsOnGoodsDescription(string formattedDimensions)
        {
            string origGoods = txtGoodsDescription.Text;
            // Empty or null text receives the dimensions alone. Otherwise a CRLF line break
            // separates them: "Boxes" plus "10x20x30" becomes "Boxes\r\n10x20x30".
            if (string.IsNullOrEmpty(origGoods))
            {
                txtGoodsDescription.Text = formattedDimensions;
            }
            else
            {
                txtGoodsDescription.Text = origGoods + "\r\n" + formattedDimensions;
            }
        }

        /// <summary>
        /// Set the dimensions string to the end of the Package Marks
        /// </summary>
        /// <param name="formattedDimensions"></param>
        public void SetDimensionsOnPackageMarks(string formattedDimensions)
        {
            string origPackageMarks = txtPackagesMarks.Text;
            // Follows the same append rule as the goods description: the dimensions are added
            // after a CRLF unless the memo is empty.
            if (string.IsNullOrEmpty(origPackageMarks))
            {
                txtPackagesMarks.Text = formattedDimensions;
            }
            else
            {
                txtPackagesMarks.Text = origPackageMarks + "\r\n" + formattedDimensions;
            }
        }

        /// <summary>
        /// Set the dimensions string to the end of the Other Info
        /// </summary>
        /// <param name="formattedDimensions"></param>
        public void SetDimensionsOnOtherInfo(string formattedDimensions)
        {
            string origOtherInfo = txtOtherInfo.Text;
            // Follows the same append rule as the other two memos, applied to the Other Info text.
            if (string.IsNullOrEmpty(origOtherInfo))
            {
                txtOtherInfo.Text = formattedDimensions;
            }
            else
            {
                txtOtherInfo.Text = origOtherInfo + "\r\n" + formattedDimensions;
            }
        }

        /// <summary>
        /// Explicit implementation, so the interface's Validate call reaches the base control
        /// validation.
        /// </summary>
        bool ICollectionNoteView.Validate()
        {
            return base.Validate();
        }
    }
}
