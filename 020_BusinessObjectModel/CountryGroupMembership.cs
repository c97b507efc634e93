/*
 * Persisted link row joining one Country to one CountryGroup. The internal Create factory builds
 * it in the country's persistence manager. The CountryGroup property is re-declared with the
 * template attribute and passes straight through to the base property.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using FensaFen.Persistence;
using System;
using System.Data;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents the membership of a Country in a CountryGroup.
    /// </summary>
    [Serializable]
    public sealed class CountryGroupMembership : CountryGroupMembershipDataRow {
        private CountryGroupMembership() : this(null) { }

        public CountryGroupMembership(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }

        [CYRETIXIncludeInTemplate]
        public override CountryGroup CountryGroup {
            get {
                return base.CountryGroup;
            }
            set {
                base.CountryGroup = value;
            }
        }

        /// <summary>
        /// Takes the PersistenceManager from the country, so a null country throws before anything
        /// is created; countryGroup is stored as given.
        /// </summary>
        internal static CountryGroupMembership Create(Country country, CountryGroup countryGroup) {
            var c = Create<CountryGroupMembership>(country.PersistenceManager);

            c.Country = country;
            c.CountryGroup = countryGroup;

            return c;
        }
    }
}
