/*
 * Lets a user edit one organisation's name, address, TIN, phone, fax and export-fallback
 * authorisation. DefaultControls or SetBindings must run first: they store the node's organisation
 * and persistence manager, load the country list, and wire up both binding sources and the
 * fallback combo box. GetErrorList checks the mandatory fields and the TIN, and DisplayIssues
 * shows the result. SaveData then writes the organisation and its address through the shared
 * manager, while BeforeClose throws away any unsaved changes in that same manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.UI.WinForms;
using FensaFen.Util;
using PersistenceManager = FensaFen.Persistence.PersistenceManager;
using RegexConverter = FensaFen.UI.RegexConverter;
using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
  public partial class OrganisationNodePropertiesUserControl : PropertyUserControl, IPropertiesUserControl, IMmcHostedView
  {
    private EntityList<CYRETIX.Sequoia.SecurityObjectModel.Organisation> m_OrganisationEntityList;
    private EntityList<Country> m_CountryEntityList;
    private CYRETIX.Sequoia.SecurityObjectModel.Organisation m_CurrentOrganisation;
    private PersistenceManager m_Manager;
    private OrganisationDetailsPresenter m_Presenter;
    /// <summary>
    /// Requires two uppercase letters followed by 1 to 15 uppercase letters or digits, so 3 to 17
    /// characters in all, which matches the converter's MaxLength of 17. For example, "GB123"
    /// passes, while "G1234" fails at its second character.
    /// </summary>
    private string m_TinRegex = "^[A-Z][A-Z][A-Z0-9]{1,15}$";

    /// <summary>
    /// Only the presenter constructor sets this, so it stays null when the control is built through
    /// the property-page constructor.
    /// </summary>
    public IMmcHostedPresenter Presenter
    {
      get { return m_Presenter; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OrganisationNodePropertiesUserControl"/> class.
    /// </summary>
    /// <param name="presenter">The presenter.</param>
    public OrganisationNodePropertiesUserControl(OrganisationDetailsPresenter presenter)
    {
      m_Presenter = presenter;
      InitializeComponent();
    }

    /// <summary>
    /// SetupRegularExpression has to come after InitializeComponent, because the TIN binding
    /// descriptor and its converter are created there.
    /// </summary>
    public OrganisationNodePropertiesUserControl(MmcPropertyPage parentPage) : base(parentPage)
    {
      InitializeComponent();
      SetupRegularExpression();
    }

    /// <summary>
    /// The combo box stores RealValue (0, 1 or 2) in AirExportFallbackAgentType and shows
    /// DisplayValue to the user.
    /// </summary>
    private readonly List<ExportFallbackType> m_ExportFallbackTypes = new List<ExportFallbackType>
                                                                        {
                                                                          new ExportFallbackType {RealValue = 0, DisplayValue = "Not Authorised"},
                                                                          new ExportFallbackType {RealValue = 1, DisplayValue = "1 - Export goods with P2P or specific authorisation"},
                                                                          new ExportFallbackType {RealValue = 2, DisplayValue = "2 - Export goods without P2P or specific authorisation (AEO)"},
                                                                        };
    /// <summary>
    /// Sets up regularly expressions used to validate input.
    /// </summary>
    private void SetupRegularExpression()
    {
      // If the descriptor is missing or its converter is not a RegexConverter, the method returns
      // quietly, and the converter keeps only the MaxLength that the designer set.
      ControlBindingDescriptor descriptor = cbmOrganisation.Descriptors.Get(txtTin);
      if (descriptor == null)
      {
        return;
      }

      RegexConverter regexConverter = descriptor.ViewDescriptor.DataConverter as RegexConverter;
      if (regexConverter == null)
      {
        return;
      }

      regexConverter.Regex = m_TinRegex;
      regexConverter.TrimWhitespace = true;
    }

    private void GetCountries()
    {
      m_CountryEntityList = DatabaseCommands.GetCountryEntityList(m_Manager);
      m_CountryEntityList.ApplySort(
        EntityPropertyDescriptors.Country.DisplayName,
        ListSortDirection.Ascending,
        true);
    }

    public void DefaultControls(ScopeNode parentNode)
    {
      // Any node that is not an OrganisationNode leaves the control unbound.
      OrganisationNode node = parentNode as OrganisationNode;
      if (node == null)
      {
        return;
      }

      ParentNode = node;
      m_CurrentOrganisation = node.OrganisationEntity;

      SetBindings(node);
    }

    internal void SetBindings(OrganisationNode mainOrganisationNode)
    {
      ParentNode = mainOrganisationNode;
      m_CurrentOrganisation = mainOrganisationNode.OrganisationEntity;
      m_Manager = mainOrganisationNode.Manager;
      // This sets the process-wide default manager, so any later code that uses the default works
      // against this node's manager.
      PersistenceManager.DefaultManager = m_Manager;
      GetCountries();

      // A one-item list gives bsOrganisation, and through it cbmOrganisation, a single current
      // item to bind.
      m_OrganisationEntityList = new EntityList<CYRETIX.Sequoia.SecurityObjectModel.Organisation>
                                   {m_CurrentOrganisation};
      bsOrganisation.DataSource = m_OrganisationEntityList;

      bsCountry.DataSource = m_CountryEntityList;
      // The position is set before the CurrentChanged handler is attached, so selecting the stored
      // country at start-up does not write back into the address.
      bsCountry.Position = bsCountry.IndexOf(((OrganisationDataRow) m_CurrentOrganisation).Address.Country);
      cboCountry.DataSource = bsCountry;
      cboCountry.DisplayMember = "CountryName";
      bsCountry.CurrentChanged += OnCountryUpdated;

      cboAuthorisedForAirExportFallback.DataSource = m_ExportFallbackTypes;
      cboAuthorisedForAirExportFallback.DisplayMember = "DisplayValue";
      cboAuthorisedForAirExportFallback.ValueMember = "RealValue";
      // SelectedValue is pushed into AirExportFallbackAgentType as soon as it changes, with
      // formatting turned off; GetMemberName gets the property name from the lambda.
      cboAuthorisedForAirExportFallback.DataBindings.Add("SelectedValue", m_CurrentOrganisation,
        CYRETIX.Common.Utilities.GetMemberName<CYRETIX.Sequoia.SecurityObjectModel.Organisation>(x => x.AirExportFallbackAgentType),
        false, DataSourceUpdateMode.OnPropertyChanged);
    }

    public bool SaveData()
    {
      // EndEdit commits any pending control edits to the entity before the save. The address is
      // added as its own entity, because a save covers only the entities that are in the list.
      bsOrganisation.EndEdit();
      EntityList<Entity> list = new EntityList<Entity> { ShouldRemoveDeletedEntities = false };
      list.Add(m_CurrentOrganisation);
      list.Add(((OrganisationDataRow) m_CurrentOrganisation).Address);

      return DatabaseCommands.SaveChangesEntityList(list, m_Manager);
    }

    public void UpdateParentNode()
    {
      ParentNode.DisplayName = ((OrganisationDataRow) m_CurrentOrganisation).OrganisationName;
    }

    internal void ShowSaveFailed()
    {
      MessageBox.Show(Resources.SaveFailedMessage);
    }

    public Collection<string> GetErrorList()
    {
      // The checks read the controls' text, not the entity, and each message is built from its
      // label's text in this order: name, street, post code, TIN.
      var issues = new Collection<string>();

      if (string.IsNullOrEmpty(txtOrganisationName.Text))
      {
        issues.Add(
          string.Format(
            ConfigurationResources.IsAMandatoryField,
            lblOrganisationName.Text));
      }

      if (string.IsNullOrEmpty(txtStreet.Text))
      {
        issues.Add(
          string.Format(
            ConfigurationResources.IsAMandatoryField,
            lblStreet1.Text));
      }

      if (string.IsNullOrEmpty(txtPostCode.Text))
      {
        issues.Add(
          string.Format(
            ConfigurationResources.IsAMandatoryField,
            lblPostCode.Text));
      }

      CheckTinValidity(issues);

      return issues;
    }

    internal void DisplayIssues(Collection<string> issues)
    {
      // An empty collection shows no message box.
      if (issues.Count > 0)
      {
        StringBuilder output = new StringBuilder("The following issues needs addressing:");
        output.AppendLine();
        output.AppendLine();

        foreach (string message in issues)
        {
          output.AppendLine(" - " + message);
        }

        MessageBox.Show(output.ToString());
      }
    }

    /// <summary>
    /// An empty TIN gives only the mandatory-field message. Otherwise the text is tested against
    /// the same pattern; because txtTin upper-cases input, typing "gb12" arrives as "GB12" and
    /// passes.
    /// </summary>
    private void CheckTinValidity(ICollection<string> issues)
    {
      if (string.IsNullOrEmpty(txtTin.Text))
      {
        issues.Add(string.Format(ConfigurationResources.IsAMandatoryField, lblTin.Text));
        return;
      }

      if (!RegexLibrary.TestValid(m_TinRegex, txtTin.Text))
      {
        issues.Add(ClientResources.InvalidTinNumber);
      }
    }

    protected override void BeforeClose()
    {
      // This depends on m_Manager, which SetBindings assigns.
      m_Manager.RejectChanges();
    }

    public void SetUpBlankRecord(ScopeNode parentNode)
    {
    }

    private void OnCountryUpdated(object sender, EventArgs e)
    {
      // If nothing is selected, or the selection is the null entity, the manager's null Country is
      // stored instead of a plain null.
      Country country = bsCountry.Current as Country;

      if (country == null || country.IsNullEntity)
      {
        ((OrganisationDataRow) m_CurrentOrganisation).Address.Country = m_Manager.GetNullEntity<Country>();
      }
      else
      {
        ((OrganisationDataRow) m_CurrentOrganisation).Address.Country = country;
      }
    }

    /// <summary>
    /// These are the value and display pairs that back cboAuthorisedForAirExportFallback.
    /// </summary>
    private class ExportFallbackType
    {
      public int RealValue { get; set; }
      public string DisplayValue { get; set; }
    }
  }
}
