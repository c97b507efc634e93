/*
 * Turns lines of CSV text into account rows on the import screen. ImportAccountData walks the
 * lines and skips blank ones. For each remaining line it builds a new account with one primary
 * address plus a declaration defaults entity through the entities provider and hands both to the
 * screen view object's AddAccount. It then fills the returned row from the line's comma-separated
 * fields. Because the row is added before mapping, a line that throws while parsing leaves an
 * empty row in the list and ends the loop. Every non-blank line, including any header line,
 * becomes an account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.VisualBasic.FileIO;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    internal class CsvAccountDataFileImporter
    {
        readonly AccountDataImporterViewObject m_ViewObject;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// One logger shared by all instances, named after this class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CsvAccountDataFileImporter(AccountDataImporterViewObject viewObject, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ViewObject = viewObject;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void ImportAccountData(string[] csvFileText)
        {
            foreach (string csvLine in csvFileText)
            {
                if (String.IsNullOrWhiteSpace(csvLine))
                    continue;

                Logger.Debug(x => x.Message(@"Processing csv line: [{0}]", csvLine));

                var domainAccount = CreateDomainAccount();
                Logger.Debug(x => x.Message("Creating Declaration Defaults domain object"));
                var declarationDefaults = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmDeclarationDefaultData>();

                Logger.Debug(x => x.Message("Invoking View object to Add Account"));
                // The returned row wraps the same entity objects, so setting its properties in
                // MapAccount writes into the new account and defaults.
                AccountDataViewObject viewObject = m_ViewObject.AddAccount(domainAccount, declarationDefaults);

                MapAccount(viewObject, csvLine);
            }
        }

        private IAccount CreateDomainAccount()
        {
            Logger.Debug(x => x.Message("Create Account domain objects"));
            var domainAccount = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>();

            var primaryAddress = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountAddress>();
            // A single primary address is needed because the row's address properties read the
            // first entry of Addresses.
            primaryAddress.IsPrimaryAddress = true;
            primaryAddress.Description = @"PRIMARY";
            domainAccount.Addresses = new List<IAccountAddress> { primaryAddress };

            return domainAccount;
        }

        private void MapAccount(AccountDataViewObject account, string csvLine)
        {
            Logger.Debug(x => x.Message("Delimiting CSV line"));
            string[] delimitedValues = GetDelimitedValues(csvLine);

            Logger.Debug(x => x.Message("Mapping delimited CSV line to account view object."));
            // Fields map by position: 0 name, 1 short code, 2 account number, 3 EORI, 4 to 6
            // street lines, 7 city, 8 state, 9 post code, 10 country code, 11 telephone, 12 fax,
            // 13 deferment prefix, 14 deferment number, 15 default representation; absent or empty
            // fields become null.
            account.AccountName = GetValueFromArray(delimitedValues, 0);
            var shortCode = GetValueFromArray(delimitedValues, 1);
            account.ShortCode = !String.IsNullOrEmpty(shortCode) ? shortCode.ToUpper() : shortCode;
            account.AccountNumber = GetValueFromArray(delimitedValues, 2);
            var eori = GetValueFromArray(delimitedValues, 3);
            account.Eori = !String.IsNullOrEmpty(eori) ? eori.ToUpper() : eori;
            account.Street1 = GetValueFromArray(delimitedValues, 4);
            account.Street2 = GetValueFromArray(delimitedValues, 5);
            account.Street3 = GetValueFromArray(delimitedValues, 6);
            account.City = GetValueFromArray(delimitedValues, 7);
            account.State = GetValueFromArray(delimitedValues, 8);
            account.PostCode = GetValueFromArray(delimitedValues, 9);
            var countryCode = GetValueFromArray(delimitedValues, 10);
            account.CountryCode = !String.IsNullOrEmpty(countryCode) ? countryCode.ToUpper() : countryCode;
            account.TelephoneNumber = GetValueFromArray(delimitedValues, 11);
            account.Fax = GetValueFromArray(delimitedValues, 12);
            var defermentPrefix = GetValueFromArray(delimitedValues, 13);
            account.DefermentPrefix = !String.IsNullOrEmpty(defermentPrefix) ? defermentPrefix.ToUpper() : defermentPrefix;
            account.DefermentNumber = GetValueFromArray(delimitedValues, 14);
            var defaultRepresentation = GetValueFromArray(delimitedValues, 15);
            account.DefaultRepresentation = !String.IsNullOrEmpty(defaultRepresentation) ? defaultRepresentation.ToUpper() : defaultRepresentation;
            Logger.Debug(x => x.Message("Mapping delimited CSV line to account view object."));
        }

        private string[] GetDelimitedValues(string csvLine)
        {
            TextFieldParser textFieldParser = new TextFieldParser(new StringReader(csvLine));
            // Quote handling is switched on only when a quote sits next to a comma. For example,
            // "Acme, Ltd",AC contains ", and parses as two fields, while a line with no such pair
            // treats quote marks as ordinary characters.
            textFieldParser.HasFieldsEnclosedInQuotes = csvLine.Contains(",\"") || csvLine.Contains("\",");
            textFieldParser.SetDelimiters(",");

            string[] values = textFieldParser.ReadFields();
            textFieldParser.Close();

            return values;
        }

        private string GetValueFromArray(string[] values, int index)
        {
            // Bounds check: with 3 values, index 5 gives 3 >= 6, which is false, so short lines
            // yield null for their missing trailing columns instead of throwing.
            if (values.Length >= index + 1)
            {
                string value = values[index];

                // An empty field is turned into null so the entity stores no value rather than an
                // empty string.
                return value == String.Empty
                    ? null
                    : value;
            }

            return null;
        }
    }
}
