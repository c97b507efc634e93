/*
 * Maps the Crm Account table for saving an account, with the same columns as GetAccountPoco. The
 * AccountAddresses list is marked Ignore, so inserting or updating an account writes no addresses.
 * Each SaveAccountAddressPoco in the list has to be written separately, with its AccountId set to
 * this account's key.
 */
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   /// <summary>
   /// The caller sets the AccountId Guid before insert, since autoIncrement is false.
   /// </summary>
   [TableName("[Crm].[Account]")]
   [PrimaryKey("AccountId", autoIncrement = false)]
   public class SaveAccountPoco
   {
      [Column("AccountID")]
      public System.Guid AccountId { get; set; }

      [Column("SiteID")]
      public System.Guid SiteId { get; set; }

      [Column("CountryID")]
      public System.Guid? CountryId { get; set; }

      public string ShortCode { get; set; }

      public string Name { get; set; }

      public string AccountNumber { get; set; }

      public string Eori { get; set; }

      public string MainPhone { get; set; }

      public string Fax { get; set; }

      public string Website { get; set; }

      public bool? IsCustomer { get; set; }

      public bool? IsProspect { get; set; }

      public bool? IsSupplier { get; set; }

      public bool IsActive { get; set; }

      public bool IsSingleUse { get; set; }

      public string Notes { get; set; }

      /// <summary>
      /// CreatedBy and CreatedOn are non-nullable, so they are written on every insert and update
      /// and hold their default values if left unset.
      /// </summary>
      public System.Guid CreatedBy { get; set; }

      public System.DateTime CreatedOn { get; set; }

      public System.Guid? ModifiedBy { get; set; }

      public System.DateTime? ModifiedOn { get; set; }

      public string UnpunctuatedName { get; set; }

      public string ExternalId { get; set; }
      
      [Column("VatNumber")]
      public string VatNumber { get; set; }
      
      public string SecondaryEori { get; set; }

      public int RowVersion { get; set; }

      /// <summary>
      /// This will be populated manually due to the nature of the collection and
      /// will not exist in the database (hence why we use PetaPoco here).
      /// </summary>
      [Ignore]
      public List<SaveAccountAddressPoco> AccountAddresses { get; set; }
   }
}
