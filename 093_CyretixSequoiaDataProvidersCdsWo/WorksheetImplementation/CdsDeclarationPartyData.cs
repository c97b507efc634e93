/*
 * Holds one party on a worksheet row: identification number, name, and street, city, post code and
 * country address fields. AssociatedAccountId is nullable, so a party need not link to an account.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsDeclarationPartyData : ICdsDeclarationPartyData
    {
        public Guid? AssociatedAccountId { get; set; }

        public string IdentificationNumber { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }
}
