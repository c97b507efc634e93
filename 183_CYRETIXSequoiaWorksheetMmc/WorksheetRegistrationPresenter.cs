/*
 * Drives the translator registration screen: at construction it loads all customers and all
 * translators with their linked accounts from the database, passes the translators to a
 * configuration file reader, and binds them to the view. m_Translators backs the translator list,
 * and m_AssociatedCustomers backs the customer list, which is refilled from the current
 * translator's LinkedAccounts whenever the selection or links change and is followed by a binding
 * reset. Adding and removing links changes only these in-memory lists. Save writes every
 * translator back inside one transaction and, only if no errors were reported, adds missing
 * entries to the provider configuration file before completing the transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Worksheet.Mmc.DataModel;
using CYRETIX.Sequoia.Worksheet.Mmc.Domain;
using log4net;
using Microsoft.ManagementConsole;
using Omu.ValueInjecter;
using CustomerPoco = CYRETIX.Sequoia.Worksheet.Mmc.DataModel.Customer;
using TranslatorPoco = CYRETIX.Sequoia.Worksheet.Mmc.DataModel.Translator;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
	public class WorksheetRegistrationPresenter : IWorksheetRegistrationPresenter
	{
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private DataAccess m_DataAccess;
		/// <summary>
		/// Every customer loaded at startup; AddCustomer filters it down to those whose AccountID
		/// is not yet linked to the current translator.
		/// </summary>
		private IList<CustomerPoco> m_Customers;
		/// <summary>
		/// Data source of CustomersBindingSource, bound once in SetupView, so it is always cleared
		/// and refilled in place rather than replaced, which would leave the binding on the old
		/// list.
		/// </summary>
		private List<CustomerPoco> m_AssociatedCustomers;
		/// <summary>
		/// Data source of TranslatorsBindingSource; it holds screen copies, so edits reach the
		/// database only through Save.
		/// </summary>
		private IList<TranslatorPoco> m_Translators;
		private readonly IWorksheetRegistrationEditor m_WorksheetRegistrationEditor;
	    private readonly ScopeNode m_ParentNode;

		protected BindingSource TranslatorsBindingSource
		{
			get; private set;
		}

		protected BindingSource CustomersBindingSource
		{
			get; private set;
		}

		public object View
		{
			get { return m_WorksheetRegistrationEditor; }
		}

		/// <summary>
		/// The editor must exist before SetupPresenter runs, because SetupView hands the binding
		/// sources to it.
		/// </summary>
		public WorksheetRegistrationPresenter(ScopeNode parentNode)
		{
		    m_ParentNode = parentNode;
			m_WorksheetRegistrationEditor = new WorksheetRegistrationEditor(this);
			((Control) View).Text = "Translators";
			SetupPresenter();
		}

		/// <summary>
		/// Returns false after showing the collected messages when any update reported an error,
		/// and true otherwise. For example, if the second of three translators reports an error,
		/// the third is still sent, but Complete is never called, so work enlisted in the scope is
		/// rolled back and the configuration file is left unchanged.
		/// </summary>
		public bool Save()
		{
			//Just encase we get bad data and can't save
			var errors = new List<string>();

			using (var scope = new System.Transactions.TransactionScope())
			{
				foreach (TranslatorPoco translator in m_Translators)
				{
					// InjectFrom copies properties by matching name; WorksheetTranslatorPoco has
					// no file or class name properties, so those values stay on the screen record
					// only.
					var translatorPoco = new CYRETIX.Sequoia.Worksheet.Mmc.Domain.WorksheetTranslatorPoco();
					translatorPoco.InjectFrom(translator);
					foreach (CustomerPoco account in translator.LinkedAccounts)
					{
						var accountPoco = new AccountPoco();
						accountPoco.InjectFrom(account);
						translatorPoco.LinkedAccounts.Add(accountPoco);
					}

					Logger.DebugFormat("Invoking DataAccess to update translator ID [{0}]", translator.WorksheetTranslatorID);
					// Every call adds to the same errors list, so messages from all translators
					// build up before the check below.
					m_DataAccess.UpdateTranslator(translatorPoco, errors);
				}

				// The configuration is written inside the scope before Complete. Because
				// UpdateConfiguration rethrows, a failure there escapes Save and leaves the
				// transaction uncommitted.
				if (errors.Count == 0)
				{
					UpdateConfiguration();
					scope.Complete();
				}
			}
			if (errors.Count > 0)
			{
				ShowErrors(errors, "Save Changes");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Loads the provider configuration file and makes sure typeAliases, containers and a
		/// container element exist under the first unityWorksheetProviders element. It then adds
		/// entries for each translator that has no alias yet and saves the file in place. A missing
		/// file raises FileNotFoundException, and a missing unityWorksheetProviders element makes
		/// First throw; every failure is logged and rethrown.
		/// </summary>
		private void UpdateConfiguration()
		{
			string configurationFile = PathHelper.ResolvePath(@".\WorksheetProviders.unity.cfg");
			try
			{
				Logger.Debug("Saving configuration");
				IFileWrapper file = new FileWrapper(configurationFile);
				if (!file.Exists)
				{
					Logger.ErrorFormat("Could not find the configuration file at:[{0}]", file.FullName);
					throw new FileNotFoundException(configurationFile);
				}
				Logger.Debug("Loading WorksheetProviders.unity.cfg file");

				var doc = XDocument.Load(configurationFile);

				var configRoot = doc.Descendants("unityWorksheetProviders").First();

				var typeAlias = GetElementByName(configRoot, "typeAliases");
				var containers = GetElementByName(configRoot, "containers");

				// The container is searched for under containers. A name attribute is added only
				// when none exists; an existing name is kept.
				var container = GetElementByName(containers, "container");
				if (container.Attribute("name") == null)
				{
					container.Add(new XAttribute("name", "OneContainerToRuleThemAll"));
				}

				// All translators are passed, including ones already registered, and
				// PopulateConfigurationFile skips those by their alias.
				foreach (var translator in m_Translators)
				{
					PopulateConfigurationFile(translator, container, typeAlias);				
				}
				Logger.Debug("Saving WorksheetProviders.unity.cfg file");
 				doc.Save(configurationFile);
			}
			catch (Exception e)
			{
				Logger.ErrorFormat("Error while saving configuration to [{0}] :{1}", configurationFile, e);
				throw;
			}
		}

		/// <summary>
		/// Returns the first matching descendant at any depth, or creates an empty element directly
		/// under parent and appends it. DefaultIfEmpty yields a single null when nothing matches,
		/// so First returns null instead of throwing.
		/// </summary>
		private XElement GetElementByName(XContainer parent, string elementName)
		{
			var element = parent.Descendants(elementName).DefaultIfEmpty().First();
			if (element == null)
			{
				element = new XElement(elementName);
				parent.Add(element);
			}
			return element;
		}

		/// <summary>
		/// Builds the alias from the trimmed name; for example, TranslatorName " Csv " gives
		/// "Csv$Translator". With class "X.CsvTranslator" and a file name of "Csv.Translator.dll",
		/// the type becomes "X.CsvTranslator, Csv.Translator". Replace removes every ".dll" in the
		/// name and is case-sensitive.
		/// </summary>
		private void PopulateConfigurationFile(TranslatorPoco translator, XElement containerElement, XElement typeAliasElement)
		{
			var aliasName = string.Format("{0}$Translator", translator.TranslatorName.Trim());
			Logger.DebugFormat("Checking for typeAlias with name [{0}]", aliasName);
			// Any existing alias equal to this one, compared exactly and case-sensitively, counts
			// as already registered, and nothing is added. Every child of typeAliases is expected
			// to carry an alias attribute, because reading Value from a missing one throws.
			if (typeAliasElement.Elements().Where(alias=>(alias.Attribute("alias").Value == aliasName)).DefaultIfEmpty(null).FirstOrDefault() != null)
			{
				return;
			}
			Logger.DebugFormat("Updating WorksheetProviders.unity.cfg file with new type name [{0}] and typeAlias [{1}]", translator.TranslatorName.Trim(), aliasName);
			IFileWrapper file = new FileWrapper(translator.TranslatorFileName);
			var type = String.Format("{0}, {1}", translator.TranslatorClassName, file.FileName.Replace(".dll", ""));
			typeAliasElement.Add(new XElement("typeAlias", 
				new XAttribute("alias", aliasName),
                new XAttribute("type", type)
				));

			// The register entry maps the trimmed translator name, under the provider interface
			// type, to the alias just added.
			containerElement.Add(new XElement("register",
				   new XAttribute("name", translator.TranslatorName.Trim()),
				   new XAttribute("type", "CYRETIX.Sequoia.Worksheet.Translators.Interface.IWorksheetTranslatorProvider, CYRETIX.Sequoia.Worksheet.Translators"),
				   new XAttribute("mapTo", aliasName)
			));
		}

		/// <summary>
		/// Refuses when no translator is current or when the current one is the default. Otherwise
		/// it clears leftover Selected flags so the lookup starts with nothing ticked. For example,
		/// with 5 customers and 2 already linked by AccountID, 3 are offered; with all 5 linked, a
		/// prompt is shown and no dialog opens.
		/// </summary>
		public void AddCustomer()
		{
			// BindingSource.Current is null when the translator list is empty.
			var currentTranslator = (TranslatorPoco) TranslatorsBindingSource.Current;
			if (currentTranslator == null)
			{
				MessageBox.Show(Properties.Resources.SelectTranslatorPrompt,Properties.Resources.AssociateCustomerCaption);
				return;
			}
			if (currentTranslator.IsDefault)
			{
				MessageBox.Show("This translator is already associated to all customers by default.", Properties.Resources.AssociateCustomerCaption);
				return;
			}

			foreach (var account in m_Customers.Where(x=>x.Selected))
			{
				account.Selected = false;
			}
			var availableCustomers = new List<CustomerPoco>(m_Customers);
			// ToArray takes a snapshot, so removing from availableCustomers inside the loop does
			// not break the enumeration.
			foreach (var account in availableCustomers.Where(account => currentTranslator.LinkedAccounts.Any(x => x.AccountID == account.AccountID)).ToArray())
			{
				availableCustomers.Remove(account);
			}

			if (availableCustomers.Count == 0)
			{
				MessageBox.Show(Properties.Resources.NoAvailableCustomersPrompt,Properties.Resources.AssociateCustomerCaption);
				return;
			}

			ShowAvailableCustomers(currentTranslator, availableCustomers);
		}

		/// <summary>
		/// The lookup shows a new list that holds the same customer objects as m_Customers, so the
		/// Selected flags read after the dialog are on those shared instances. Cancel links
		/// nothing.
		/// </summary>
		private void ShowAvailableCustomers(TranslatorPoco currentTranslator, IEnumerable<CustomerPoco> availableCustomers)
		{
			var bindingSource = new BindingSource {DataSource = availableCustomers};
			var customerLookup = new CustomerLookupDialog();
			customerLookup.SetBindingSource(bindingSource);

			if (customerLookup.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			foreach (var account in availableCustomers.Where(customer=>customer.Selected).ToArray())
			{
				// Contains uses reference equality because Customer does not override Equals.
				// Duplicates by AccountID were already filtered out in AddCustomer.
				if (!currentTranslator.LinkedAccounts.Contains(account))
				{
					Logger.DebugFormat("Linking Customer with AccountID [{0}] to WorksheetTranslatorID [{1}]", account.AccountID, currentTranslator.WorksheetTranslatorID);
					currentTranslator.LinkedAccounts.Add(account);
				}
			}

			// The translator list is reset and the customer list is refilled from the current
			// translator, so both show the new links.
			TranslatorsBindingSource.ResetBindings(false);
			m_AssociatedCustomers.Clear();
			m_AssociatedCustomers.AddRange(currentTranslator.LinkedAccounts);
			CustomersBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Builds a translator from the dialog's values with an ID from GuidComb.NewComb, appends
		/// it and makes it current. Nothing is stored until Save.
		/// </summary>
		public void AddNewTranslator()
		{
			Logger.Debug("Invoking NewTranslatorDialog to register new Worksheet Translator");

			using (var dialog = new NewTranslatorDialog())
			{
				if (dialog.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				var newTranslator = new TranslatorPoco
				                    	{
				                    		WorksheetTranslatorID = GuidComb.NewComb(),
				                    		TranslatorName = dialog.TranslatorName,
				                    		Description = dialog.TranslatorDescription,
				                    		TranslatorFileName = dialog.FileName,
				                    		TranslatorClassName = dialog.TranslatorClassName

				                    	};


				Logger.DebugFormat("Created new Translator object with ID [{0}] Name [{1}], Description [{2}], AssemblyName [{3}], ClassName [{4}]",
				                   newTranslator.WorksheetTranslatorID, newTranslator.TranslatorName, newTranslator.Description,
				                   newTranslator.TranslatorFileName, newTranslator.TranslatorClassName);

				m_Translators.Add(newTranslator);
				TranslatorsBindingSource.ResetBindings(false);
				// The translator was appended at the end, so MoveLast makes it current; the
				// customer list is then emptied because the new translator has no links yet.
				TranslatorsBindingSource.MoveLast();
				m_AssociatedCustomers.Clear();
				CustomersBindingSource.ResetBindings(false);
			}
		}

		/// <summary>
		/// Anything other than a Translator, including null, is ignored, and the customer list
		/// keeps its contents.
		/// </summary>
		public void SelectedTranslatorChanged(object selectedTranslator)
		{
			var translator = selectedTranslator as TranslatorPoco;
			if (translator == null)
			{
				return;
			}
			m_AssociatedCustomers.Clear();
			m_AssociatedCustomers.AddRange(translator.LinkedAccounts);
			CustomersBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Unlinks only after the user answers Yes. Both Remove calls use reference equality, which
		/// works because m_AssociatedCustomers is always refilled from the same LinkedAccounts
		/// instances.
		/// </summary>
		public void RemoveCustomer(object selectedCustomer)
		{
			var customer = selectedCustomer as CustomerPoco;
			if (customer == null)
			{
				return;
			}
			var translator = (TranslatorPoco) TranslatorsBindingSource.Current;
			if (translator == null)
			{
				MessageBox.Show(Properties.Resources.SelectTranslatorPrompt,Properties.Resources.RemoveCustomerCaption);
				return;
			}

			if(MessageBox.Show(string.Format(Properties.Resources.DisassociateCustomerFromTranslatorQuestion, customer.Name), Properties.Resources.RemoveCustomerCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			Logger.DebugFormat("Removing customer with AccountID [{0}] from WorksheetTranslator ID [{1}]", customer.AccountID, translator.WorksheetTranslatorID);
			translator.LinkedAccounts.Remove(customer);
			m_AssociatedCustomers.Remove(customer);
			CustomersBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Order matters: the lists must exist before the loads fill them, and both loads must
		/// finish before SetupView binds them. A load error shows a message and leaves that list
		/// empty, but the screen is still built.
		/// </summary>
		private void SetupPresenter()
		{
			m_DataAccess = new DataAccess();

			m_Customers = new List<CustomerPoco>();
			m_Translators = new List<TranslatorPoco>();
			m_AssociatedCustomers = new List<CustomerPoco>();

			GetCustomerList();
			GetExistingTranslators();
			SetupView();
		}

		private void SetupView()
		{
			TranslatorsBindingSource = new BindingSource {DataSource = m_Translators};
			// Right after binding, Current is the first translator, or null when none were loaded;
			// its links fill the initial customer list.
			var currentTranslator = (TranslatorPoco) TranslatorsBindingSource.Current;
			if (currentTranslator != null)
			{
				m_AssociatedCustomers.AddRange(currentTranslator.LinkedAccounts);
			}
			CustomersBindingSource = new BindingSource {DataSource = m_AssociatedCustomers};
			Logger.Debug("Setting Translator binding source");
			m_WorksheetRegistrationEditor.SetTranslatorsBindingSource(TranslatorsBindingSource);
			Logger.Debug("Setting Customer binding source");
			m_WorksheetRegistrationEditor.SetCustomersBindingSource(CustomersBindingSource);
		}

		private void GetExistingTranslators()
		{
			Logger.Debug("Getting all translators from database");
			IList<string> errors = new List<string>();
			IList<WorksheetTranslatorPoco> translators = m_DataAccess.GetAllTranslators(errors);

			// On an error the method returns before SetupTranslatorList, so the configuration file
			// reader is not run either.
			if (errors.Count > 0)
			{
				ShowErrors(errors, "Worksheet Translators");
				return;
			}

			SetupTranslatorList(translators);
			Logger.DebugFormat("[{0}] translators found",m_Translators.Count);
		}

		/// <summary>
		/// Database accounts become new Customer instances with Selected false, separate from those
		/// in m_Customers. The file and class names have no source here and are not set by this
		/// loop.
		/// </summary>
		private void SetupTranslatorList(IEnumerable<WorksheetTranslatorPoco> translators)
		{
			foreach (var translator in translators)
			{
				var translatorData = new TranslatorPoco();
				translatorData.InjectFrom(translator);
				foreach (var account in translator.LinkedAccounts)
				{
					var customer = new CustomerPoco();
					customer.InjectFrom(account);
					translatorData.LinkedAccounts.Add(customer);
				}
				m_Translators.Add(translatorData);
			}

			//Now read the config file and see if anything exists there that we DON'T know about
			var fileReader = new WorksheetProviderConfigFileReader();
			fileReader.ReadExistingTranslatorsFromFile(m_Translators);
		}


		/// <summary>
		/// On an error m_Customers stays empty, and AddCustomer will then report that no customers
		/// are available.
		/// </summary>
		private void GetCustomerList()
		{
			Logger.Debug("Getting all customers from database");
			IList<string> errors = new List<string>();
			IList<AccountPoco> accounts = m_DataAccess.GetAllCustomers(errors);

			if (errors.Count > 0)
			{
				ShowErrors(errors, "Customer List");
				return;
			}
			foreach (var account in accounts)
			{
				var customer = new CustomerPoco();
				customer.InjectFrom(account);
				m_Customers.Add(customer);
			}
			Logger.DebugFormat("[{0}] Customers found", m_Customers.Count);
		}

		/// <summary>
		/// Errors "a" and "b" produce "Errors reported: ", then "  - a" and "  - b", each on its
		/// own line.
		/// </summary>
		private void ShowErrors(IEnumerable<string> errors, string errorCaption)
		{
			var errorMsg = new StringBuilder("Errors reported: ");
			errorMsg.AppendLine();
			foreach (var errorString in errors)
			{
				errorMsg.AppendFormat("  - {0}", errorString);
				errorMsg.AppendLine();
			}
			MessageBox.Show(errorMsg.ToString(), errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Always returns a new, empty collection.
		/// </summary>
		public Collection<string> GetErrorList()
		{
			return new Collection<string>();
		}
	}
}
