/*
 * Finds or creates a CRM account from an incoming account payload and returns it.
 * GetPopulatedAccount first looks for a match by short code, then by EORI. With no match it maps
 * the payload onto a new entity and creates it. With a match it may overwrite the stored account,
 * its primary address and its declaration defaults, depending on the processing instruction.
 * Problems are reported by appending to the caller's errors list. The CRM client and the lookup
 * service are shared by every mapping step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory
{
	public class AccountMaintenance
	{
		#region
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
		#endregion
		
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ICrmServiceClient m_CrmServiceClient;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IUserServiceClient m_UserServiceClient;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly Guid m_CallingUserId;
		/// <summary>
		/// Cached declaration client. It is only filled in the first time DeclarationServiceClient
		/// is read.
		/// </summary>
		private IDeclarationServiceClient m_DeclarationServiceClient;
		private IDeclarationServiceClient DeclarationServiceClient
		{
			// The client is created lazily, so the factory is only asked for a declaration client
			// when declaration defaults are actually updated.
			get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
		}

		/// <summary>
		/// The order of assignments matters. The factory must be stored before any client is
		/// requested. The Unity container must be stored before GetCallingUserId runs, because that
		/// method resolves from it.
		/// </summary>
		public AccountMaintenance(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_UnityContainer = unityContainer;
			m_ServiceClientFactory = serviceClientFactory;

			m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
			m_CallingUserId = GetCallingUserId();
			// Creates a credential entity from the provider and stamps it with the calling user's
			// id. The id is taken from the operation context just above.
			m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>().UserId = m_CallingUserId;

			m_LookupService = lookupService;
			m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
		}

		/// <summary>
		/// Returns null whenever errors were recorded before a create or update was attempted. If
		/// the update call itself throws, it still returns the modified account with an error
		/// added, so callers must check errors as well as the result.
		/// </summary>
		public IAccount GetPopulatedAccount(Api.Common.Domain.account party, IList<string> errors)
		{
			Logger.Debug("Looking for existing CRM account");
			var matchingAccount = FindMatchingAccount(party.shortCode, party.eori);

			if (matchingAccount == null)
			{
				var newAccount = CreateNewAccount(party, errors);
				Logger.Debug(string.Format("Creating new CRM record with short code:[{0}], EORI:[{1}]", newAccount.ShortCode, newAccount.Eori));
				try
				{
					// Mapping errors, such as an unknown country code, stop the create before any
					// CRM call is made.
					if (errors.Any()) return null;
					return m_CrmServiceClient.CreateAccount(newAccount);
				}
				catch (Exception ex)
				{
					errors.Add("Unable to create new CRM account from the payload.");
					Logger.Error(x => x.Message("An unexpected exception occured when attempting to create new CRM Account").Exception(ex));
					return null;
				}
			}

			// The stored account is returned untouched when no instruction is given or the
			// instruction is SaveDoNotUpdate. Any other specified instruction falls through to the
			// update below.
			if (!party.processingInstructionSpecified || (party.processingInstructionSpecified && party.processingInstruction == accountProcessingInstruction.SaveDoNotUpdate))
			{
				Logger.Debug("No Processing Instructions specified or request made to preserve existing CRM record.");
				return matchingAccount;
			}

			// This call is outside the try block, so an exception raised while mapping (for
			// example from First in UpdateExistingAccount) reaches the caller.
			var accountToUpdate = UpdateExistingAccount(party, matchingAccount, errors);
			Logger.Debug(string.Format("Updating existing CRM record with short code:[{0}]", matchingAccount.ShortCode));
			try
			{
				if(party.declarationDefault != null)
				{
					// Declaration defaults are saved before the account itself. Errors from this
					// step also prevent the account update on the next lines.
					UpdateCrmDeclarationDefaults(party, accountToUpdate.Id, errors);
				}

				if (errors.Any()) return null;
				m_CrmServiceClient.UpdateCrmAccount(accountToUpdate);
			}
			catch (Exception ex)
			{
				errors.Add("Unable to update existing CRM account from the payload.");
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to update existing CRM Account").Exception(ex));
			}

			return accountToUpdate;
		}

		private void UpdateCrmDeclarationDefaults(Api.Common.Domain.account account, Guid accountId, IList<string> errors)
		{
			var existingDeclarationDefaults = DeclarationServiceClient.GetDeclarationDefaultData(accountId, m_DomainEntitiesProvider);
			// An account with no stored declaration defaults is skipped silently, with no error
			// recorded.
			if (existingDeclarationDefaults == null)
			{
				return;
			}
			var partyDeclarationDefaults = account.declarationDefault;
			// Primary declarant can only be switched on here, never off. A false or absent flag
			// leaves the stored value as it is.
			if (partyDeclarationDefaults.isPrimaryDeclarantSpecified && partyDeclarationDefaults.isPrimaryDeclarant)
			{
				if(!CanPrimaryDeclarantBeUpdated(existingDeclarationDefaults, errors))
				{
					return;
				}
				existingDeclarationDefaults.IsPrimaryDeclarant = true;
			}

			// The stored defaults object is changed in place and then sent back to the service as
			// the update.
			var declarationDefaultsToUpdate = MapDeclarationDefaults(errors, partyDeclarationDefaults, existingDeclarationDefaults);

			if(errors.Any())
			{
				return;
			}
			try
			{
				DeclarationServiceClient.UpdateDeclarationDefaults(declarationDefaultsToUpdate);
			}
			catch(Exception e)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when invoking Declaration Service to Update Declaration Defaults.").Exception(e));
				errors.Add("An unexpected error occured. See error logs for more details.");
			}
		}

		/// <summary>
		/// Each lookup step records its own error and continues. For that reason, several bad codes
		/// in one payload are all reported together.
		/// </summary>
		private ICrmDeclarationDefaultData MapDeclarationDefaults(IList<string> errors, crmDeclarationDefault updatedDefaults, ICrmDeclarationDefaultData existingDefaultData)
		{
			if (updatedDefaults.alwaysUseDefermentSpecified)
			{
				existingDefaultData.AlwaysUseDeferment = updatedDefaults.alwaysUseDeferment;
			}

			UpdateDefaultCountry(errors, updatedDefaults, existingDefaultData);

			UpdateRepresentation(errors, updatedDefaults, existingDefaultData);

			UpdateDefermentPrefix(errors, updatedDefaults, existingDefaultData);

			// Assigned unconditionally. A payload without a deferment number clears the stored
			// one.
			existingDefaultData.DefermentNumber = updatedDefaults.defermentNumber;

			if (updatedDefaults.alwaysUseDefermentSpecified)
			{
				existingDefaultData.AlwaysUseDeferment = updatedDefaults.alwaysUseDeferment;
			}
			if (updatedDefaults.useEORIonExportDeclarationsSpecified)
			{
				existingDefaultData.UseEoriOnExportDeclarations = updatedDefaults.useEORIonExportDeclarations;
			}
			if (updatedDefaults.useEORIonImportDeclarationsSpecified)
			{
				existingDefaultData.UseEoriOnImportDeclarations = updatedDefaults.useEORIonImportDeclarations;
			}
			return existingDefaultData;
		}

		/// <summary>
		/// An empty or null country code clears the default country. An unknown code adds an error
		/// and leaves the existing id unchanged.
		/// </summary>
		private void UpdateDefaultCountry(IList<string> errors, crmDeclarationDefault updatedDefaults, ICrmDeclarationDefaultData existingDefaultData)
		{
			if (string.IsNullOrEmpty(updatedDefaults.countryCode))
			{
				existingDefaultData.DefaultCountryId = null;
				return;
			}
			// The code is escaped before being placed inside the quoted filter text, so a quote in
			// the code cannot end the literal early.
			var country = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeQueryValue(updatedDefaults.countryCode)));
			if(country == null)
			{
				errors.Add(string.Format("No country exists with code: [{0}]. Unable to update CRM Declaration Defaults", updatedDefaults.countryCode));
				return;
			}
			existingDefaultData.DefaultCountryId = country.Id;
		}

		/// <summary>
		/// Same pattern as UpdateDefaultCountry: an empty code clears the id, an unknown code
		/// records an error, and a known code stores the looked-up id.
		/// </summary>
		private void UpdateRepresentation(IList<string> errors, crmDeclarationDefault updatedDefaults, ICrmDeclarationDefaultData existingDefaultData)
		{
			if (string.IsNullOrEmpty(updatedDefaults.representationCode))
			{
				existingDefaultData.RepresentationId = null;
				return;
			}
			var representation = m_LookupService.GetSingleLookup<IRepresentationLookup>(string.Format("Value = '{0}'", EscapeQueryValue(updatedDefaults.representationCode)));
			if(representation == null)
			{
				errors.Add(string.Format("No Representation exists with code: [{0}]. Unable to update CRM Declaration Defaults", updatedDefaults.representationCode));
				return;
			}
			existingDefaultData.RepresentationId = representation.Id;
		}

		/// <summary>
		/// Same pattern for the deferment prefix, which is matched on its Value field.
		/// </summary>
		private void UpdateDefermentPrefix(IList<string> errors, crmDeclarationDefault updatedDefaults, ICrmDeclarationDefaultData existingDefaultData)
		{
			if(string.IsNullOrEmpty(updatedDefaults.defermentPrefix))
			{
				existingDefaultData.DefermentPrefixId = null;
				return;
			}
			var prefix = m_LookupService.GetSingleLookup<IDanPrefixLookup>(string.Format("Value = '{0}'", EscapeQueryValue(updatedDefaults.defermentPrefix)));
			if (prefix == null)
			{
				errors.Add(string.Format("No Deferment Prefix exists with code: [{0}]. Unable to update CRM Declaration Defaults", updatedDefaults.defermentPrefix));
				return;
			}
			existingDefaultData.DefermentPrefixId = prefix.Id;
		}

		/// <summary>
		/// Allowed when this account is already the primary declarant, or when no default declarant
		/// account exists. Otherwise it records an error and returns false.
		/// </summary>
		private bool CanPrimaryDeclarantBeUpdated(ICrmDeclarationDefaultData existingDefaultData, IList<string> errors)
		{
			if (existingDefaultData.IsPrimaryDeclarant.HasValue)
			{
				if (existingDefaultData.IsPrimaryDeclarant.Value)
				{
					return true;
				}
			}
			var existingPrimaryDeclarant = m_CrmServiceClient.GetDefaultDeclarantAccount();
			if (existingPrimaryDeclarant == null)
			{
				return true;
			}
			errors.Add("Cannot update the primary declarant as there is already a primary declarant set");
			return false;
		}

		private IAccount UpdateExistingAccount(Api.Common.Domain.account party, IAccount existingAccount, IList<string> errors)
		{
			Logger.Debug(string.Format("Mapping to existing CRM record with Short Code:[{0}]", existingAccount.ShortCode));
			// This is the same object as existingAccount, so all mapping below changes the fetched
			// account in place.
			var accountToUpdate = existingAccount;
			MapPartyToAccount(party, accountToUpdate, errors);

			// Unlike a new account, the single-use flag follows the payload, so an absent flag
			// sets it to false.
			accountToUpdate.IsSingleUse = party.isSingleuseSpecified && party.isSingleuse;

			// First throws if no stored address is marked primary. Only that primary address is
			// updated from the payload.
			var primaryAddress = accountToUpdate.Addresses.First(x => x.IsPrimaryAddress);

			if (party.address != null)
			{
				UpdateExistingAddress(primaryAddress, party.address, errors);
			}

			return accountToUpdate;
		}

		private void UpdateExistingAddress(IAccountAddress addressToUpdate, Api.Common.Domain.accountAddress addressToUpdateFrom, IList<string> errors)
		{
			Logger.Debug(string.Format("Mapping to primary address for existing CRM record with AccountId:[{0}]", addressToUpdate.AccountId));
			MapAddressFromParty(addressToUpdateFrom, addressToUpdate, errors);
		}

		/// <summary>
		/// The short code takes precedence. The EORI is used only when the short code is empty or
		/// matches nothing.
		/// </summary>
		private IAccount FindMatchingAccount(string shortCode, string eori)
		{
			if (!string.IsNullOrEmpty(shortCode))
			{
				var matchingAccountByShortCode = m_CrmServiceClient.GetAccountMatchingShortCode(shortCode);

				if (matchingAccountByShortCode != null)
				{
					Logger.Debug(string.Format("Found match for short code:[{0}], returning existing CRM account.", shortCode));
					return matchingAccountByShortCode;
				}
			}

			if (!string.IsNullOrEmpty(eori))
			{
				var matchingAccountsByEori = m_CrmServiceClient.GetAccounts(new SequoiaQuery(string.Format("Eori = '{0}'", EscapeQueryValue(eori))));

				// An EORI match counts only if it is unique. For example, two accounts sharing one
				// EORI give no match, and a new account would be created.
				if (matchingAccountsByEori != null && matchingAccountsByEori.Count == 1)
				{
					Logger.Debug(string.Format("Found match for EORI:[{0}], returning existing CRM account.", eori));
					return matchingAccountsByEori.First();
				}
			}

			Logger.Debug(string.Format("No match found for short code:[{0}] or EORI:[{1}]", shortCode, eori));
			return null;
		}

		private IAccount CreateNewAccount(Api.Common.Domain.account party, IList<string> errors)
		{
			Logger.Debug(string.Format("Mapping to new CRM account for short code:[{0}] and EORI:[{1}].", party.shortCode, party.eori));
			var newAccount = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>();
			MapPartyToAccount(party, newAccount, errors);

			// New accounts are always single use, whatever the payload says. The site is taken
			// from the calling user's record.
			newAccount.IsSingleUse = true;
			newAccount.SiteId = m_UserServiceClient.GetUserInformationById(m_CallingUserId).SiteId;

			Logger.Debug("Mapping to primary address of the new CRM account.");
			// If the address country is unknown, this list holds null, but the recorded error
			// stops GetPopulatedAccount before the create call.
			newAccount.Addresses = new List<IAccountAddress> { CreateAddressParty(party.address, newAccount.Id, errors) };

			return newAccount;
		}

		/// <summary>
		/// Text fields are copied as given, including nulls. Each boolean flag is true only when it
		/// is both specified and true, so a missing flag writes false over any stored value.
		/// </summary>
		private void MapPartyToAccount(Api.Common.Domain.account party, IAccount newAccount, IList<string> errors)
		{
			newAccount.ShortCode = party.shortCode;
			newAccount.Name = party.name;
			newAccount.AccountNumber = party.accountNumber;
			newAccount.Eori = party.eori;
			newAccount.MainPhone = party.mainPhone;
			newAccount.Fax = party.fax;
			newAccount.Website = party.website;
			newAccount.Notes = party.notes;

			newAccount.IsCustomer = party.isCustomerSpecified && party.isCustomer;
			newAccount.IsProspect = party.isProspectSpecified && party.isProspect;
			newAccount.IsSupplier = party.isSupplierSpecified && party.isSupplier;
			newAccount.IsActive = party.isActiveSpecified && party.isActive;
			newAccount.ExternalId = party.externalId;

			// An empty country code leaves CountryId as it was. An unknown code records an error
			// and returns, after the fields above have already been copied.
			if (!string.IsNullOrEmpty(party.countryCode))
			{
				var country = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeQueryValue(party.countryCode)));

				if (country == null)
				{
					errors.Add(string.Format("No country exists with code [{0}]", party.countryCode));
					return;
				}

				newAccount.CountryId = country.Id;
			}

		}

		private IAccountAddress CreateAddressParty(accountAddress partyAddress, Guid accountId, IList<string> errors)
		{
			Logger.Debug("Creating and populating primary address for new CRM account.");
			var newAddress = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountAddress>();

			newAddress.AccountId = accountId;

			return MapAddressFromParty(partyAddress, newAddress, errors);
		}

		/// <summary>
		/// The country code is only checked against the lookup. The raw code string is what gets
		/// stored, not a lookup id. An unknown code returns null, with street and city already
		/// written.
		/// </summary>
		private IAccountAddress MapAddressFromParty(accountAddress partyAddress, IAccountAddress accountAddress, IList<string> errors)
		{
			accountAddress.Street1 = partyAddress.street1;
			accountAddress.Street2 = partyAddress.street2;
			accountAddress.Street3 = partyAddress.street3;
			accountAddress.City = partyAddress.city;

			if (!string.IsNullOrEmpty(partyAddress.countryCode))
			{
				var country = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeQueryValue(partyAddress.countryCode)));

				if (country == null)
				{
					errors.Add(string.Format("No country exists with code [{0}]", partyAddress.countryCode));
					return null;
				}
			}

			accountAddress.CountryCode = partyAddress.countryCode;

			accountAddress.State = partyAddress.county;
			accountAddress.PostCode = partyAddress.postCode;

			accountAddress.IsAirWaybill = partyAddress.isAirwaybillSpecified && partyAddress.isAirwaybill;
			accountAddress.IsCollection = partyAddress.isCollectionSpecified && partyAddress.isCollection;
			accountAddress.IsDelivery = partyAddress.isDeliverySpecified && partyAddress.isDelivery;
			accountAddress.IsShipper = partyAddress.isShipperSpecified && partyAddress.isShipper;
			accountAddress.IsConsignee = partyAddress.isConsigneeSpecified && partyAddress.isConsignee;
			accountAddress.IsInvoice = partyAddress.isInvoiceSpecified && partyAddress.isInvoice;
			accountAddress.IsWarehouse = partyAddress.isWarehouseSpecified && partyAddress.isWarehouse;

			accountAddress.Fax = partyAddress.fax;
			accountAddress.Telephone = partyAddress.telephone;
			accountAddress.Description = partyAddress.description;
			// Every address mapped here becomes the primary address, both for new accounts and for
			// updates.
			accountAddress.IsPrimaryAddress = true;
			accountAddress.State = partyAddress.county;

			return accountAddress;
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted filter literal. For
		/// example, O'Neil becomes O''Neil. Null stays null.
		/// </summary>
		private static string EscapeQueryValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Resolves the persistence controller provider from the container and reads the caller's
		/// user id from the current operation context.
		/// </summary>
		private Guid GetCallingUserId()
		{
			var persistenceControllerProvider = m_UnityContainer.Resolve<IPersistenceControllerProvider>();
			return GetUserIdFromOperationContext(persistenceControllerProvider);
		}

		private Guid GetUserIdFromOperationContext(IPersistenceControllerProvider persistenceControllerProvider)
		{
			var operationContextChecker = new OperationContextChecker();
			return operationContextChecker.GetUserIdFromOperationContext(persistenceControllerProvider);
		}
	}
}
