/*
 * Declaration item entity that manages its child records: documents and AI statements reached
 * through link rows, FEC failures, parties, containers, packages, previous documents and tax
 * lines. Lists reached through link rows are cached in private EntityList fields. Each cache is
 * rebuilt whenever the number of link rows differs from the cached count, and it is handed out
 * wrapped in a new ReadOnlyEntityList on every read. The AddNew methods check a per-type maximum
 * count before creating a child. The Delete methods find children by ID or number, delete any link
 * row first, then delete the child. RemoveDeclarationItem deletes children explicitly only while
 * the item's row is still in the Added state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  [Serializable]
  public sealed class Item : ItemDataRow, IAiStatementContainer, IDocumentContainer {
    /// <summary>
    /// Caches stay null until their property is first read; the AddNew and Delete methods rely on
    /// that read having happened.
    /// </summary>
    private EntityList<AIStatement> m_AiStatements;
    private EntityList<Document> m_Documents;
    private EntityList<FecFailure> m_FecFailures;

    /// <summary>
    /// Chains to the builder constructor with a null DataRowBuilder.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    private Item()
      : this(null) {}

    public Item(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    public ReadOnlyEntityList<Document> Documents {
      get {
        // Rebuilds when the cache is missing or the counts disagree; for example, a cache of 2
        // documents and 3 ItemDocuments links gives 3 != 2 and a fresh list. The Select and Count
        // run on every read.
        if (m_Documents == null || ItemDocuments.Select(x => x.Document).Count()
          != m_Documents.Count) {
          m_Documents = new EntityList<Document>(ItemDocuments.Select(x => x.Document));
        }

        // A new wrapper is returned on each access, around the cached list.
        return new ReadOnlyEntityList<Document>(m_Documents);
      }
    }

    public ReadOnlyEntityList<AIStatement> AiStatements {
      get {
        if (m_AiStatements == null || DeclarationItemAiStatements.Select(x => x.AIStatement).Count()
          != m_AiStatements.Count) {
          m_AiStatements =
            new EntityList<AIStatement>(DeclarationItemAiStatements.Select(x => x.AIStatement));
        }

        return new ReadOnlyEntityList<AIStatement>(m_AiStatements);
      }
    }

    /// <summary>
    /// Internal, so only this assembly sees FEC failures; it uses the same count-based rebuild as
    /// Documents.
    /// </summary>
    internal ReadOnlyEntityList<FecFailure> FecFailures {
      get {
        if (m_FecFailures == null || ItemFecFailures.Select(x => x.FecFailure).Count()
          != m_FecFailures.Count) {
          m_FecFailures = new EntityList<FecFailure>(ItemFecFailures.Select(x => x.FecFailure));
        }

        return new ReadOnlyEntityList<FecFailure>(m_FecFailures);
      }
    }

    public QuasalixSupervisingOfficeParty SupervisingOfficeParty {
      get {
        // Yields the first non-null party from ItemParties; when none exists, DefaultIfEmpty
        // supplies PersistenceManager's null entity instead of a C# null.
        return
          ItemParties.Where(x => !x.QuasalixSupervisingOfficeParty.IsNullEntity).Select(
            x => x.QuasalixSupervisingOfficeParty).DefaultIfEmpty(
            PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>()).FirstOrDefault();
      }
    }

    /// <summary>Returns the ConsigneeParty of the Item.</summary>
    public ConsigneeParty ConsigneeParty {
      get {
        return
          ItemParties.Where(x => !x.ConsigneeParty.IsNullEntity).Select(x => x.ConsigneeParty).
            DefaultIfEmpty(PersistenceManager.GetNullEntity<ConsigneeParty>()).FirstOrDefault();
      }
    }

    /// <summary>Returns the ConsignorParty of the Item.</summary>
    public ConsignorParty ConsignorParty {
      get {
        return
          ItemParties.Where(x => !x.ConsignorParty.IsNullEntity).Select(x => x.ConsignorParty).
            DefaultIfEmpty(PersistenceManager.GetNullEntity<ConsignorParty>()).FirstOrDefault();
      }
    }

    internal static Item Create(SadHeader relatedSadHeader) {
      // A null relatedSadHeader throws NullReferenceException before any entity is created.
      var newBusinessObject = Create<Item>(relatedSadHeader.PersistenceManager);
      newBusinessObject.SadHeader = relatedSadHeader;

      return newBusinessObject;
    }

    /// <summary>
    /// Returns a newly created Aistatement if the count is less then 99. 
    /// Otherwise, throws an Exception.
    /// </summary>
    /// <returns></returns>
    public AIStatement AddNewAiStatement() {
      // Reading AiStatements here also fills m_AiStatements, which the Add below depends on. A
      // count of 98 lets a 99th statement be created; 99 throws.
      if (AiStatements.Count() == 99) {
        throw new InvalidOperationException("Maximum number of AIStatements reached");
      }

      var newAiStatement = AIStatement.Create(this);
      // Appending to the cache lets the next AiStatements read see the new statement without a
      // rebuild.
      m_AiStatements.Add(newAiStatement);
      return newAiStatement;
    }

    /// <summary>
    /// Deletes Ai Statements for the given collection of Ai Statement IDs. 
    /// </summary>
    /// <param name="aiStatementsIdsDelete"></param>
    public void DeleteAiStatements(IList<Guid> aiStatementsIdsDelete) {
      //filter content
      var aiStatementsToDelete =AiStatements.Where(x => aiStatementsIdsDelete.Contains(x.AIStatementID)).ToArray();

      // The candidates were fixed with ToArray before this loop changes the cache. A null ID list
      // throws NullReferenceException inside the Where when ToArray runs, and duplicate IDs select
      // a statement once.
      foreach (var aiStatement in aiStatementsToDelete) {
        var declarationItemAiStatements =
          DeclarationItemAiStatements.SingleOrDefault(x => x.AIStatement == aiStatement);

        if (declarationItemAiStatements != null) {
          declarationItemAiStatements.Delete();
        }

        //remove from the list collection
        m_AiStatements.Remove(aiStatement);

        // The link row is deleted and the cache entry removed before the statement itself is
        // deleted.
        aiStatement.Delete();
      }
    }

    /// <summary>
    /// Returns a newly created Document Statement if the count is less then 99.
    /// Otherwise, throws an Exception.
    /// </summary>
    /// <returns></returns>
    public Document AddNewDocument() {
      // Like AddNewAiStatement, this read also ensures m_Documents exists before the Add below.
      if (Documents.Count() == 99) {
        throw new InvalidOperationException("Maximum number of Documents reached");
      }

      var newDocument = Document.Create(this);
      m_Documents.Add(newDocument);
      return newDocument;
    }

    /// <summary>
    /// Deletes Documents statemens for the given collection of document IDs. 
    /// </summary>
    /// <param name="documentIdsToDelete"></param>
    public void DeleteDocuments(IList<Guid> documentIdsToDelete) {
      //filter content
      var documentsToDelete =
        Documents.Where(x => documentIdsToDelete.Contains(x.DocumentID)).ToArray();

      foreach (var document in documentsToDelete) {
        // Same order as DeleteAiStatements: link row, then cache entry, then the document.
        var declarationItemDocument =
          ItemDocuments.SingleOrDefault(x => x.Document == document);

        if (declarationItemDocument != null) {
          declarationItemDocument.Delete();
        }

        //remove from the list collection
        m_Documents.Remove(document);

        document.Delete();
      }
    }

    /// <summary>
    /// Returns a newly created Container if the count is less then 99.
    /// Otherwise, throws an Exception.
    /// </summary>
    /// <returns></returns>
    public Container AddNewContainer() {
      // Containers are counted directly through their Count property; unlike Documents, they have
      // no cache to update.
      if (Containers.Count == 99) {
        throw new InvalidOperationException("Maximum number of Containers reached");
      }

      return Container.Create(this);
    }

    /// <summary>
    /// Returns a newly created Package if the count is less then 99.
    /// Otherwise, throws an Exception.
    /// </summary>
    /// <returns></returns>
    public Package AddNewPackage() {
      if (Packages.Count == 99) {
        throw new InvalidOperationException("Maximum number of Packages reached");
      }
      return Package.Create(this);
    }

    /// <summary>
    /// Returns a newly created PreviousDocument if the count is less then 9 .
    /// Otherwise, throws an Exception.
    /// </summary>
    /// <returns></returns>
    public PreviousDocument AddNewPreviousDocument() {
      // Previous documents have a lower limit: the tenth add throws.
      if (PreviousDocuments.Count == 9) {
        throw new InvalidOperationException("Maximum number of Previous Documents reached");
      }
      return PreviousDocument.Create(this);
    }

    /// <summary>
    /// Returns a newly created TaxLine if the count is less then 10 .
    /// Otherwise, throws an Exception.
    /// </summary>
    /// <returns></returns>
    public Taxline AddNewTaxline() {
      // Tax lines stop at 10, so the eleventh add throws.
      if (Taxlines.Count == 10) {
        throw new InvalidOperationException("Maximum number of TaxLines reached");
      }

      return Taxline.Create(this);
    }

    internal ConsignorParty AddConsignorParty() {
      // Creates a party only when none exists, then reads the property again so the caller gets
      // the new party through ItemParties.
      if (ConsignorParty.IsNullEntity) {
        ConsignorParty.Create(this);
      }

      return ConsignorParty;
    }

    internal ConsigneeParty AddConsigneeParty() {
      if (ConsigneeParty.IsNullEntity) {
        ConsigneeParty.Create(this);
      }

      return ConsigneeParty;
    }

    internal QuasalixSupervisingOfficeParty AddSupervisingParty() {
      if (SupervisingOfficeParty.IsNullEntity) {
        QuasalixSupervisingOfficeParty.Create(this);
      }

      return SupervisingOfficeParty;
    }

    internal void RemoveDeclarationItem() {
      // Children are deleted explicitly only for an item still in the Added state; otherwise only
      // the item's own Delete runs.
      if (RowState == System.Data.DataRowState.Added) {
        DeleteChildEntities(ItemParties);
        DeleteChildEntities(AiStatements);
        DeleteChildEntities(Documents);
        DeleteChildEntities(PreviousDocuments);
        DeleteChildEntities(Packages);
        DeleteChildEntities(Taxlines);
        DeleteChildEntities(Containers);
      }
      Delete();
    }

    private static void DeleteChildEntities<TBusinessObject>(
      IEnumerable<TBusinessObject> valuesToDelete) where TBusinessObject : Entity {
      // ToArray takes a snapshot first, so the loop does not enumerate the live collection while
      // its members are deleted.
      foreach (var taxline in valuesToDelete.ToArray()) {
        taxline.Delete();
      }
    }

    public void DeletePreviousDocuments(IList<Guid> previousDocumentsToDelete) {
      foreach (var previousDocumentId in previousDocumentsToDelete) {
        // IDs with no matching previous document are skipped silently.
        var previousDocument =
          PreviousDocuments.SingleOrDefault(x => x.PreviousDocumentID == previousDocumentId);
        if (previousDocument != null) {
          previousDocument.Delete();
        }
      }
    }

    public void DeletePackages(IList<Guid> packagesToDelete) {
      foreach (var packageId in packagesToDelete) {
        var package = Packages.SingleOrDefault(x => x.PackageID == packageId);
        if (package != null) {
          package.Delete();
        }
      }
    }

    public void DeleteTaxlines(IList<Guid> taxlinesToDelete) {
      foreach (var taxlineId in taxlinesToDelete) {
        var taxline = Taxlines.SingleOrDefault(x => x.TaxlineID == taxlineId);
        if (taxline != null) {
          taxline.Delete();
        }
      }
    }

    public void DeleteContainers(IList<string> containersToDelete) {
      foreach (var containerNumber in containersToDelete) {
        // Containers are matched by Number rather than by ID; two containers with the same number
        // make SingleOrDefault throw.
        var container = Containers.SingleOrDefault(x => x.Number == containerNumber);
        if (container != null) {
          container.Delete();
        }
      }
    }
  }
}
