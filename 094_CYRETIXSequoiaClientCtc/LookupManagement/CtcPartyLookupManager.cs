#region Namespaces

using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.LookupManagement
{
	/// <summary>
	/// Class responsible for manging the look-ups and commands of the ViewModel
	/// </summary>
	public class CtcPartyLookupManager : ICtcPartyLookupManager
	{
		#region Fields

		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private const string DefaultLookupFilter = "([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '{0}%')";

		private string LookupFilter { get; }

		#endregion


		#region Properties

		#region ICommand Properties

		/// <summary>
		/// Gets or sets a command to lookup a account for a given type
		/// </summary>
		public ICommand LookupAccountCommand { get; set; }

		#endregion



		#endregion

		#region  Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="CYRETIX.Sequoia.Client.Ctc.LookupManagement.CtcPartyLookupManager"/> class.
		/// </summary>
		/// <param name="commandFactory">The command factory.</param>
		/// <param name="lookupDialogService">The lookup dialog service.</param>
		/// <param name="lookupService">The lookup service.</param>
		public CtcPartyLookupManager(
			IDelegateCommandFactory commandFactory,
			ILookupDialogService lookupDialogService,
			ISequoiaEntityLookupService lookupService,
			IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_LookupDialogService = lookupDialogService;
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			LookupFilter = DefaultLookupFilter;

			CreateCommands(commandFactory);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Creates the commands.
		/// </summary>
		/// <param name="commandFactory">The command factory.</param>
		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
		}

		/// <summary>
		/// Looks up an account when a Go button is clicked on a party user control
		/// </summary>
		/// <param name="obj">The object.</param>
		private void LookupAccountCommandHandler(object obj)
		{
			var partyLookupArgs = obj as PartyLookupArgs;

			if (partyLookupArgs == null) return;

			if (string.IsNullOrEmpty(partyLookupArgs.FilterText))
			{
				PopulatePartyViewObject(LookupAccount(string.Empty), partyLookupArgs);
				
			}
			else
			{
				var lookupFilter = string.Format(LookupFilter, partyLookupArgs.FilterText.Replace("'", "''"));

				var query = new SequoiaQuery(lookupFilter);

				var lookups =
					m_LookupService.Lookup(typeof(IAccountLookup), query)
						.Cast<IAccountLookup>()
						.ToList();

				// we want to manually lookup if we see a mixture of results or no results.
				if (lookups.Count == 0 && partyLookupArgs.IsManualLookup == false)
				{
					// we got back no results because they are unknown numbers
					return;
				}
				else if (lookups.Count == 1 && partyLookupArgs.IsManualLookup == false)
				{
					// we found exactly one match so just populate
					PopulatePartyViewObject(lookups.First(), partyLookupArgs);
				}
				else if (lookups.Count == 0)
				{
					// no results back from lookup filter AND we have manually asked for a lookup....
					if (partyLookupArgs.IsManualLookup)
					{
						var account = LookupAccount(partyLookupArgs.FilterText);
						PopulatePartyViewObject(account, partyLookupArgs);
					}
				}
				else
				{
					// we got back results to populated - possibly too many so perform an overall lookup anyway
					var account = LookupAccount(partyLookupArgs.FilterText);
					PopulatePartyViewObject(account, partyLookupArgs);
				}
			}
		}

		/// <summary>
		/// Populates the party view object.
		/// </summary>
		/// <param name="accountToPopulate">The account to populate.</param>
		/// <param name="partyLookupArgs">The arguments of the party lookup</param>
		private void PopulatePartyViewObject(
			IAccountLookup accountToPopulate,
			PartyLookupArgs partyLookupArgs)
		{
			if (accountToPopulate == null) return;

			var account = accountToPopulate.ConvertToCtcParty(m_DomainEntitiesProvider);
			account.Id = accountToPopulate.Id;

			// Get the matched account.
			partyLookupArgs.PartyViewObject.IdentificationNumber = account.TradersIdentityNumber ?? string.Empty;
			partyLookupArgs.PartyViewObject.Name = account.Name;
			partyLookupArgs.PartyViewObject.Street = account.Street;
			partyLookupArgs.PartyViewObject.City = account.City;
			partyLookupArgs.PartyViewObject.PostCode = account.PostCode;
			partyLookupArgs.PartyViewObject.Country = account.Country;
			partyLookupArgs.PartyViewObject.AssociatedAccountId = account.Id;
			partyLookupArgs.PartyViewObject.ShortCode = account.ShortCode;
		}

		/// <summary>
		/// Looks up an account.
		/// </summary>
		/// <param name="searchValue">
		/// The search value.
		/// </param>
		/// <returns>
		/// A <see cref="IAccountLookup"/>
		/// </returns>
		private IAccountLookup LookupAccount(string searchValue)
		{
			var viewModel = new Dictionary<string, object>
			                	{
			                		{ "LookupText", searchValue },
			                		{ "Title", Resources.LookupAccountTitle },
			                		{ "Description", Resources.LookupAccountDescription },
			                		{ "ClientLookupService", m_LookupService },
			                		{ "SequoiaQuery", new SequoiaQuery(LookupFilter) },
			                		{ "SequoiaEntityType", typeof(IAccountLookup) },
			                		{ "FilterColumns", new[] { "ShortCode", "Name", "Eori" } },
			                		{ "GridBuilderName", Constants.GridBuilderNames.AccountLookupGridBuilderName },
			                		{ "Width", 400 },
			                		{ "Height", 600 }
			                	};

			const string uri = "lookupDialog://sequoiaEntityLookupDefault";

			return m_LookupDialogService.Lookup(uri, viewModel) as IAccountLookup;
		}

		#endregion

	}
}
