/*
 * Records an arrival amendment against a declaration and hands linking of CFSP summaries to an FSD
 * declaration over to another provider. UpdateDeclarationForArrival gets one IDatabase and, inside
 * a database.Enlist() scope, runs three steps in order on that same database: create or rewrite
 * the amendment, update the SadHeader fields, then stamp ModifiedOn and ModifiedBy on the
 * declaration. ConstructUpdateQuery builds the SadHeader UPDATE and sets only the transport
 * columns that carry a value. Each update raises its row's RowVersion by one. The two link methods
 * log, then pass their list to a new CfspDataProviderImpl built on the same database provider.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
  using System;
  using System.Collections.Generic;

  using CYRETIX.Common.DataAccess.PetaPoco;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
  using CYRETIX.Sequoia.DataProvider.Contracts;
  using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;

  using global::PetaPoco;

  public partial class DataProvider : IDeclarationDataProviderPetaPoco
  {
    /// <summary>
    /// A null or Guid.Empty transportCountryId and a null or empty transportIdentity leave those
    /// SadHeader columns untouched. The reason is always written to the amendment.
    /// </summary>
    public void UpdateDeclarationForArrival(Guid declarationId, Guid userId, Guid subDivisionTypeId, Guid? transportCountryId, string transportIdentity, string reason)
    {
      m_Logger.Debug(
        string.Format("Request made to update DeclarationForArrival for declaration Id: [{0}]",
        declarationId));

      using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
      {
        // The amendment step comes first because it can throw InvalidOperationException when no
        // SadHeader exists. In that case neither UPDATE statement runs.
        using (database.Enlist())
        {
          UpdateDeclarationAmendment(declarationId, reason, database);
          UpdateSadHeader(declarationId, subDivisionTypeId, transportCountryId, transportIdentity, database);
          UpdateDeclarationModifiedBy(declarationId, userId, database);
        }
      }
    }

    /// <summary>
    /// Reaches the amendment through the SadHeader join, so an amendment is found only if its
    /// header belongs to this declaration. FirstOrDefault takes the first match, so if there are
    /// several, only that one is rewritten. Otherwise a new row is inserted against the
    /// declaration's header.
    /// </summary>
    private void UpdateDeclarationAmendment(Guid declarationId, string amendmentReason, IDatabase database)
    {
      m_Logger.Debug(x => x.Message("Request made to update Declaration Amendment for declaration Id: [{0}]", declarationId));

      Sql query = Sql.Builder.Select("[DAM].*")
        .From("[Declaration].[Amendment] DAM")
        .InnerJoin("[Declaration].[SadHeader] [DAS]").On("[DAS].[SadHeaderID] = [DAM].[SadHeaderID]")
        .InnerJoin("[Declaration].[Declaration] [DAD]").On("[DAD].[DeclarationID] = [DAS].[DeclarationID]")
        .Where("[DAD].[DeclarationID] = @0", declarationId);

      DeclarationAmendmentPoco amendmentPoco = database.FirstOrDefault<DeclarationAmendmentPoco>(query);

      if (amendmentPoco == null)
      {
        // SingleOrDefault throws if the declaration has more than one SadHeader, so this path
        // needs at most one header.
        SadHeaderPoco sadHeader = database.SingleOrDefault<SadHeaderPoco>("WHERE [DeclarationID] = @0", declarationId);

        if (sadHeader == null)
        {
          m_Logger.Error(x => x.Message("Not able to find header for declaration Id: [{0}]", declarationId));
          throw new InvalidOperationException(string.Format("Could not locate SadHeader for declaration: [{0}]", declarationId));
        }

        // A new amendment starts at RowVersion 0 with a fresh Guid key. Its Time is local
        // DateTime.Now, not UTC.
        amendmentPoco = new DeclarationAmendmentPoco
                          {
                            SadHeaderId = sadHeader.SadHeaderId,
                            Reason = amendmentReason,
                            Time = DateTime.Now,
                            RowVersion = 0,
                            AmendmentId = Guid.NewGuid()
                          };

        m_Logger.Debug(x => x.Message("Request made to insert Declaration Amendment for declaration Id: [{0}]", declarationId));

        database.Insert(amendmentPoco);

        m_Logger.Debug(x => x.Message("Successfully inserted Declaration Amendment for declaration Id: [{0}]", declarationId));
      }
      else
      {
        amendmentPoco.Reason = amendmentReason;
        // The increment is done in memory before Update, so a stored RowVersion of 3 is written
        // back as 4.
        amendmentPoco.RowVersion = amendmentPoco.RowVersion + 1;
        amendmentPoco.Time = DateTime.Now;

        m_Logger.Debug(x => x.Message("About to invoke database to update Declaration Amendment for declaration Id: [{0}]", declarationId));

        database.Update(amendmentPoco);

        m_Logger.Debug(x => x.Message("Successfully updated Declaration Amendment for declaration Id: [{0}]", declarationId));
      }
    }

    private void UpdateSadHeader(Guid declarationId, Guid subDivisionTypeId, Guid? transportCountryId, string transportIdentity, IDatabase database)
    {
      m_Logger.Debug(
        x => x.Message("Request made to update SubDivision Type,  transport CountryId, transport Identity for declaration Id: [{0}]",
        declarationId));

      Sql query = ConstructUpdateQuery(declarationId, subDivisionTypeId, transportCountryId, transportIdentity);

      m_Logger.Debug(x => x.Message("Update SadHeader for declaration Id: [{0}]", declarationId));

      database.Execute(query);

      m_Logger.Debug(x => x.Message("Successfully updated SadHeader for declaration Id: [{0}]", declarationId));
    }

    private Sql ConstructUpdateQuery(Guid declarationId, Guid subDivisionTypeId, Guid? transportCountryId, string transportIdentity)
    {
      // Guid.Empty is treated the same as null, so an empty Guid is never written to
      // TransportCountryID.
      bool isTransportCountryEmpty = transportCountryId == null || transportCountryId == Guid.Empty;

      Sql query = Sql.Builder.Append("UPDATE [Declaration].[SadHeader]");

      // These four branches cover every combination of the two optional values. TypeSubDivisionsID
      // is always set and RowVersion always goes up by one. Example: identity "ABC" with a null
      // country matches the third branch, which sets TransportIdentification and leaves
      // TransportCountryID alone.
      if (string.IsNullOrEmpty(transportIdentity) && isTransportCountryEmpty)
      {
        query.Append("SET [TypeSubDivisionsID] = @0, [RowVersion] = [RowVersion] + 1", subDivisionTypeId);
      }
      else if (string.IsNullOrEmpty(transportIdentity) && !isTransportCountryEmpty)
      {
        query.Append("SET [TypeSubDivisionsID] = @0, [TransportCountryID] = @1, [RowVersion] = [RowVersion] + 1", subDivisionTypeId, transportCountryId);
      }
      else if (!string.IsNullOrEmpty(transportIdentity) && isTransportCountryEmpty)
      {
        query.Append("SET [TypeSubDivisionsID] = @0, [TransportIdentification] = @1, [RowVersion] = [RowVersion] + 1", subDivisionTypeId, transportIdentity);
      }
      else if (!string.IsNullOrEmpty(transportIdentity) && !isTransportCountryEmpty)
      {
        query.Append("SET [TypeSubDivisionsID] = @0, [TransportCountryID] = @1, [TransportIdentification] = @2, [RowVersion] = [RowVersion] + 1", subDivisionTypeId, transportCountryId, transportIdentity);
      }

      // Updates every SadHeader row with this DeclarationID, not one chosen row.
      query.Where("[DeclarationID] = @0", declarationId);

      return query;
    }

    private void UpdateDeclarationModifiedBy(Guid declarationId, Guid userId, IDatabase database)
    {
      m_Logger.Debug(x => x.Message("Request made to update Modify By and Modify On for declaration Id: [{0}]", declarationId));

      // ModifiedOn uses local DateTime.Now, and RowVersion is incremented in SQL rather than read
      // and written back.
      Sql query = Sql.Builder
        .Append("UPDATE [Declaration].[Declaration]")
        .Append(
          "SET [ModifiedOn] = @0, [ModifiedBy] = @1,  [RowVersion] = [RowVersion] + 1",
          DateTime.Now,
          userId)
        .Where("[DeclarationID] = @0", declarationId);

      m_Logger.Debug(x => x.Message("About to invoke database to update Declaration with Id: [{0}]", declarationId));

      database.Execute(query);

      m_Logger.Debug(x => x.Message("Successfully updated Declaration with iId: [{0}]", declarationId));
    }

    public void LinkFrontiersToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> frontiers)
    {
      // The count is logged as "potentially" linked because CfspDataProviderImpl decides which
      // records are actually linked.
      this.m_Logger.Debug(
        x => x.Message(string.Format("Linking potentially {0} CFSP Frontier Summary records to FSD Declaration with ID [{1}]", 
        frontiers.Count,
        fsdDeclarationId)));

      // A new CfspDataProviderImpl is made on each call and shares only m_DatabaseProvider. It
      // runs outside any Enlist scope opened in this class.
      new CfspDataProviderImpl(m_DatabaseProvider).LinkFrontierDeclarationsToFsd(fsdDeclarationId, frontiers);
    }

    public void LinkOrphansToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> orphans)
    {
      this.m_Logger.Debug(
        x => x.Message(string.Format("Linking potentially {0} CFSP Orphaned Supplementary Summary records to FSD Declaration with ID [{1}]", 
        orphans.Count,
        fsdDeclarationId)));

      // Works the same way as LinkFrontiersToFsd, but for orphaned supplementary summaries.
      new CfspDataProviderImpl(m_DatabaseProvider).LinkOrphanedSupplementarySummariesToFsd(fsdDeclarationId, orphans);
    }
  }
}
