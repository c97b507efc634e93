/*
 * Builds queries for SadResponse rows. Each one filters on one or two fixed response-type GUIDs
 * and on the UCR of the linked SadHeader. The part-number variants require an equal part number,
 * and the "Only" and report-type-without-part variants require a null one. The report-type methods
 * also walk from the response to its acceptance response and ReportType code. The report-type and
 * "Latest" methods sort by ResponseTime descending with Top 1, so each yields at most the newest
 * match. The two GUID literals are repeated across methods rather than shared.
 */
using System;
using System.ComponentModel;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
  public static class SadResponseQueries {

    /// <summary>
    /// Gets the sad acceptance response by the given ucr and part number.
    /// </summary>
    public static RdbQuery GetAcceptedSadResponseByDeclarationUcrAndPartNumber(string declarationUcr, string partNumber) {
      var responseQuery = new RdbQuery(typeof(SadResponse));
      // The response type is compared with a fixed GUID, and the same literal recurs in three
      // other methods, so a change has to be made in each.
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("B873C376-DE1C-469C-98F5-9C9400CD1013"));
      RdbSubquery sadQuery = responseQuery.AddSubquery(EntityRelations.SadHeader_SadResponse);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
      // Both SadHeader clauses name columns through EntityPropertyDescriptors property names
      // rather than DataRow column objects.
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.EQ, partNumber);
      return responseQuery;
    }

    /// <summary>
    /// Gets the sad acceptane response by the given ucr
    /// </summary>
    public static RdbQuery GetAcceptedSadResponseByDeclarationUcrOnly(string declarationUcr) {
      var responseQuery = new RdbQuery(typeof(SadResponse));
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("B873C376-DE1C-469C-98F5-9C9400CD1013"));
      RdbSubquery sadQuery = responseQuery.AddSubquery(EntityRelations.SadHeader_SadResponse);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
      // IsNull, where the sibling method uses EQ, limits matches to SAD headers that carry no part
      // number.
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.IsNull);
      return responseQuery;
    }

    public static RdbQuery GetAcceptedSadResponseByDeclarationUcrAndPartNumberAndReportType(string declarationUcr, string partNumber, string reportType) {
      var responseQuery = new RdbQuery(typeof(SadResponse));
      // Top 1 works with the descending ResponseTime order added at the end, so the single row
      // kept is the response with the latest ResponseTime.
      responseQuery.Top = 1;
      // This second fixed response-type GUID is also repeated in the three other methods that
      // filter on it.
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("968F4203-6700-411D-8D84-9D5900E04E14"));
      RdbSubquery sadQuery = responseQuery.AddSubquery(EntityRelations.SadHeader_SadResponse);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.EQ, partNumber);
      // The acceptance subquery hangs off the SadResponse itself, not off the SadHeader subquery,
      // so the report type is checked on this response's own acceptance record.
      var respAccep = responseQuery.AddSubquery(EntityRelations.SadResponse_SadAcceptanceResponse);
      var reportTypeQuery = respAccep.AddSubquery(EntityRelations.ReportType_SadAcceptanceResponse);
      reportTypeQuery.AddClause(EntityPropertyDescriptors.ReportType.Code.Name, EntityQueryOp.EQ, reportType);
      responseQuery.AddOrderBy(SadResponseDataRow.ResponseTimeEntityColumn, ListSortDirection.Descending);
      return responseQuery;
    }

    /// <summary>
    /// Behaves like the method above, except that the SAD header must have a null part number.
    /// </summary>
    public static RdbQuery GetAcceptedSadResponseByDeclarationUcrAndReportType(string declarationUcr, string reportType) {
      var responseQuery = new RdbQuery(typeof(SadResponse));
      responseQuery.Top = 1;
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("968F4203-6700-411D-8D84-9D5900E04E14"));
      RdbSubquery sadQuery = responseQuery.AddSubquery(EntityRelations.SadHeader_SadResponse);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.IsNull);
      var respAccep = responseQuery.AddSubquery(EntityRelations.SadResponse_SadAcceptanceResponse);
      var reportTypeQuery = respAccep.AddSubquery(EntityRelations.ReportType_SadAcceptanceResponse);
      reportTypeQuery.AddClause(EntityPropertyDescriptors.ReportType.Code.Name, EntityQueryOp.EQ, reportType);
      responseQuery.AddOrderBy(SadResponseDataRow.ResponseTimeEntityColumn, ListSortDirection.Descending);
      return responseQuery;
    }


    #region Get latest SadResponse

    public static RdbQuery GetLatestSadResponseByDeclarationUcrAndPartNumber(string declarationUcr, string partNumber) {
      var responseQuery = new RdbQuery(typeof(SadResponse));
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("B873C376-DE1C-469C-98F5-9C9400CD1013"));
      // Either response type qualifies, since the Or after the two clauses joins them. Unlike the
      // report-type methods, no acceptance record or report type is checked.
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("968F4203-6700-411D-8D84-9D5900E04E14"));
      responseQuery.AddOperator(EntityBooleanOp.Or);
      RdbSubquery sadQuery = responseQuery.AddSubquery(EntityRelations.SadHeader_SadResponse);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.EQ, partNumber);
      responseQuery.AddOrderBy(SadResponseDataRow.ResponseTimeEntityColumn, ListSortDirection.Descending);
      // Combined with the descending order, this returns only the newest response of either type:
      // an earlier response of one type and a later one of the other yield the later one.
      responseQuery.Top = 1;
      return responseQuery;
    }
    /// <summary>
    /// Mirrors the method above for SAD headers that have no part number.
    /// </summary>
    public static RdbQuery GetLatestSadResponseByDeclarationUcrOnly(string declarationUcr) {
      var responseQuery = new RdbQuery(typeof(SadResponse));
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("B873C376-DE1C-469C-98F5-9C9400CD1013"));
      responseQuery.AddClause(SadResponseDataRow.ResponseTypeEntityColumn, EntityQueryOp.EQ, new Guid("968F4203-6700-411D-8D84-9D5900E04E14"));
      responseQuery.AddOperator(EntityBooleanOp.Or);
      RdbSubquery sadQuery = responseQuery.AddSubquery(EntityRelations.SadHeader_SadResponse);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
      sadQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.IsNull);
      responseQuery.AddOrderBy(SadResponseDataRow.ResponseTimeEntityColumn, ListSortDirection.Descending);
      responseQuery.Top = 1;
      return responseQuery;
    }
    #endregion


  }
}
