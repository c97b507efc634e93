/*
 * Defines Supplier, a plain data holder for an id, name, short code and Eori value. It is built
 * either empty or by copying those four values from an IAccountLookup.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Crm.DataModel
{
    public class Supplier
    {
        public Guid Id { get; set; }
        public string Name { get; set; }

        public string ShortCode { get; set; }

        public string Eori { get; set; }

        /// <summary>
        /// Returns the instance itself, so the whole object can be read as a property value.
        /// </summary>
        public Supplier Self
        {
            get { return this; }
        }

        public Supplier()
        {
        }

        public Supplier(IAccountLookup accountLookup)
        {
            Name = accountLookup.Name;
            ShortCode = accountLookup.ShortCode;
            Eori = accountLookup.Eori;
            Id = accountLookup.Id;
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(this.ShortCode) && !string.IsNullOrEmpty(this.Name))
            {
                // Example: name " Oak Trading " with short code "OT1" gives "Oak Trading [OT1]".
                // Only the name is trimmed, and with no name the result is empty.
                return string.Format("{0} [{1}]", this.Name.Trim(), this.ShortCode);
            }
            if (!string.IsNullOrEmpty(this.Name))
            {
                return this.Name.Trim();
            }
            return string.Empty;
        }
    }
}
