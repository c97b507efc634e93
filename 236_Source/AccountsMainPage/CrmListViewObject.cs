/*
 * A flat, settable record for one account row in the CRM lists, holding account, contact and
 * main-address fields as plain auto-properties with no logic of their own. Its identity as a
 * record is the account's id: PrimaryKey returns AccountId, so changing AccountId changes the key.
 * AccountsInactiveMainPagePresenter reads AccountId from a selected row to fetch the matching
 * Account entity.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public class CrmListViewObject : ICrmListItem, IRecordIdentifier 
    {
        #region ICrmListItem Members
        /// <summary>
        /// Read-only and derived, always equal to AccountId, so setting AccountId is what gives a
        /// row its key.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return AccountId;
            }
        }

        /// <summary>
        /// Nullable, so a row can carry no value here as well as true or false.
        /// </summary>
        public bool? IsDeleted
        {
            get;
            set;
        }

        public Guid AccountId
        {
            get;
            set;
        }

        public string ShortCode
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string AccountNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, unlike the role flags below, so it defaults to false on a new row until
        /// set.
        /// </summary>
        public bool IsActive
        {
            get;
            set;
        }

        public string CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so it holds DateTime.MinValue when never set; ModifiedOn below can be null
        /// instead.
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }

        public string ModifiedBy
        {
            get;
            set;
        }

        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        public string Eori
        {
            get;
            set;
        }

        public string Fax
        {
            get;
            set;
        }

        public string MainPhone
        {
            get;
            set;
        }

        public string Website
        {
            get;
            set;
        }

        /// <summary>
        /// IsCustomer, IsSupplier and IsProspect are nullable, so each role can be left without a
        /// value as well as true or false.
        /// </summary>
        public bool? IsCustomer
        {
            get;
            set;
        }

        public bool? IsSupplier
        {
            get;
            set;
        }

        public bool? IsProspect
        {
            get;
            set;
        }

        public bool IsSingleUse
        {
            get;
            set;
        }

        /// <summary>
        /// An optional id kept beside the country code and name text fields; nothing in this class
        /// keeps the three consistent.
        /// </summary>
        public Guid? CountryID
        {
            get;
            set;
        }

        public string AccountCountryCode
        {
            get;
            set;
        }

        public string ContactTitle
        {
            get;
            set;
        }

        public string ContactFirstName
        {
            get;
            set;
        }

        public string ContactLastName
        {
            get;
            set;
        }

        public string ContactEmail
        {
            get;
            set;
        }

        public string ContactPosition
        {
            get;
            set;
        }

        public string ContactTelephone
        {
            get;
            set;
        }

        public string MainAddressStreet1
        {
            get;
            set;
        }

        public string MainAddressStreet2
        {
            get;
            set;
        }

        public string MainAddressStreet3
        {
            get;
            set;
        }

        public string MainAddressCity
        {
            get;
            set;
        }

        public string MainAddressState
        {
            get;
            set;
        }

        public string MainAddressPostCode
        {
            get;
            set;
        }

        public string MainAddressCountryName
        {
            get;
            set;
        }

        /// <summary>
        /// A single string rather than a collection.
        /// </summary>
        public string AccountTypes
        {
            get;
            set;
        }

        public string ExternalId
        {
            get;
            set;
        }

        public string AccountCode
        {
            get;
            set;
        }

        public string Invoicee
        {
            get;
            set;
        }

        public bool IsInvoicee
        {
            get;
            set;
        }

        public string DefermentNumber
        {
            get;
            set;
        }

        public bool IsPvaEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the same instance, giving a property that yields the whole row.
        /// </summary>
        public CrmListViewObject Self
        {
            get { return this; }
        }

        #endregion
    }
}
