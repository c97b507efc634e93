using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  /// <summary>
  /// A list of entity queries for AIStatementCodes
  /// </summary>
  public static class AiStatementCodeQueries
  {
    /// <summary>
    /// Returns the AI Statement Code with the given code.
    /// </summary>
    public static RdbQuery AiStatementCodeLookupQuery(string code)
    {
      RdbQuery query = new RdbQuery(typeof(AIStatementCode), EntityPropertyDescriptors.AIStatementCode.Code.Name, EntityQueryOp.EQ, code);
      return query;
    }

    /// <summary>
    /// Returns the AI Statement Codes at header or item level for import or export.
    /// </summary>
    private static RdbQuery AiStatementCodeLookupQuery(bool headerLevel, bool import)
    {
      RdbQuery query = new RdbQuery(typeof(AIStatementCode));

      string headerOrItemLevel = headerLevel ? EntityPropertyDescriptors.AIStatementCode.IsHeaderLevel.Name : EntityPropertyDescriptors.AIStatementCode.IsItemLevel.Name;
      query.AddClause(headerOrItemLevel, EntityQueryOp.EQ, true);

      string importOrExport = import ? EntityPropertyDescriptors.AIStatementCode.IsImport.Name : EntityPropertyDescriptors.AIStatementCode.IsExport.Name;
      query.AddClause(importOrExport, EntityQueryOp.EQ, true);

      return query;
    }

    /// <summary>
    /// Returns the AI Statement Codes for import at header level.
    /// </summary>
    public static RdbQuery ImportHeaderLevelAiStatementCodeLookupQuery()
    {
      return AiStatementCodeLookupQuery(true, true);
    }

    public static RdbQuery ImportItemLevelAiStatementCodeLookupQuery()
    {
      return AiStatementCodeLookupQuery(false, true);
    }

    public static RdbQuery ExportHeaderLevelAiStatementCodeLookupQuery()
    {
      return AiStatementCodeLookupQuery(true, false);
    }

    public static RdbQuery ExportItemLevelAiStatementCodeLookupQuery()
    {
      return AiStatementCodeLookupQuery(false, false);
    }

    public static RdbQuery GetAllAiStatementCodes()
    {
      RdbQuery query = new RdbQuery(typeof(AIStatementCode));
      return query;
    }

    public static RdbQuery GetAllImportAiStatementCodes()
    {
      RdbQuery query = new RdbQuery(typeof(AIStatementCode), EntityPropertyDescriptors.AIStatementCode.IsImport.Name, EntityQueryOp.EQ, true);
      return query;
    }

    public static RdbQuery GetAllExportAiStatementCodes()
    {
      RdbQuery query = new RdbQuery(typeof(AIStatementCode), EntityPropertyDescriptors.AIStatementCode.IsExport.Name, EntityQueryOp.EQ, true);
      return query;
    }
  }
}
