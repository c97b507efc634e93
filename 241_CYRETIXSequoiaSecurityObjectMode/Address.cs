/*
 * Builds new Address rows through a persistence manager, marking each one active, giving CreatedOn
 * and ModifiedOn the same current local time, and assigning the Country whose IsoCode is "GB" when
 * one exists. The second Create first runs that path on the source address's manager, then copies
 * the source's values onto the new row and sets the active flag and both times again.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class Address : AddressDataRow
    {
        #region Construction

        #pragma warning disable 628
        private Address() : this(null)
        {
        }
        #pragma warning restore 628

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>                         
        public Address(DataRowBuilder pRowBuilder)
        : base(pRowBuilder)
        {
        }

        public new static Address Create(PersistenceManager pManager)
        {
            Address newAddress = CyretixBusinessObject.Create<Address>(pManager); 

            newAddress.IsActive = true;
            newAddress.CreatedOn = DateTime.Now;
            // Copying CreatedOn instead of reading DateTime.Now again keeps both stamps identical
            // to the tick.
            newAddress.ModifiedOn = newAddress.CreatedOn;
            SetDefaultCountry(newAddress);
            return newAddress;
        }

        private static void SetDefaultCountry(Address newAddress)
        {
            var manager = newAddress.PersistenceManager;
            var query = new RdbQuery(typeof(Country), EntityPropertyDescriptors.Country.IsoCode.ToString(), EntityQueryOp.EQ, "GB");
            var defaultCountry = manager.GetEntity<Country>(query);
            // When no Country has IsoCode "GB", the address is returned with Country left unset.
            if (!defaultCountry.IsNullEntity)
            {
                newAddress.Country = defaultCountry;
            }
        }

        public static Address Create(Address addressToCreateFrom)
        {
            Address newAddress = Create(addressToCreateFrom.PersistenceManager);
            // This runs after Create, so the copied values overwrite the defaults it set, and
            // IsActive and the two times are then set again below.
            CyretixBusinessObject.CloneEntityValues<Address>(addressToCreateFrom, newAddress);
            newAddress.IsActive = true;
            newAddress.CreatedOn = DateTime.Now;
            newAddress.ModifiedOn = newAddress.CreatedOn;

            return newAddress;
        }
        #endregion
    }
}
