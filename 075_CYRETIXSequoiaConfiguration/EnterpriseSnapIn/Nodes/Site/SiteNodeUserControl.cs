/*
 * Shows one site and its address in an editable form inside the management console, for a new site
 * or an existing one. DefaultControls (existing site node) or SetUpBlankRecord (site header node,
 * new site) sets the current site. SetBindings then takes the organisation's persistence manager,
 * loads the sorted country list and binds the site to the controls through a one-item list.
 * GetErrorList collects validation messages from the field text, and SaveData writes the chosen
 * country onto the address and saves site and address together. UpdateParentNode then either adds
 * a new tree node or renames the existing one and applies its active status.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
	/// <summary>
	/// Serves both as a property page control and as a hosted view. The Adding flag decides whether
	/// validation and UpdateParentNode treat the site as new.
	/// </summary>
	public class SiteNodeUserControl : PropertyUserControl, IPropertiesUserControl, Microsoft.ManagementConsole.IFormViewControl, IMmcHostedView
	{
		#region Fields

		/// <summary>
		/// One-item list holding m_CurrentSite; bsSite binds to it so the binding manager can fill
		/// every bound control from the same entity.
		/// </summary>
		private EntityList<SecurityObjectModel.Site> m_SiteEntityList;
		private EntityList<Country> m_CountryEntityList;
		/// <summary>
		/// Site being edited. SaveData and validation read it, so it must be set by DefaultControls
		/// or SetUpBlankRecord first.
		/// </summary>
		private SecurityObjectModel.Site m_CurrentSite;
		/// <summary>
		/// Taken from the main organisation node in SetBindings and made the default manager.
		/// Country loading, saving and the branch suffix lookup all go through it.
		/// </summary>
		PersistenceManager m_Manager;
	    /// <summary>
	    /// Name captured after binding, so an unchanged name on edit skips the uniqueness check.
	    /// </summary>
	    private string m_SiteNameOnLoad;
	    private readonly SiteNodePresenter m_Presenter;
	    private IContainer components;
        private BindingSource bsSite;
        private FensaFen.UI.WinForms.ControlBindingManager cbmSite;
        private TextBox txtSiteName;
        private CheckBox chkActive;
        private TextBox txtDescription;
        private Label lblSiteName;
        private Label lblActive;
        private Label lblDescription;
        private TextBox txtStreet;
        private TextBox txtStreet2;
        private TextBox txtCity;
        private TextBox txtState;
        private TextBox txtPostCode;
        private Label lblStreet1;
        private Label lblStreet2;
        private Label lblCity;
        private Label lblState;
        private Label lblPostCode;
        private ComboBox cboCountry;
        private BindingSource bsCountry;
        private Label lblCountry;
        private Label lblMandatoryFlag;
        private Label lblInstruction;
        private Label lblMandatoryIndicatorSiteName;
        private Label lblMandatoryStreetIndicator;
        private Label lblMandatoryPostCodeIndicator;
        private TextBox txtReferenceCode;
	    private Label label1;
        private Label lblReferenceCode;
	    private CheckBox chkDeclarationAddress;
        private Label lblBranchSuffix;
        private TextBox txtBranchSuffix;
        private TextBox txtTelephone;
        private Label lblTelephone;

	    #endregion

	    #region Construction

        public IMmcHostedPresenter Presenter
	    {
	        get { return m_Presenter; }
	    }

	    /// <summary>
	    /// Stores the site and mode but binds nothing; SetBindings must still run before SaveData,
	    /// because m_Manager stays unset until then.
	    /// </summary>
	    public SiteNodeUserControl(SiteNodePresenter presenter, SecurityObjectModel.Site site, bool isAdding)
		{
	        m_Presenter = presenter;
            m_CurrentSite = site;
            Adding = isAdding;
		    InitializeComponent();
		}

		public SiteNodeUserControl(MmcPropertyPage parentPage)
			: base(parentPage)
		{
			InitializeComponent();
		}

		public SiteNodeUserControl()
		{
			InitializeComponent();
		}

		#endregion

        #region From Microsoft.ManagementConsole.IFormViewControl
		/// <summary>
		/// Initializes view within its parent.
		/// </summary>
		/// <param name="view">An instance of <see cref="FormView"/> containing this control.</param>
		void Microsoft.ManagementConsole.IFormViewControl.Initialize(Microsoft.ManagementConsole.FormView view)
		{
			// Fills the console's form view so the page resizes with it.
			Dock = DockStyle.Fill;
		}
		#endregion

		#region Private Methods

		private void GetCountries()
		{
			m_CountryEntityList = DatabaseCommands.GetCountryEntityList(m_Manager);
			// Sorts the list ascending by display name, so the dropdown shows countries in
			// alphabetical order.
			m_CountryEntityList.ApplySort(EntityPropertyDescriptors.Country.DisplayName, ListSortDirection.Ascending, true);
		}

		/// <summary>
		/// Default the controls given a site entity
		/// </summary>
		/// <param name="parentNode">A site node</param>
		public void DefaultControls(ScopeNode parentNode)
		{
			// The caller must pass a SiteMmcNode, the node of an existing site; the cast result is
			// dereferenced without a check.
			var siteNode = parentNode as SiteMmcNode;

			ParentNode = siteNode;

			// Set the current Site
			m_CurrentSite = siteNode.SiteEntity;

			// Setup it's grid bindings.
			SetBindings(siteNode.MainOrganisationNode);
		}

		/// <summary>
		/// This method setups the loading of the entity list with the bindings and 
		/// also loads and initialise the combos.
		/// </summary>
		/// <param name="mainOrganisationNode">The main organisation node, needed for instantiating a new site.</param>
		internal void SetBindings(OrganisationNode mainOrganisationNode)
		{
			// This manager is required to load the Lookups.
			m_Manager = mainOrganisationNode.Manager;
			// Make this manager the default manager
			PersistenceManager.DefaultManager = m_Manager;

			// Must come after m_Manager is assigned, because the country query uses that manager.
			GetCountries();

			// Initially we always add a site entity to the displayed EntityList.
			m_SiteEntityList = new EntityList<SecurityObjectModel.Site>();
			// Add the new site to the displayed EntityList.
			m_SiteEntityList.Add(m_CurrentSite);

			// Bind the list to the underlying data source for rendering in the view.
			bsSite.DataSource = m_SiteEntityList;

			SetCountryBindings();
            // Read after binding, so it holds the name the site had when the page opened.
            m_SiteNameOnLoad = m_SiteEntityList[0].SiteName;
		}

        internal void ShowSaveFailed()
        {
            MessageBox.Show(Resources.SaveFailedMessage);
        }

        internal void DisplayIssues(Collection<string> issues)
        {
            // An empty collection shows no message box at all.
            if (issues.Count > 0)
            {
                var issueMessage = new StringBuilder("The following issues needs addressing:");
                issueMessage.AppendLine();
                issueMessage.AppendLine();
                foreach (string issue in issues)
                {
                    issueMessage.AppendLine(" - " + issue);
                }
                MessageBox.Show(issueMessage.ToString());
            }
        }

        /// <summary>
        /// Sets the bindings for the country combo box.
        /// </summary>
        private void SetCountryBindings()
        {
            // Bind country list to country combo dropdown
            bsCountry.DataSource = m_CountryEntityList;

            // Selects the site's current country in the list before the combo is attached, so the
            // dropdown opens on it.
            bsCountry.Position = bsCountry.IndexOf(((Address)m_CurrentSite.Address).Country);

            cboCountry.DataSource = bsCountry;
            cboCountry.DisplayMember = "CountryName";
        }

		/// <summary>
		/// Saves the Site and address entities.
		/// </summary>
		/// <returns>True if successful, else False.</returns>
		public bool SaveData()
		{
            // Make sure no pending edits exist on any currently bound entities.
            bsSite.EndEdit();

            // Get the country selected in the dropdown list
			var country = (Country)bsCountry.Current;

			// Sets both the navigation object and its key, so the address carries the combo's
			// choice whichever one the persistence layer reads.
			m_CurrentSite.Address.Country = country;
			m_CurrentSite.Address.CountryID = country.CountryID;
			
			// Make a note that we don't want to remove these from the entity list
			var entityList = new EntityList<Entity> { ShouldRemoveDeletedEntities = false };
			// Site and address are saved in one call, so the address fields edited through
			// "Address.*" bindings are written along with the site.
			entityList.Add(m_CurrentSite);
			entityList.Add(m_CurrentSite.Address);

			// The result is true or false as returned by SaveChangesEntityList.
			return DatabaseCommands.SaveChangesEntityList(entityList, m_Manager);
		}

		/// <summary>
		/// Call this method when the new Site's details have been successfully saved to the Database.
		/// </summary>
		private void CreateNode()
		{
			// Create the new Site-Node
			var siteNode = new SiteMmcNode();
			// Set node's data source
            siteNode.SetupNode(m_CurrentSite, ((SiteHeaderNode)ParentNode).MainOrganisationNode);

			// Add new node to current scope node
			ParentNode.Children.Add(siteNode);

			// Set up a new blank entity to work with
			SetUpBlankRecord(ParentNode);
		}

		/// <summary>
		/// This method is used when the page's "Apply" button is pressed and creates or updates the scope tree's node.
		/// </summary>
		public void UpdateParentNode()
		{
			// Adding is set by the constructor or by SetUpBlankRecord. Here it decides between
			// adding a node and updating the existing one.
			if (Adding)
			{
				// ParentNode is a SiteHeaderNode in this case. CreateNode ends by calling
				// SetUpBlankRecord, so the page switches to a fresh blank site for the next entry.
				CreateNode();
			}
			else
			{
			    // ParentNode was set by DefaultControls to the SiteMmcNode of this site, so the
			    // tree label follows the saved name.
			    ParentNode.DisplayName = m_CurrentSite.SiteName;
			    ((SiteMmcNode) ParentNode).ApplyActiveStatus(m_CurrentSite.IsActive);
			}
		}

        /// <summary>
        /// Returns error messages if an issue was found with the data from the fields
        /// </summary>
        /// <returns>a string array</returns>
        public Collection<string> GetErrorList()
		{
            // All three checks run and add to one collection, so the messages appear in this
            // order: site name, reference code, then address and branch suffix.
            var errors = new Collection<string>();

            GetSiteNameErrors(errors);

            GetReferenceCodeErrors(errors);

            GetErrors(errors);
		    return errors;
		}

	    private void GetSiteNameErrors(ICollection<string> issues)
	    {
	        // Only null or empty counts as missing, so a name of spaces passes this check.
	        if (string.IsNullOrEmpty(txtSiteName.Text))
	        {
                issues.Add(string.Format(CYRETIX.Sequoia.Common.Resources.ConfigurationResources.IsAMandatoryField, lblSiteName.Text));
                return;
	        }

	        // A new site always checks for a duplicate name. An existing site checks only when the
	        // name differs from m_SiteNameOnLoad, so it does not clash with itself.
	        if (Adding || m_SiteNameOnLoad != txtSiteName.Text)
	        {
	            if (!m_CurrentSite.IsNewSiteNameUnique(txtSiteName.Text))
                {
                    issues.Add(string.Format(CYRETIX.Sequoia.Common.Resources.ConfigurationResources.UnableToCreateCheckForDuplicateX, lblSiteName.Text, Environment.NewLine));
                }
	        }
	            

	    }

        private void GetReferenceCodeErrors(ICollection<string> issues)
	    {
	        if (string.IsNullOrEmpty(txtReferenceCode.Text ))
	        {
	            issues.Add(string.Format(CYRETIX.Sequoia.Common.Resources.ConfigurationResources.IsAMandatoryField, lblReferenceCode.Text));
                return;
            }

	        // Needs exactly three upper-case letters or digits. For example "AB1" passes, while
	        // "AB" or "A-1" add the error. The text box upper-cases input and stops at three
	        // characters.
	        if (RegexLibrary.TestValid("^[A-Z0-9]{3}$", txtReferenceCode.Text) == false)
	        {
	            issues.Add(Resources.SiteReferenceCodeInvalidRegexErrorMessage);
	        }

	    }

	    private void GetErrors(ICollection<string> issues)
	    {
	        if (string.IsNullOrEmpty(txtStreet.Text ))
	        {
	            issues.Add(string.Format(CYRETIX.Sequoia.Common.Resources.ConfigurationResources.IsAMandatoryField, lblStreet1.Text));
	        }

	        if (string.IsNullOrEmpty(txtPostCode.Text ))
	        {
	            issues.Add(string.Format(CYRETIX.Sequoia.Common.Resources.ConfigurationResources.IsAMandatoryField, lblPostCode.Text));
	        }

            // the user is not allowed to create a deactivated site.
            if (Adding && !chkActive.Checked)
            {
                issues.Add(CYRETIX.Sequoia.Common.Resources.ConfigurationResources.YouCannotAddADeactivatedSite);
            }

            // The branch suffix is optional: empty text skips this check. Non-empty text must be
            // exactly five characters, so "AB12" adds the invalid-suffix message.
            if (txtBranchSuffix.TextLength > 0)
            {
                if (txtBranchSuffix.TextLength != 5)
                {
                    issues.Add(Resources.SiteNodePropertiesUserControlBranchSuffixInvalid);
                }
            }

            if (txtBranchSuffix.Text != null)
            {
                // Once the trimmed text is five characters, as in "ABCDE", it is looked up in the
                // database through m_Manager. It is reported when no matching statement code is
                // found.
                int branchSuffixLength = txtBranchSuffix.Text.Trim().Length;
                if (branchSuffixLength == 5)
                {
                    bool doesExist = DatabaseCommands.DoesBranchSuffixExistAsAiStatementCode(txtBranchSuffix.Text, m_Manager);
                    if (!doesExist)
                    {
                        issues.Add(string.Format(Resources.SiteNodePropertiesUserControlBranchSuffixInvalid, txtBranchSuffix.Text));
                    }
                }
            }
	    }

		/// <summary>
		/// Sets up a new Site in the database
		/// </summary>
		public void SetUpBlankRecord(ScopeNode parentNode)
		{
			// The caller must pass a SiteHeaderNode, because its main organisation node supplies
			// both the manager and the owning organisation for the new site.
			var siteHeaderNode = parentNode as SiteHeaderNode;

			ParentNode = siteHeaderNode;

			// Create a new site
			var site =
				SecurityObjectModel.Site.Create(siteHeaderNode.MainOrganisationNode.Manager,
				                          siteHeaderNode.MainOrganisationNode.OrganisationEntity
					);

			// Set the current Site
			m_CurrentSite = site;

			// Set up it's grid bindings.
			SetBindings(siteHeaderNode.MainOrganisationNode);

			// Set the adding state to true
			Adding = true;
		}
		#endregion

        #region Control's Dispose method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        // components holds the binding sources and the binding manager, so they are released
	        // only when disposing managed resources.
	        if (disposing && (components != null))
	        {
	            this.components.Dispose();
	        }
	        base.Dispose(disposing);
	    }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
	    private void InitializeComponent()
	    {
	        this.components = new System.ComponentModel.Container();
	        FensaFen.UI.DefaultConverter txtStreetConverter = new FensaFen.UI.DefaultConverter((FensaFen.UI.Editability)(FensaFen.UI.Editability.None));
	        FensaFen.UI.DefaultConverter txtStreet2Converter = new FensaFen.UI.DefaultConverter((FensaFen.UI.Editability)(FensaFen.UI.Editability.None));
	        FensaFen.UI.DefaultConverter txtCityConverter = new FensaFen.UI.DefaultConverter((FensaFen.UI.Editability)(FensaFen.UI.Editability.None));
	        FensaFen.UI.DefaultConverter txtStateConverter = new FensaFen.UI.DefaultConverter((FensaFen.UI.Editability)(FensaFen.UI.Editability.None));
	        FensaFen.UI.DefaultConverter txtPostCodeConverter = new FensaFen.UI.DefaultConverter((FensaFen.UI.Editability)(FensaFen.UI.Editability.None));
            this.bsCountry = new System.Windows.Forms.BindingSource(this.components);
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtStreet = new System.Windows.Forms.TextBox();
            this.txtStreet2 = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtState = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblStreet1 = new System.Windows.Forms.Label();
            this.lblStreet2 = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.bsSite = new System.Windows.Forms.BindingSource(this.components);
            this.cbmSite = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtReferenceCode = new System.Windows.Forms.TextBox();
            this.chkDeclarationAddress = new System.Windows.Forms.CheckBox();
            this.txtBranchSuffix = new System.Windows.Forms.TextBox();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorSiteName = new System.Windows.Forms.Label();
            this.lblMandatoryStreetIndicator = new System.Windows.Forms.Label();
            this.lblMandatoryPostCodeIndicator = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReferenceCode = new System.Windows.Forms.Label();
            this.lblBranchSuffix = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bsCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSite)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSiteName
            // 
            this.txtSiteName.Location = new System.Drawing.Point(125, 9);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new System.Drawing.Size(244, 20);
            this.txtSiteName.TabIndex = 2;
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(351, 341);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(150, 24);
            this.chkActive.TabIndex = 28;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(125, 60);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(244, 60);
            this.txtDescription.TabIndex = 7;
            // 
            // txtStreet
            // 
            this.txtStreet.Location = new System.Drawing.Point(125, 126);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(150, 20);
            this.txtStreet.TabIndex = 10;
            // 
            // txtStreet2
            // 
            this.txtStreet2.Location = new System.Drawing.Point(125, 150);
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Size = new System.Drawing.Size(150, 20);
            this.txtStreet2.TabIndex = 12;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(125, 174);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(150, 20);
            this.txtCity.TabIndex = 14;
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(125, 198);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(150, 20);
            this.txtState.TabIndex = 16;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Location = new System.Drawing.Point(125, 222);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(150, 20);
            this.txtPostCode.TabIndex = 19;
            // 
            // cboCountry
            // 
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.Location = new System.Drawing.Point(125, 246);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(150, 21);
            this.cboCountry.TabIndex = 21;
            // 
            // lblSiteName
            // 
            this.lblSiteName.Location = new System.Drawing.Point(8, 9);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(100, 20);
            this.lblSiteName.TabIndex = 0;
            this.lblSiteName.Text = "Site Name";
            this.lblSiteName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActive
            // 
            this.lblActive.Location = new System.Drawing.Point(302, 340);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(43, 24);
            this.lblActive.TabIndex = 27;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 20);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStreet1
            // 
            this.lblStreet1.Location = new System.Drawing.Point(8, 126);
            this.lblStreet1.Name = "lblStreet1";
            this.lblStreet1.Size = new System.Drawing.Size(100, 20);
            this.lblStreet1.TabIndex = 8;
            this.lblStreet1.Text = "Address Street1";
            this.lblStreet1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStreet2
            // 
            this.lblStreet2.Location = new System.Drawing.Point(8, 150);
            this.lblStreet2.Name = "lblStreet2";
            this.lblStreet2.Size = new System.Drawing.Size(100, 20);
            this.lblStreet2.TabIndex = 11;
            this.lblStreet2.Text = "Address Street2";
            this.lblStreet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(8, 174);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(100, 20);
            this.lblCity.TabIndex = 13;
            this.lblCity.Text = "Address City";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(8, 198);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 20);
            this.lblState.TabIndex = 15;
            this.lblState.Text = "Address County";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Location = new System.Drawing.Point(8, 222);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(100, 20);
            this.lblPostCode.TabIndex = 17;
            this.lblPostCode.Text = "Address Post Code";
            this.lblPostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(8, 246);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(100, 21);
            this.lblCountry.TabIndex = 20;
            this.lblCountry.Text = "Address Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bsSite
            // 
            this.bsSite.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.Site);
            // 
            // cbmSite
            // 
            this.cbmSite.BindingSource = this.bsSite;
            this.cbmSite.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.Site);
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSiteName, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "SiteName"));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkActive, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "IsActive"));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Description"));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Address.Street1", txtStreetConverter));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Address.Street2", txtStreet2Converter));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Address.City", txtCityConverter));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtState, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Address.State", txtStateConverter));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Address.PostCode", txtPostCodeConverter));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReferenceCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "ReferenceCode"));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDeclarationAddress, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "UseSiteAddressInDeclarations"));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBranchSuffix, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "BranchSuffix"));
            this.cbmSite.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.SecurityObjectModel.Site), "Phone"));
            // 
            // txtReferenceCode
            // 
            this.txtReferenceCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReferenceCode.Location = new System.Drawing.Point(125, 34);
            this.txtReferenceCode.MaxLength = 3;
            this.txtReferenceCode.Name = "txtReferenceCode";
            this.txtReferenceCode.Size = new System.Drawing.Size(43, 20);
            this.txtReferenceCode.TabIndex = 5;
            // 
            // chkDeclarationAddress
            // 
            this.chkDeclarationAddress.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeclarationAddress.Location = new System.Drawing.Point(7, 300);
            this.chkDeclarationAddress.Name = "chkDeclarationAddress";
            this.chkDeclarationAddress.Size = new System.Drawing.Size(132, 24);
            this.chkDeclarationAddress.TabIndex = 22;
            this.chkDeclarationAddress.Text = "Declaration Address";
            this.chkDeclarationAddress.UseVisualStyleBackColor = true;
            // 
            // txtBranchSuffix
            // 
            this.txtBranchSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBranchSuffix.Location = new System.Drawing.Point(284, 302);
            this.txtBranchSuffix.MaxLength = 5;
            this.txtBranchSuffix.Name = "txtBranchSuffix";
            this.txtBranchSuffix.Size = new System.Drawing.Size(85, 20);
            this.txtBranchSuffix.TabIndex = 24;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(28, 346);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryFlag.TabIndex = 25;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(40, 346);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 26;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorSiteName
            // 
            this.lblMandatoryIndicatorSiteName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorSiteName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorSiteName.Location = new System.Drawing.Point(109, 12);
            this.lblMandatoryIndicatorSiteName.Name = "lblMandatoryIndicatorSiteName";
            this.lblMandatoryIndicatorSiteName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorSiteName.TabIndex = 1;
            this.lblMandatoryIndicatorSiteName.Text = "*";
            // 
            // lblMandatoryStreetIndicator
            // 
            this.lblMandatoryStreetIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryStreetIndicator.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryStreetIndicator.Location = new System.Drawing.Point(109, 129);
            this.lblMandatoryStreetIndicator.Name = "lblMandatoryStreetIndicator";
            this.lblMandatoryStreetIndicator.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryStreetIndicator.TabIndex = 9;
            this.lblMandatoryStreetIndicator.Text = "*";
            // 
            // lblMandatoryPostCodeIndicator
            // 
            this.lblMandatoryPostCodeIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryPostCodeIndicator.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryPostCodeIndicator.Location = new System.Drawing.Point(109, 229);
            this.lblMandatoryPostCodeIndicator.Name = "lblMandatoryPostCodeIndicator";
            this.lblMandatoryPostCodeIndicator.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryPostCodeIndicator.TabIndex = 18;
            this.lblMandatoryPostCodeIndicator.Text = "*";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(109, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "*";
            // 
            // lblReferenceCode
            // 
            this.lblReferenceCode.Location = new System.Drawing.Point(8, 34);
            this.lblReferenceCode.Name = "lblReferenceCode";
            this.lblReferenceCode.Size = new System.Drawing.Size(100, 20);
            this.lblReferenceCode.TabIndex = 3;
            this.lblReferenceCode.Text = "Site Code";
            this.lblReferenceCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBranchSuffix
            // 
            this.lblBranchSuffix.AutoSize = true;
            this.lblBranchSuffix.Location = new System.Drawing.Point(205, 305);
            this.lblBranchSuffix.Name = "lblBranchSuffix";
            this.lblBranchSuffix.Size = new System.Drawing.Size(70, 13);
            this.lblBranchSuffix.TabIndex = 23;
            this.lblBranchSuffix.Text = "Branch Suffix";
            this.lblBranchSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(125, 273);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(150, 20);
            this.txtTelephone.TabIndex = 29;
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new System.Drawing.Point(8, 273);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(100, 21);
            this.lblTelephone.TabIndex = 30;
            this.lblTelephone.Text = "Telephone";
            this.lblTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SiteNodeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtTelephone);
            this.Controls.Add(this.txtBranchSuffix);
            this.Controls.Add(this.lblBranchSuffix);
            this.Controls.Add(this.chkDeclarationAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtReferenceCode);
            this.Controls.Add(this.lblReferenceCode);
            this.Controls.Add(this.lblMandatoryPostCodeIndicator);
            this.Controls.Add(this.lblMandatoryStreetIndicator);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorSiteName);
            this.Controls.Add(this.cboCountry);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.txtPostCode);
            this.Controls.Add(this.lblPostCode);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtStreet2);
            this.Controls.Add(this.lblStreet2);
            this.Controls.Add(this.txtStreet);
            this.Controls.Add(this.lblStreet1);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.lblSiteName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SiteNodeUserControl";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(378, 376);
            this.Tag = "Site Details";
            ((System.ComponentModel.ISupportInitialize)(this.bsCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	    }
        #endregion
    }
}
