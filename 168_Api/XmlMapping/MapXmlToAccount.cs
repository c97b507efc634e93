/*
 * Turns one account XML document into an Account business object. The root element's direct
 * children are read by local name into an intermediate record. An existing account is then sought
 * by external id, then by short code or EORI, and a new one is created when none is found. The
 * values are copied onto the account, and address, account types and declaration defaults are
 * handed to their own mappers before the whole account is validated. Failures are reported by
 * adding messages to the caller's error list and returning null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Implements IMapXmlToBusinessObject for accounts. The container field stays empty until
    /// MapXmlToBusinessObject stores it, and GetAccount resolves its lookup service from that
    /// field.
    /// </summary>
    class MapXmlToAccount : IMapXmlToBusinessObject
    {
        // ReSharper disable RedundantNameQualifier
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        // ReSharper restore RedundantNameQualifier


        private IUnityContainer m_UnityContainer;

        /// <summary>
        /// Returns one of three things: the populated account, the unchanged existing account when
        /// processingInstruction is PreserveExistingData, or null after adding messages to errors
        /// when the country is unknown or validation fails. Malformed XML makes XDocument.Parse
        /// throw, and a boolean flag whose text bool.Parse rejects, such as "yes", throws
        /// FormatException.
        /// </summary>
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var document = XDocument.Parse(xml);
            // Stored before GetAccount runs, because the external id lookup resolves its service
            // from this field rather than from the parameter.
            m_UnityContainer = unityContainer;

            // Descendants yields the root element first, so First() maps only the root. Each let
            // takes the first direct child whose local name matches, ignoring namespace. Absent
            // text fields become empty strings and absent flags become false. An absent
            // processingInstruction defaults to OverwriteExistingData, and the address child is
            // re-serialised to a string for its mapper.
            var detail = (from accountElement in document.Descendants()
                          // Mandatory Attributes
                          let dummyAccount = accountElement

                          let shortCode = (from d in dummyAccount.Elements()
                                           where d.Name.LocalName == "shortCode"
                                           select d).FirstOrDefault()

                          let name = (from d in dummyAccount.Elements()
                                      where d.Name.LocalName == "name"
                                      select d).FirstOrDefault()

                          let accountNumber = (from d in dummyAccount.Elements()
                                               where d.Name.LocalName == "accountNumber"
                                               select d).FirstOrDefault()

                          let eori = (from d in dummyAccount.Elements()
                                      where d.Name.LocalName == "eori"
                                      select d).FirstOrDefault()




                          // Optional Attributes
                          let mainPhone = (from d in dummyAccount.Elements()
                                           where d.Name.LocalName == "mainPhone"
                                           select d).FirstOrDefault()

                          let fax = (from d in dummyAccount.Elements()
                                     where d.Name.LocalName == "fax"
                                     select d).FirstOrDefault()

                          let website = (from d in dummyAccount.Elements()
                                         where d.Name.LocalName == "website"
                                         select d).FirstOrDefault()

                          let notes = (from d in dummyAccount.Elements()
                                       where d.Name.LocalName == "notes"
                                       select d).FirstOrDefault()

                          let countryCode = (from d in dummyAccount.Elements()
                                             where d.Name.LocalName == "countryCode"
                                             select d).FirstOrDefault()

                          let externalId = (from d in dummyAccount.Elements()
                                            where d.Name.LocalName == "externalId"
                                            select d).FirstOrDefault()

                          // Optional boolean Attributes with defaults
                          let isCustomer = (from d in dummyAccount.Elements()
                                            where d.Name.LocalName == "isCustomer"
                                            select d).FirstOrDefault()

                          let isProspect = (from d in dummyAccount.Elements()
                                            where d.Name.LocalName == "isProspect"
                                            select d).FirstOrDefault()

                          let isSupplier = (from d in dummyAccount.Elements()
                                            where d.Name.LocalName == "isSupplier"
                                            select d).FirstOrDefault()

                          let isSingleuse = (from d in dummyAccount.Elements()
                                             where d.Name.LocalName == "isSingleuse"
                                             select d).FirstOrDefault()

                          // Optional child elements
                          let addressContent = (from d in dummyAccount.Elements()
                                                where d.Name.LocalName == "address"
                                                select d).FirstOrDefault()

                          let accountTypesElement = (from d in dummyAccount.Elements()
                                                     where d.Name.LocalName == "accountTypeList"
                                                     select d).FirstOrDefault()

                          let declarationDefaultElement = (from d in dummyAccount.Elements()
                                                           where d.Name.LocalName == "declarationDefault"
                                                           select d).FirstOrDefault()

                          let processingInstruction = (from d in dummyAccount.Elements()
                                                       where d.Name.LocalName == "processingInstruction"
                                                       select d).FirstOrDefault()

                          select new
                          {
                              // Mandatory Attributes
                              ShortCode = (shortCode == null) ? string.Empty : shortCode.Value,
                              Name = (name == null) ? string.Empty : name.Value,
                              AccountNumber = (accountNumber == null) ? string.Empty : accountNumber.Value,
                              Eori = (eori == null) ? string.Empty : eori.Value,

                              // Optional Attrinutes
                              MainPhone = (mainPhone == null) ? string.Empty : mainPhone.Value,
                              Fax = (fax == null) ? string.Empty : fax.Value,
                              Website = (website == null) ? string.Empty : website.Value,
                              Notes = (notes == null) ? string.Empty : notes.Value,
                              CountryCode = (countryCode == null) ? string.Empty : countryCode.Value,
                              ExternalId = (externalId == null) ? string.Empty : externalId.Value,

                              // Optional boolean Attributes with defaults
                              IsCustomer = (isCustomer == null) ? false : bool.Parse(isCustomer.Value),
                              IsProspect = (isProspect == null) ? false : bool.Parse(isProspect.Value),
                              IsSupplier = (isSupplier == null) ? false : bool.Parse(isSupplier.Value),
                              IsActive = true,
                              IsSingleuse = (isSingleuse == null) ? false : bool.Parse(isSingleuse.Value),

                              // Optional child elements
                              Address = (addressContent == null) ? string.Empty : GetAddressXml(addressContent),
                              AccountTypesElement = (accountTypesElement == null) ? null : accountTypesElement,
                              DeclarationDefaultElement = (declarationDefaultElement == null) ? null : declarationDefaultElement,
                              ProcessingInstruction = (processingInstruction == null) ? "OverwriteExistingData" : processingInstruction.Value
                          }).First();
            // The lookup key is the short code, or the EORI when no short code was sent; for
            // example, an empty shortCode with eori "X1" searches for "X1".
            var id = string.IsNullOrEmpty(detail.ShortCode) ? detail.Eori : detail.ShortCode;
            var isModify = true;


            // GetAccount tries externalId first. When nothing is found, a fresh account is created
            // and isModify becomes false, which later decides between editing the primary address
            // and adding one.
            var account = GetAccount(persistenceManager, id, detail.ExternalId);
            if (account.IsBusinessObjectNull())
            {
                account = Account.Create(persistenceManager);
                isModify = false;
            }

            // Only an existing account is preserved: it is returned before any field, country,
            // address or validation step runs. A new account is mapped whatever the instruction
            // says.
            if (isModify && detail.ProcessingInstruction == "PreserveExistingData")
            {
                Logger.Debug("Will not attempt to update the existing account as processingInstruction = 'PreserveExistingData'");
                return account;
            }

            // Set from the UI - Account
            if (String.IsNullOrEmpty(detail.ShortCode))
                account.IsSingleUse = true;
            // An empty short code is still written, and IsSingleUse was forced true just above in
            // that case. When a short code is present, IsSingleUse keeps whatever value the
            // account already had.
            account.ShortCode = detail.ShortCode;
            account.Name = detail.Name;
            account.AccountNumber = detail.AccountNumber;
            account.Eori = detail.Eori;
            account.MainPhone = detail.MainPhone;
            account.Fax = detail.Fax;
            account.Website = detail.Website;
            account.Notes = detail.Notes;
            // The record always carries true here, so any account mapped by this method ends up
            // active.
            account.IsActive = detail.IsActive;
            account.IsCustomer = detail.IsCustomer;
            account.IsProspect = detail.IsProspect;
            account.IsSupplier = detail.IsSupplier;
            account.ExternalId = detail.ExternalId;

            // Account - Country
            var country = persistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(detail.CountryCode == "UK" ? "GB" : detail.CountryCode));
            // UK is translated to the ISO code GB before the lookup. An unknown or empty code adds
            // an error and returns null, leaving the fields assigned above already set on the
            // account object.
            if (country.IsBusinessObjectNull())
            {
                errors.Add(Resources.CountryNotRecongisedErrorMessage);
                return null;
            }
            else
                account.Country = country;

            // Account - Address
            var address = new MapXmlToAccountAddress();
            // For an existing account the address XML is written into its primary address, while
            // for a new one AddAddress supplies the address to fill. An empty string is passed
            // when no address element was present.
            address.MapXmlToBusinessObject(detail.Address, isModify ? account.PrimaryAddress : account.AddAddress(), unityContainer, errors);

            // Account - AccountTypes
            var accountTypes = new MapXmlToAccountTypes();
            // The raw element, possibly null, goes to the account-types mapper together with the
            // shared error list.
            accountTypes.MapXmlToBusinessObject(detail.AccountTypesElement, account, ref errors, persistenceManager);

            // Account - Declaration Defaults
            var declarationDefault = new MapXmlToCrmDeclarationDefaults();
            // Declaration defaults are mapped after account types and before validation, so their
            // values take part in the check below.
            declarationDefault.MapXmlToBusinessObject(detail.DeclarationDefaultElement, account, ref errors, persistenceManager);


            // Validate the Account & its components (Address and Account Types)
            var validationErrors = account.ValidateThis(FailedValidationType.Error).ToList();

            // Error-level messages from the account and its components are appended to the
            // caller's list, so it receives every message rather than only the first.
            foreach (var error in validationErrors)
            {
                errors.Add(error.ErrorMessage);
            }

            // Any validation error makes the result null, so callers must test for null and read
            // errors instead.
            if (validationErrors.Any())
            {
                return null;
            }

            return account;
        }

        /// <summary>
        /// Get the account for either the shortcode or eori passed
        /// </summary>
        /// <param name="persistenceManager">The persistence manager to use to execute the query</param>
        /// <param name="shortCodeOrEori">The short code to find an account for</param>
        /// <param name="externalId">The external id to find an account for</param>
        /// <returns>The account with the shortcode or EORI provided</returns>
        private Account GetAccount(PersistenceManager persistenceManager, string shortCodeOrEori, string externalId)
        {
            // An external id takes precedence over short code and EORI. Single quotes are doubled
            // so the id stays one string literal inside the lookup query; for example, O'Neil
            // becomes O''Neil.
            if (!string.IsNullOrEmpty(externalId))
            {
                var externalAccountLookup = m_UnityContainer.Resolve<ISequoiaEntityLookupService>().Lookup(typeof(IAccountLookup), new SequoiaQuery(string.Format("[ExternalId]='{0}'", externalId.Replace("'", "''"))));
                var relevantLookup = externalAccountLookup.Cast<IAccountLookup>().ToList();
                // Only a unique match is used; zero or several matches fall through to the short
                // code or EORI search.
                if (relevantLookup.Count==1)
                    return persistenceManager.GetEntity<Account>(AccountQueries.GetAccountById(relevantLookup[0].Id));
            }

            // With no external match and no key, null is returned and the caller treats the
            // account as new.
            if (string.IsNullOrEmpty(shortCodeOrEori))
                return null;

            var query = AccountQueries.GetLiveAccountsByExactMatchShortCodeOrEori(shortCodeOrEori);

            // The added clause keeps accounts with an empty name out of the results.
            query.AddClause(EntityPropertyDescriptors.Account.Name_.Name, EntityQueryOp.NE, String.Empty);

            var accounts = persistenceManager.GetEntities<Account>(query);

            // An ambiguous key yields null rather than a guess, so two live accounts sharing a
            // short code cause a new account to be created. A name made only of whitespace is
            // rejected here as well.
            if (accounts.Count == 1 && accounts[0].Name?.Trim() != string.Empty)
                return accounts[0];

            return null;
        }

        /// <summary>
        /// Writes the element itself, with its own tag and all children, into the string builder.
        /// The resulting text is what MapXmlToAccountAddress receives as its XML input.
        /// </summary>
        private string GetAddressXml(XElement addressContent)
        {
            var stringBuilder = new StringBuilder();
            XmlWriter writer = new XmlTextWriter(new System.IO.StringWriter(stringBuilder));
            addressContent.WriteTo(writer);
            return stringBuilder.ToString();
        }
    }
}
