/*
 * Declares lookup behaviours, each found by the textbox cache through its DisplayName. Each
 * constructor fills in the type the lookup service queries, the match column, the bound type and
 * its key property, the mask name and casing, and the parameters handed to the lookup dialog.
 * Empty keeps the base defaults.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls
{
   [DisplayName("Empty")]
   class EmptyLookupDescriptor : SequoiaEntityTextboxBehaviourBase
   {
   }

   [DisplayName("ISO Country Code")]
   class IsoCountryCodeLookupDescriptor : SequoiaEntityTextboxBehaviourBase
   {
      public IsoCountryCodeLookupDescriptor()
      {
         LookupType = typeof(ICountryLookup);
         MatchColumn = Utilities.GetMemberName<ICountryLookup>(x => x.IsoCode);
         BoundType = typeof(ICountry);
         // The lookup and bound types differ here, so the textbox turns each match into a new
         // ICountry and sets the property named here to the match's Id.
         BoundTypePrimaryKey = Utilities.GetMemberName<ICountry>(x => x.CountryID);
         RegexMask = "CountryCode";
         CharacterCasing = CharacterCasing.Upper;
         LookupParameters.Add("Title", "Country");
         LookupParameters.Add("Description", "Search for a Country by code or by name.");
         LookupParameters.Add("SequoiaQuery", new SequoiaQuery("([IsoCode] Like '%{0}%' or [ChiefCode] Like '%{0}%' or [CountryName] Like '%{0}%')"));
         LookupParameters.Add("SequoiaEntityType", typeof(ICountryLookup));
         LookupParameters.Add("FilterColumns", new[] { "IsoCode", "ChiefCode", "CountryName" });
      }

      /// <summary>
      /// This class is nested in the country descriptor, yet the cache still finds it, since
      /// Assembly.GetTypes also returns nested types.
      /// </summary>
      [DisplayName("Warehouse Premesis ID")]
      internal class WarehousePremesisLookupDescriptor : SequoiaEntityTextboxBehaviourBase
      {
         public WarehousePremesisLookupDescriptor()
         {
            LookupType = typeof(IWarehousePremisesLookup);
            MatchColumn = Utilities.GetMemberName<IWarehousePremisesLookup>(x => x.Code);
            BoundType = typeof(IWarehousePremisesLookup);
            BoundTypePrimaryKey = Utilities.GetMemberName<IWarehousePremisesLookup>(x => x.Id);
            RegexMask = "PremisesIdentity";
            CharacterCasing = CharacterCasing.Upper;
            LookupParameters.Add("Title", "Warehouse Premesis");
            LookupParameters.Add("Description", "Search for a Warehouse Premesis by code or by name.");
            LookupParameters.Add("SequoiaQuery", new SequoiaQuery("([Code] Like '%{0}%' or [Name] Like '%{0}%') and [IsActive] = true"));
            LookupParameters.Add("SequoiaEntityType", typeof(IWarehousePremisesLookup));
            LookupParameters.Add("FilterColumns", new[] { "Code", "Name" });
         }

         public override ISequoiaQuery MakeSingleMatchQuery(string queryText)
         {
            // Builds an exact match on MatchColumn, limited to active rows, with single quotes
            // doubled; null text queries for an empty value. For the input AB'1 the value part
            // becomes 'AB''1'.
            return new SequoiaQuery(string.Format("[{0}] = '{1}' AND [IsActive] = true", MatchColumn, (queryText ?? string.Empty).Replace("'", "''")));
         }
      }
   }
}
