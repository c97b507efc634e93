/*
 * Describes an authorised trader account. It is either filled in through its setters or copied
 * from an account lookup, and is shown as its name, followed by the short code in brackets when
 * there is one.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdManagement
{
    public class AuthorisedTrader
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Eori { get; set; }

        /// <summary>
        /// Returns the instance itself.
        /// </summary>
        public AuthorisedTrader Self
        {
            get { return this; }
        }

        public AuthorisedTrader()
        {
        }

        public AuthorisedTrader(IAccountLookup accountLookup)
        {
            Name = accountLookup.Name;
            ShortCode = accountLookup.ShortCode;
            Eori = accountLookup.Eori;
            Id = accountLookup.Id;
        }

        public override string ToString()
        {
            // Example: name "X" and short code "AB" give "X [AB]"; a null or empty short code
            // gives just the name.
            return !string.IsNullOrEmpty(ShortCode) ? string.Format("{0} [{1}]", Name, ShortCode) : Name;
        }
    }
}
