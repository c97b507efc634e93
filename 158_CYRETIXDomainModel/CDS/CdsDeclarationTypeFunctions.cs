/*
 * Holds two fixed lists of declaration type ids, one for import and one for export, and answers
 * whether a given id belongs to either. The two properties return the same array instances that
 * the two checks search, so both views always agree.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS
{
  using System;
  using System.Linq;

	public static class CdsDeclarationTypeFunctions
  {
    public static Guid[] ExportDeclarationTypes
    {
      get { return m_ExportDeclarationTypes; }
    }

    public static Guid[] ImportDeclarationTypes
    {
      get { return m_ImportDeclarationTypes; }
    }

    /// <summary>
    /// Extension on Guid that does a linear search of the seven import ids. It returns true only
    /// for an exact match, so Guid.Empty or an unlisted id gives false.
    /// </summary>
    public static bool IsDeclarationImportType(this Guid declarationTypeId)
    {
      return m_ImportDeclarationTypes.Contains(declarationTypeId);
    }

    public static bool IsDeclarationExportType(this Guid declarationTypeId)
		{
			return m_ExportDeclarationTypes.Contains(declarationTypeId);
		}

    /// <summary>
    /// The ids are parsed once, when the class is first used. A malformed string here would make
    /// Guid.Parse throw and fail the type initializer.
    /// </summary>
    private static readonly Guid[] m_ImportDeclarationTypes =
      {
        Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"), // Import Normal
        Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"), // Import Warehousing
        Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"), // Import IPR
        Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"), // Import UCC/694)
        Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"), // Import UCC/853)
				Guid.Parse("3012F8BC-681B-4C09-913F-59560ADBC0F3"), // Import UCC/694 + 853 (OS)
        Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"), // Option 5 - UKTR 23/24/744/25
    };

    private static readonly Guid[] m_ExportDeclarationTypes =
      {
        Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"), //  Export Normal
        Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"), //	Export Warehousing
				Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"), //	Export IPR
        Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"), //	Export UCC
    };
  }
}
