/*
 * Lookup entry for a contact belonging to an account, linked by the AccountId key, with name,
 * phone, email, position and notes fields.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class AccountContactLookup: IAccountContactLookup
    {
        public Guid Id { get; set; }
        public Guid AccountId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Position { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Plain boolean that defaults to false. Nothing in this class keeps only one contact per
        /// account marked primary.
        /// </summary>
        public bool IsPrimaryContact { get; set; }
        public ISequoiaEntity Parent { get; set; }
    }
}
