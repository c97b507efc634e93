/*
 * Holds the read-side mappings for an account and its addresses: GetAccountPoco maps the Crm
 * Account table and GetAccountAddressPoco maps the Crm AccountAddress table. PetaPoco fills each
 * class from its own rows. It ignores the address list on the account, so code that loads an
 * account must fetch the addresses separately and assign them. Both keys are Guids supplied by the
 * caller rather than generated on insert.
 */
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[AccountAddress]")]
   [PrimaryKey("AccountAddressId", autoIncrement = false)]
   public class GetAccountAddressPoco
   {
      [Column("AccountAddressID")]
      public System.Guid AccountAddressId { get; set; }

      [Column("AccountID")]
      public System.Guid AccountId { get; set; }

      [Column("CountryID")]
      public System.Guid CountryId { get; set; }

      [Column("Street1")]
      public string Street1 { get; set; }

      [Column("Street2")]
      public string Street2 { get; set; }

      [Column("Street3")]
      public string Street3 { get; set; }

      [Column("City")]
      public string City { get; set; }

      [Column("State")]
      public string State { get; set; }

      [Column("PostCode")]
      public string PostCode { get; set; }

      [Column("Telephone")]
      public string Telephone { get; set; }

      [Column("Fax")]
      public string Fax { get; set; }

      [Column("Description")]
      public string Description { get; set; }

      [Column("IsPrimaryAddress")]
      public bool IsPrimaryAddress { get; set; }

      [Column("IsAirWaybill")]
      public bool IsAirWaybill { get; set; }

      [Column("IsInvoice")]
      public bool IsInvoice { get; set; }

      [Column("IsWarehouse")]
      public bool IsWarehouse { get; set; }

      [Column("IsConsignee")]
      public bool IsConsignee { get; set; }

      [Column("IsShipper")]
      public bool IsShipper { get; set; }

      [Column("IsCollection")]
      public bool IsCollection { get; set; }

      [Column("IsDelivery")]
      public bool IsDelivery { get; set; }

      /// <summary>
      /// This property binds to a result column named AddressIsCustomer, not IsCustomer, so a query
      /// that fills this class must return the flag under that alias, or the property stays false.
      /// </summary>
      [Column("AddressIsCustomer")]
      public bool IsCustomer { get; set; }

      [Column("IsAirlineMessaging")]
      public bool IsAirlineMessaging { get; set; }

      [Column("IsOceanDocumentation")]
      public bool IsOceanDocumentation { get; set; }

      [Column("SearchHash")]
      public string SearchHash { get; set; }

      [Column("TraderIdentifier")]
      public string TraderIdentifier { get; set; }

      [Column("ContactName")]
      public string ContactName { get; set; }

      [Column("Email")]
      public string Email { get; set; }

      [Column("RowVersion")]
      public int RowVersion { get; set; }
   }

   [TableName("[Crm].[Account]")]
   [PrimaryKey("AccountId", autoIncrement = false)]
   public class GetAccountPoco
   {
      [Column("AccountID")]
      public System.Guid AccountId { get; set; }

      [Column("SiteID")]
      public System.Guid SiteId { get; set; }

      /// <summary>
      /// CountryId is nullable here, while the address mapping requires a country, so an account
      /// object can carry no country at all.
      /// </summary>
      [Column("CountryID")]
      public System.Guid? CountryId { get; set; }

      /// <summary>
      /// Properties without a Column attribute bind to columns named exactly like the property
      /// under PetaPoco's default mapping.
      /// </summary>
      public string ShortCode { get; set; }

      public string Name { get; set; }

      public string AccountNumber { get; set; }

      public string Eori { get; set; }

      public string MainPhone { get; set; }

      public string Fax { get; set; }

      public string Website { get; set; }

      /// <summary>
      /// IsCustomer, IsProspect and IsSupplier are nullable and so have three states, while
      /// IsActive and IsSingleUse are plain bools that default to false.
      /// </summary>
      public bool? IsCustomer { get; set; }

      public bool? IsProspect { get; set; }

      public bool? IsSupplier { get; set; }

      public bool IsActive { get; set; }

      public bool IsSingleUse { get; set; }

      public string Notes { get; set; }

      public System.Guid CreatedBy { get; set; }

      public System.DateTime CreatedOn { get; set; }

      /// <summary>
      /// ModifiedBy and ModifiedOn are nullable, so they read as null when the row holds no
      /// modification details, unlike CreatedBy and CreatedOn.
      /// </summary>
      public System.Guid? ModifiedBy { get; set; }

      public System.DateTime? ModifiedOn { get; set; }

      public string UnpunctuatedName { get; set; }

      public int RowVersion { get; set; }

      public string ExternalId { get; set; }

      [Column("VatNumber")]
      public string VatNumber { get; set; }

      public string SecondaryEori { get; set; }

      /// <summary>
      /// This will be populated manually due to the nature of the collection and
      /// will not exist in the database (hence why we use PetaPoco here).
      /// </summary>
      [Ignore]
      public List<GetAccountAddressPoco> AccountAddresses { get; set; }
   }
}
