/*
 * A WinForms user control that edits a premises party, a supervising office party and, optionally,
 * a customs warehouse site chosen from a lookup, each through its own binding manager. Setting
 * Presenter ties the lookup editors and buttons to presenter commands. SetCustomBindings must run
 * before SetWarehouseSiteBindingSource, which must run before SetWarehouseSiteDataSource, Refresh
 * or SetLookupListPosition, because each relies on descriptors or the list the earlier call
 * creates. ReadOnly and HostControlResized both switch the Enabled state of overlapping editors,
 * so whichever runs last wins. Unbind detaches everything and leaves the binding manager fields
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    /// <summary>
    /// Control that holds the premises, supervising office and warehouse site details
    /// </summary>
    public partial class PremisesSupervisingOfficeControl : UserControl,
                                                            IPremisesSupervisingOfficeControl,
                                                            IExpandableControl
    {
        #region Private fields
        /// <summary>
        /// Remembered control to reselect when the host expands; cleared when it collapses.
        /// </summary>
        private Control m_FocusedControl;
        private IPremisesSupervisingOfficePresenter m_Presenter; 
        private bool m_ReadOnly = false;
        /// <summary>
        /// Backing list shared by bsWarehouseSites and the lookup's ListConverter; null until
        /// SetWarehouseSiteBindingSource runs.
        /// </summary>
        private List<CustomsWarehouseSite> m_WarehouseSites;
        #endregion

        #region Public properties
        /// <summary>
        /// Sets/gets readonly state of the control
        /// </summary>
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;
                // Runs immediately, so every binding manager must still exist; after Unbind this
                // throws.
                SetControlsEditability();
            } 
        }

        /// <summary>
        /// Gets/sets presenter (as per MVP pattern)
        /// </summary>
        public IPremisesSupervisingOfficePresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;

                // OnPresenterSet reads commands from the new presenter, so assigning null throws.
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the control's own TabIndex.
        /// </summary>
        int IExpandableControl.TabIndex
        {
            get { return TabIndex; }
            set { TabIndex = value; }
        }

        #endregion

        #region Constructor

        public PremisesSupervisingOfficeControl()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Private methods

        private void OnPresenterSet()
        {
            // bind controls to commands
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearPremisesCommand, btnClear);

            // Each lookup editor is bound three ways (lookup key press, button click, Enter), and
            // every route passes the editor's current Text to the same presenter command.
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupPremisesIdentity, bePremisesId, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupPremisesIdentity, bePremisesId, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.LookupPremisesIdentity, bePremisesId, b => b.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupPremisesName, bePremisesName, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupPremisesName, bePremisesName, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.LookupPremisesName, bePremisesName, b => b.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupPremisesCountry, bePremisesCountry, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupPremisesCountry, bePremisesCountry, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.LookupPremisesCountry, bePremisesCountry, b => b.Text);


            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupSpoffName, beSupervisingOfficeName, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupSpoffName, beSupervisingOfficeName, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.LookupSpoffName, beSupervisingOfficeName, b => b.Text);

            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupSpoffCountry, beSpoffCountry, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupSpoffCountry, beSpoffCountry, b => b.Text);
            ButtonEditEnterPressedCommandBinder.Bind<string>(Presenter.LookupSpoffCountry, beSpoffCountry, b => b.Text);


            // Add and Clear for the supervising office are plain click bindings with no parameter.
            SimpleButtonClickCommandBinder.Bind(Presenter.AddQuasalixSupervisingOfficeCommand, btnAdd);
            SimpleButtonClickCommandBinder.Bind(Presenter.ClearSupervisingOfficeCommand, btnClearSpoff);
        }

        private void SetControlsEditability()
        {
            // Inherit lets the converter take editability from its binding rather than forcing it
            // writable.
            Editability controlsEditability = m_ReadOnly ? Editability.ReadOnly : Editability.Inherit;

            cbmPremises.Descriptors.Get(bePremisesId).DataConverter.Editability = controlsEditability;
            cbmPremises.Descriptors.Get(bePremisesName).DataConverter.Editability = controlsEditability;
            cbmPremises.Descriptors.Get(txtPremisesStreet).DataConverter.Editability = controlsEditability;
            cbmPremises.Descriptors.Get(txtPremisesCity).DataConverter.Editability = controlsEditability;
            cbmPremises.Descriptors.Get(txtPremisesPostCode).DataConverter.Editability = controlsEditability;

            // The country descriptor is only added by SetCustomBindings, so it may be missing here
            // when ReadOnly is set first.
            var cbd = cbmPremises.Descriptors.Get(bePremisesCountry);
            if (cbd != null)
            {
                cbd.DataConverter.Editability = controlsEditability;
            }


            // Only the supervising office Name descriptor is switched; its street, city, post code
            // and country descriptors keep the editability they were created with.
            cbmSupervisingOffice.Descriptors.Get(beSupervisingOfficeName).DataConverter.Editability = controlsEditability;

            SetButtonState();
        }

        private void SetButtonState()
        {
            // Disables the clear button and lookup editors in read-only mode; HostControlResized
            // may later re-enable several of these when the host expands.
            btnClear.Enabled = !m_ReadOnly;
            bePremisesId.Enabled = !m_ReadOnly;
            bePremisesName.Enabled = !m_ReadOnly;
            bePremisesCountry.Enabled = !m_ReadOnly;
            beSupervisingOfficeName.Enabled = !m_ReadOnly;
            btnClearSpoff.Enabled = !m_ReadOnly;
        }

        public void SetCustomBindings(IPersistenceController persistenceController)
        {
            // The premises and supervising office country bindings each get their own converter
            // instance.
            var isoCountryCodeDataConverter = new IsoCountryCodeDataConverter(persistenceController);

            cbmPremises.Descriptors.Add(
                new ControlBindingDescriptor(
                    bePremisesCountry, typeof(PremisesParty), EntityPropertyDescriptors.PremisesParty.Country.Name,
                    isoCountryCodeDataConverter)).DataConverter.Editability =
                Editability.Inherit;


            var spoffCountryDataConverter = new IsoCountryCodeDataConverter(persistenceController);
                
            cbmSupervisingOffice.Descriptors.Add(
                    new ControlBindingDescriptor(
                        beSpoffCountry, typeof(QuasalixSupervisingOfficeParty),
                        EntityPropertyDescriptors.QuasalixSupervisingOfficeParty.Country.PropertyPath,
                        spoffCountryDataConverter)).DataConverter.Editability =
                    Editability.Inherit;

            // Gives the name editor a DefaultConverter with Inherit editability.
            cbmSupervisingOffice.Descriptors.Add(
                new ControlBindingDescriptor(
                    beSupervisingOfficeName, typeof(QuasalixSupervisingOfficeParty),
                    EntityPropertyDescriptors.QuasalixSupervisingOfficeParty.Name_.PropertyPath,
                    new DefaultConverter(Editability.Inherit)));

            // The warehouse lookup binds to the Declaration's header warehouse site through a
            // ListConverter; SetWarehouseSiteBindingSource later fills in that converter's list
            // source.
            cbmWarehouseSite.Descriptors.Add(
                new ControlBindingDescriptor(
                    lueWarehouseSite, typeof(Declaration),
                    EntityPropertyDescriptors.Declaration.SadHeader.CustomsWarehouseSite.PropertyPath,
                    new ListConverter(typeof(CustomsWarehouseSite), Editability.Inherit)));
        }


        public void SetPremisesBindingSource(BindingSource bindingSource)
        {
            cbmPremises.BindingSource = bindingSource;
        }

        public void SetSupervisingOfficeBindingSource(BindingSource bindingSource)
        {
            cbmSupervisingOffice.BindingSource = bindingSource;
        }

        public void SetWarehouseSiteBindingSource(BindingSource bindingSource)
        {
            cbmWarehouseSite.BindingSource = bindingSource;

            // A new list is created on every call, so data loaded earlier is dropped and must be
            // reloaded via SetWarehouseSiteDataSource.
            m_WarehouseSites = new List<CustomsWarehouseSite>();
            bsWarehouseSites.DataSource = m_WarehouseSites;

            // Assumes SetCustomBindings has added this descriptor; otherwise desc is null and the
            // cast line throws.
            var desc = cbmWarehouseSite.Descriptors.Get(lueWarehouseSite);

            var converter = (ListConverter)desc.DataConverter;
            // Both binding sources wrap the same list instance, so later Clear/AddRange in
            // SetWarehouseSiteDataSource reaches both.
            converter.ListSource = new BindingSource(m_WarehouseSites, string.Empty);
            // The lookup shows each site's ShortCode property.
            converter.DisplayMember = "ShortCode";
            converter.Editability = Editability.Inherit;
            desc.DataConverter = converter;
        }


        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // Only the supervising office binding manager is handed to the list builder.
            listBuilder.BuildList(cbmSupervisingOffice);
        }

        public void HostControlResized(bool hostExpanded)
        {
            // Collapsing the host disables and removes from tab order the name, address, country
            // and supervising office detail editors; the premises ID, warehouse lookup and
            // premises Clear button are not touched here.
            SetEnabledAndTabStop(bePremisesName, hostExpanded);
            SetEnabledAndTabStop(txtPremisesStreet, hostExpanded);
            SetEnabledAndTabStop(txtPremisesCity, hostExpanded);
            SetEnabledAndTabStop(txtPremisesPostCode, hostExpanded);
            SetEnabledAndTabStop(bePremisesCountry, hostExpanded);

            SetEnabledAndTabStop(beSupervisingOfficeName, hostExpanded);
            SetEnabledAndTabStop(btnAdd, hostExpanded);
            SetEnabledAndTabStop(btnClearSpoff, hostExpanded);

            SetEnabledAndTabStop(txtSpoffStreet, hostExpanded);
            SetEnabledAndTabStop(txtSpoffCity, hostExpanded);
            SetEnabledAndTabStop(txtSpoffPostCode, hostExpanded);
            SetEnabledAndTabStop(beSpoffCountry, hostExpanded);

            SetEnabledAndTabStop(txtPremisesStreet, hostExpanded);

            // When collapsed, the remembered focus is forgotten, so the next expand falls back to
            // SetControlFocus's default.
            if (!hostExpanded)
            {
                m_FocusedControl = null;
            }
            else
            {
                SetControlFocus();
            }
        }

        private static void SetEnabledAndTabStop(TextboxCore controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        private static void SetEnabledAndTabStop(ButtonEdit controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        private static void SetEnabledAndTabStop(ButtonCore controlToSet, bool enabled)
        {
            controlToSet.Enabled = enabled;
            controlToSet.TabStop = enabled;
        }

        /// <summary>
        /// Prefers the remembered control; with none, focuses the premises ID only when it is
        /// empty, otherwise leaves focus alone.
        /// </summary>
        private void SetControlFocus()
        {
            if (m_FocusedControl != null)
            {
                m_FocusedControl.Select();

                return;
            }

            if (String.IsNullOrEmpty(bePremisesId.Text))
            {
                bePremisesId.Select();
            }
        }

        private void OnControlEnter(object sender, EventArgs e)
        {
            // This handler is attached to the user control's own Enter event, so sender is this
            // control itself, not the child editor that received focus.
            m_FocusedControl = sender as Control;
        }

        private void OnValidatingPremisesId(object sender, CancelEventArgs e)
        {
            // Only a full 17-character ID, the mask's maximum, is checked; shorter IDs skip
            // straight to the lookup list update.
            if (bePremisesId != null && bePremisesId.Text.Length == 17)
            {
                // The last two characters are read as a country code, e.g. "ABCDEFGHIJKLMNOFR"
                // gives "FR", which the presenter then judges.
                string premisesCountry = bePremisesId.Text.Substring(bePremisesId.Text.Length - 2);
                // A "GB" suffix always cancels validation, keeping focus in the editor; any other
                // suffix is cancelled only if the presenter rejects it, and is accepted when no
                // presenter is set.
                if (premisesCountry != "GB")
                {
                    if (m_Presenter != null)
                    {
                        if (!m_Presenter.IsPremisesIdCountryValid(premisesCountry))
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }

            if (bePremisesId != null)
            {
                // Runs whether or not validation was cancelled above.
                if (m_Presenter != null) m_Presenter.UpdateLookupList(bePremisesId.Text);
            }
        }

        public void ShowWarehouseControls(bool show)
        {
            // When shown, the lookup starts disabled and out of the tab order;
            // SetWarehouseSiteDataSource, SetLookupListPosition or SetWarehouseControlsEditability
            // enable it.
            lblWarehouseSite.Visible = show;
            lueWarehouseSite.Visible = show;
            SetEnabledAndTabStop(lueWarehouseSite, !show);
        }

        public void SetWarehouseControlsEditability(bool enable)
        {
            SetEnabledAndTabStop(lueWarehouseSite, enable);
        }

        public void SetWarehouseSiteDataSource(EntityList<CustomsWarehouseSite> warehouseSites)
        {
            // Refills the existing list rather than replacing it, so the binding sources built
            // over it stay attached; throws if SetWarehouseSiteBindingSource has not run.
            m_WarehouseSites.Clear();
            // A plain List raises no change events, so bound views may need Refresh to show the
            // new items.
            m_WarehouseSites.AddRange(warehouseSites);

            SetEnabledAndTabStop(lueWarehouseSite, true);
        }

        public override void Refresh()
        {
            // Only re-reads values through the warehouse binding source (false means no schema
            // change).
            cbmWarehouseSite.BindingSource.ResetBindings(false);
        }

        public void SetLookupListPosition(string customsWarehouseSiteShortCode)
        {
            SetEnabledAndTabStop(lueWarehouseSite, true);

            // Forces the lookup's converter back to Inherit before the value is set, so the
            // assignment is not blocked.
            cbmWarehouseSite.Descriptors.Get(lueWarehouseSite).DataConverter.Editability = Editability.Inherit;
            // Both EditValue and Text are set to the short code, then any open popup is closed.
            lueWarehouseSite.EditValue = customsWarehouseSiteShortCode;
            lueWarehouseSite.Text = customsWarehouseSiteShortCode;

            lueWarehouseSite.ClosePopup();
        }

        public void Unbind()
        {
            // unbind buttons click
            SimpleButtonClickCommandBinder.Unbind(btnClear);
            // Mirrors every binding made in OnPresenterSet, control by control.
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePremisesId);
            ButtonEditButtonClickedCommandBinder.Unbind(bePremisesId);
            ButtonEditEnterPressedCommandBinder.Unbind(bePremisesId);

            ButtonEditLookupKeyPressCommandBinder.Unbind(bePremisesName);
            ButtonEditButtonClickedCommandBinder.Unbind(bePremisesName);
            ButtonEditEnterPressedCommandBinder.Unbind(bePremisesName);

            ButtonEditLookupKeyPressCommandBinder.Unbind(bePremisesCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(bePremisesCountry);
            ButtonEditEnterPressedCommandBinder.Unbind(bePremisesCountry);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beSupervisingOfficeName);
            ButtonEditButtonClickedCommandBinder.Unbind(beSupervisingOfficeName);
            ButtonEditEnterPressedCommandBinder.Unbind(beSupervisingOfficeName);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beSpoffCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beSpoffCountry);
            ButtonEditEnterPressedCommandBinder.Unbind(beSpoffCountry);

            SimpleButtonClickCommandBinder.Unbind(btnAdd);
            SimpleButtonClickCommandBinder.Unbind(btnClearSpoff);

            //unbind binding manager(s)
            cbmPremises.BindingSource = null;
            // The BindingSource is detached before disposal; the field is then nulled, so later
            // calls that use this manager throw.
            cbmPremises.Dispose();
            cbmPremises = null;

            cbmSupervisingOffice.BindingSource = null;
            cbmSupervisingOffice.Dispose();
            cbmSupervisingOffice = null;

            cbmWarehouseSite.BindingSource = null;
            cbmWarehouseSite.Dispose();
            cbmWarehouseSite = null;
        }
        #endregion
    }
}
