/*
 * Holds declaration item values saved against an account through AccountIdentifier. These include
 * commodity and procedure codes with their additional-code lists, countries, and import and export
 * flags.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System.Collections.Generic;
  using CYRETIX.Sequoia.Common.Domain.Events;

  public interface ICdsDeclarationItemFavourite : ISequoiaEntity, IUniqueIdentifier
  {
    IEntityIdentifier AccountIdentifier { get; set; }

    string CommodityCode { get; set; }

    IList<string> CommodityAdditionalCodes { get; set; }

    string GoodsDescription { get; set; }
    
    string ProcedureCode { get; set; }

    IList<string> ProcedureAdditionalCodes { get; set; }

    string Preference { get; set; }

    string OriginCountry { get; set; }

    string CountryOfPreferentialOrigin { get; set; }

    string DispatchCountry { get; set; }

    string DestinationCountry { get; set; }

    /// <summary>
    /// IsImport and IsExport are separate flags, so both or neither may be set.
    /// </summary>
    bool IsImport { get; set; }

    bool IsExport { get; set; }

    /// <summary>
    /// This is read-only, unlike every other member here, so callers cannot set it directly.
    /// </summary>
    string FullProcedureCode { get; }
  }
}
