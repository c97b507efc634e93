namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	// This file was generated from the template 'UserPartialType.cs.xslt'.

	/// <summary>
	/// The <see cref="SadHeader"/> type exposes the properties and relationships for the SAD Header item, including:
	/// implementation of related <i>record types</i> where applicable.
	/// </summary>
	/// <remarks>
	/// The <see cref="SadHeader"/> is implemented according to the conventions of
	/// the <see href="http://www.fensafen.com/v6/documentation.html#!DevForce2010.2FEntityModelGuide.2FPartialTypes.htm">partial-type pattern</see>.
	/// It extends the generated <see cref="SadHeaderDataRow"/> class.
	/// </remarks>
	[Serializable]
	public sealed class SadHeader : SadHeaderDataRow, IAiStatementContainer, IDocumentContainer
	{
		#region Fields

		/// <summary>Cache used to return the contained data via the <see cref="IAiStatementContainer" /> interface.</summary>
		/// <remarks>We don't use the property as the relationship is special (see the declaration file).</remarks>
		private EntityList<AIStatement> m_AiStatements;

		/// <summary>Cache used to return the contained data via the <see cref="IDocumentContainer" /> interface.</summary>
		/// <remarks>We don't use the property as the relationship is special (see the declaration file).</remarks>
		private EntityList<Document> m_Documents;

		/// <summary>Cache used to return the contained data.</summary>
		/// <remarks>We don't use the property as the relationship is special (see the declaration file).</remarks>
		private EntityList<FecFailure> m_FecFailures;

		#endregion Fields

		#region Constructors

		/// <summary>Construct an initialized SadHeader instance.</summary>
		/// <remarks><para>This default parameterless constructor is used by
		/// DevForce infrastructure and is not available for general use.</para></remarks>
		private SadHeader() : this(null)
		{
		}

		/// <summary>Construct an initialized SadHeader instance.</summary>
		/// <remarks><para>This constructor should not be called by client code.</para>
		/// <para>It is called by the RDB infrastructure when initializing an entity
		/// from the data returned for the entity resulting from a query or Fetch operation.</para></remarks>
		/// <param name="pRowBuilder">Internal RDB parameter that is always supplied by the RDB infrastructure.</param>
		public SadHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>Gets the collection of related <see cref="AIStatement" /> objects.</summary>
		/// <value>The collection of <see cref="AIStatement" /> objects contained by this SadHeader.</value>
		/// <remarks>
		/// <para>This property returns the collection of all related AIStatement objects.</para>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>This is a special relationship that is mapped to all entries in one or more linking tables.</para>
		/// <para>Please consider this when saving and fetching this relationship.</para></remarks>
		public ReadOnlyEntityList<AIStatement> AiStatements
		{
			get
			{
				if (null == m_AiStatements || SadHeaderAiStatements.Select(x => x.AIStatement).Count() != m_AiStatements.Count)
				{
					m_AiStatements = new EntityList<AIStatement>(SadHeaderAiStatements.Select(x => x.AIStatement));
				}

				return new ReadOnlyEntityList<AIStatement>(m_AiStatements);
			}
		}

		/// <summary>Gets the collection of related <see cref="Document" /> objects.</summary>
		/// <value>The collection of <see cref="Document" /> objects contained by this SadHeader.</value>
		/// <remarks>
		/// <para>This property returns the collection of all related Document objects.</para>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>This is a special relationship that is mapped to all entries in one or more linking tables.</para>
		/// <para>Please consider this when saving and fetching this relationship.</para></remarks>
		public ReadOnlyEntityList<Document> Documents
		{
			get
			{
				if (null == m_Documents || SadHeaderDocuments.Select(x => x.Document).Count() != m_Documents.Count)
				{
					m_Documents = new EntityList<Document>(SadHeaderDocuments.Select(x => x.Document));
				}

				return new ReadOnlyEntityList<Document>(m_Documents);
			}
		}

		/// <summary>Gets the collection of related <see cref="FecFailure" /> objects.</summary>
		/// <value>The collection of <see cref="FecFailure" /> objects contained by this SadHeader.</value>
		/// <remarks>
		/// <para>This property returns the collection of all related FecFailure objects.</para>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>This is a special relationship that is mapped to all entries in one or more linking tables.</para>
		/// <para>Please consider this when saving and fetching this relationship.</para></remarks>
		internal ReadOnlyEntityList<FecFailure> FecFailures
		{
			get
			{
				if (null == m_FecFailures || SadHeaderFecFailures.Select(x => x.FecFailure).Count() != m_FecFailures.Count)
				{
					m_FecFailures = new EntityList<FecFailure>(SadHeaderFecFailures.Select(x => x.FecFailure));
				}

				return new ReadOnlyEntityList<FecFailure>(m_FecFailures);
			}
		}

		/// <summary>Gets or sets the related <see cref="ConsigneeParty" />.</summary>
		/// <value>The related <see cref="ConsigneeParty" />.</value>
		/// <remarks>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>The value returned will be a non-deleted <see cref="ConsigneeParty"/> or a null (non-deleted) <see cref="ConsigneeParty"/>.</para></remarks>
		public ConsigneeParty ConsigneeParty
		{
			get
			{
				return SadHeaderParties
					.Where(x => !x.ConsigneeParty.IsNullEntity)
					.Select(x => x.ConsigneeParty)
					.DefaultIfEmpty(PersistenceManager.GetNullEntity<ConsigneeParty>())
					.FirstOrDefault();
			}

			set
			{
				var oldValue = ConsigneeParty;
				if (oldValue.IsNullEntity)
				{
					SadHeaderParty.Create(value, this);
				}
				else
				{
					var sadHeaderParty = oldValue.SadHeaderParty;
					oldValue.Delete();
					sadHeaderParty.ConsigneeParty = value;
				}
				OnPropertyChanged(Utilities.GetMemberName<SadHeader>(x=>x.ConsigneeParty));
			}
		}

		/// <summary>Gets or sets the related <see cref="QuasalixSupervisingOfficeParty" />.</summary>
		/// <value>The related <see cref="QuasalixSupervisingOfficeParty" />.</value>
		/// <remarks>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>The value returned will be a non-deleted <see cref="QuasalixSupervisingOfficeParty"/> or a null (non-deleted) <see cref="QuasalixSupervisingOfficeParty"/>.</para></remarks>
		public QuasalixSupervisingOfficeParty QuasalixSupervisingOffice
		{
			get
			{
				return SadHeaderParties
					.Where(x => !x.QuasalixSupervisingOfficeParty.IsNullEntity)
					.Select(x => x.QuasalixSupervisingOfficeParty)
					.DefaultIfEmpty(PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>())
					.FirstOrDefault();
			}

			set
			{
				var oldValue = QuasalixSupervisingOffice;
				if (oldValue.IsNullEntity)
				{
					SadHeaderParty.Create(value, this);
				}
				else
				{
					var sadHeaderParty = oldValue.SadHeaderParty;
					oldValue.Delete();
					sadHeaderParty.QuasalixSupervisingOfficeParty = value;
				}
				OnPropertyChanged(Utilities.GetMemberName<SadHeader>(x=>x.QuasalixSupervisingOffice));
			}
		}

		/// <summary>Gets or sets the related <see cref="ConsignorParty" />.</summary>
		/// <value>The related <see cref="ConsignorParty" />.</value>
		/// <remarks>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>The value returned will be a non-deleted <see cref="ConsignorParty"/> or a null (non-deleted) <see cref="ConsignorParty"/>.</para></remarks>
		public ConsignorParty ConsignorParty
		{
			get
			{
				return SadHeaderParties
					.Where(x => !x.ConsignorParty.IsNullEntity)
					.Select(x => x.ConsignorParty)
					.DefaultIfEmpty(PersistenceManager.GetNullEntity<ConsignorParty>())
					.FirstOrDefault();
			}

			set
			{
				var oldValue = ConsignorParty;
				if (oldValue.IsNullEntity)
				{
					SadHeaderParty.Create(value, this);
				}
				else
				{
					var sadHeaderParty = oldValue.SadHeaderParty;
					oldValue.Delete();
					sadHeaderParty.ConsignorParty = value;
				}
				OnPropertyChanged(Utilities.GetMemberName<SadHeader>(x=>x.ConsignorParty));
			}
		}

		/// <summary>Gets or sets the related <see cref="DeclarantParty" />.</summary>
		/// <value>The related <see cref="DeclarantParty" />.</value>
		/// <remarks>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>The value returned will be a non-deleted <see cref="DeclarantParty"/> or a null (non-deleted) <see cref="DeclarantParty"/>.</para></remarks>
		public DeclarantParty DeclarantParty
		{
			get
			{
				return SadHeaderParties
					.Where(x => !x.DeclarantParty.IsNullEntity)
					.Select(x => x.DeclarantParty)
					.DefaultIfEmpty(PersistenceManager.GetNullEntity<DeclarantParty>())
					.FirstOrDefault();
			}

			set
			{
				var oldValue = DeclarantParty;
				if (oldValue.IsNullEntity)
				{
					SadHeaderParty.Create(value, this);
				}
				else
				{
					var sadHeaderParty = oldValue.SadHeaderParty;
					oldValue.Delete();
					sadHeaderParty.DeclarantParty = value;
				}
				OnPropertyChanged(Utilities.GetMemberName<SadHeader>(x=>x.DeclarantParty));
			}
		}

		/// <summary>Gets or sets the related <see cref="PremisesParty" />.</summary>
		/// <value>The related <see cref="PremisesParty" />.</value>
		/// <remarks>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>The value returned will be a non-deleted <see cref="PremisesParty"/> or a null (non-deleted) <see cref="PremisesParty"/>.</para></remarks>
		public PremisesParty PremisesParty
		{
			get
			{
				return SadHeaderParties
					.Where(x => !x.PremisesParty.IsNullEntity)
					.Select(x => x.PremisesParty)
					.DefaultIfEmpty(PersistenceManager.GetNullEntity<PremisesParty>())
					.FirstOrDefault();
			}

			set
			{
				var oldValue = PremisesParty;
				if (oldValue.IsNullEntity)
				{
					SadHeaderParty.Create(value, this);
				}
				else
				{
					var sadHeaderParty = oldValue.SadHeaderParty;
					oldValue.Delete();
					sadHeaderParty.PremisesParty = value;
				}
				OnPropertyChanged(Utilities.GetMemberName<SadHeader>(x=>x.PremisesParty));
			}
		}

		/// <summary>Gets or sets the related <see cref="WarehouseSite" />.</summary>
		/// <value>The related <see cref="WarehouseSite" />.</value>
		/// <remarks>
		/// <para><b>Notes on handling this relationship:</b></para>
		/// <para>The value returned will be a non-deleted <see cref="WarehouseSite"/> or a null (non-deleted) <see cref="WarehouseSite"/>.</para></remarks>
		public WarehouseSite WarehouseSite
		{
			get
			{
                if (null == DeclaredWarehouseSite || DeclaredWarehouseSite.IsNullEntity)
                {
                    return PersistenceManager.GetNullEntity<WarehouseSite>();
                }
                return DeclaredWarehouseSite.WarehouseSite;
			}

			set
			{
                if (null == value || value.IsNullEntity)
                {
                    if (DeclaredWarehouseSite.IsNullEntity == false)
                    {
                        DeclaredWarehouseSite.Delete();
                    }
                    return;
                }
                if (null == DeclaredWarehouseSite || DeclaredWarehouseSite.IsNullEntity)
                {
                    DeclaredWarehouseSite.Create(this, value);
                }
                else
                {
                    DeclaredWarehouseSite.WarehouseSite = value;
                }
			}
		}

		#endregion Public Properties

		#region Constructor and garbage helper methods

		/// <summary>Creates a new instance of the <see cref="SadHeader" /> class.</summary>
		/// <remarks>No items are saved to the database until your code calls the <see cref="IEntity.Save" />method
		/// or the <see cref="FensaFen.Persistence.PersistenceManager.SaveChanges()" />method.</remarks>
		internal static SadHeader Create(
			Declaration relatedDeclaration)
		{
			var item = Create<SadHeader>(relatedDeclaration.PersistenceManager);

			item.Declaration = relatedDeclaration;
			
			return item;
		}

		#endregion Constructor and garbage helper methods

		#region Methods

		/// <summary>
		/// Creates and returns a new <see cref="Amendment"/> entity further associated
		/// to the current <see cref="SadHeader"/> entity.
		/// </summary>
		/// <remarks>
		/// <para>No changes to the database are made until your code
		/// calls the <see cref="IEntity.Save" /> method or the
		/// <see cref="PersistenceManager.SaveChanges()" /> method.</para>
		/// </remarks>
		/// <returns>The newly created <see cref="Amendment"/> entity.</returns>
		public Amendment AddNewAmendment(string reason)
		{
			var item = Amendment.Create(this);
			item.Reason = reason;
			return item;
		}

		/// <summary>
		/// Creates and returns a new <see cref="Item"/> entity further associated
		/// to the current <see cref="SadHeader"/> entity.
		/// </summary>
		/// <remarks>
		/// <para>No changes to the database are made until your code
		/// calls the <see cref="IEntity.Save" /> method or the
		/// <see cref="PersistenceManager.SaveChanges()" /> method.</para>
		/// </remarks>
		/// <returns>The newly created <see cref="Item"/> entity.</returns>
		internal Item AddNewItem()
		{
			if (Items.Count == 99)
			{
				throw new InvalidOperationException("Maximum number of items reached");
			}
			var item = Item.Create(this);
			item.ItemNumber = Items.Count;
			return item;
		}

		/// <summary>
		/// Creates and returns a new <see cref="Itinerary"/> entity further associated
		/// to the current <see cref="SadHeader"/> entity.
		/// </summary>
		/// <remarks>
		/// <para>No changes to the database are made until your code
		/// calls the <see cref="IEntity.Save" /> method or the
		/// <see cref="PersistenceManager.SaveChanges()" /> method.</para>
		/// </remarks>
		/// <returns>The newly created <see cref="Itinerary"/> entity.</returns>
		internal Itinerary AddNewItinerary()
		{
			if (Itineraries.Count == 99)
			{
				throw new InvalidOperationException("Maximum number of Routing Countries reached");
			}
			var item = Itinerary.Create(this);
			item.ItineraryNumber = Math.Max(Itineraries.Count, Itineraries.Where(x => x != item).Select(x => x.ItineraryNumber).DefaultIfEmpty(-1).Max() + 1);
			return item;
		}

		/// <summary>
		/// Creates and returns a new <see cref="AIStatement"/> entity further associated
		/// to the current <see cref="SadHeader"/> entity.
		/// </summary>
		/// <remarks>
		/// <para>No changes to the database are made until your code
		/// calls the <see cref="IEntity.Save" /> method or the
		/// <see cref="PersistenceManager.SaveChanges()" /> method.</para>
		/// </remarks>
		/// <returns>The newly created <see cref="AIStatement"/> entity.</returns>
		public AIStatement AddNewAiStatement()
		{
			if (AiStatements.Count == 40)
			{
				throw new InvalidOperationException("Maximum number of AI Statements reached");
			}
			var item = AIStatement.Create(this);
			m_AiStatements.Add(item);
			return item;
		}

		/// <summary>
		/// Deletes the specified related <see cref="AIStatement"/> entities in the collection.
		/// </summary>
		/// <param name="aiStatementsIdsDelete">The unique keys identifying the target instances in the collection.</param>
		public void DeleteAiStatements(IList<Guid> aiStatementsIdsDelete)
		{
			var itemsToBeDeleted = AiStatements.Where(x=>aiStatementsIdsDelete.Contains(x.AIStatementID)).ToArray();

			foreach (var item in itemsToBeDeleted)
			{
				var headerLink = SadHeaderAiStatements.SingleOrDefault(x => x.AIStatement == item);
				if (null != headerLink)
				{
					headerLink.Delete();
				}
				m_AiStatements.Remove(item);
				item.Delete();
			}
		}

		/// <summary>
		/// Creates and returns a new <see cref="Document"/> entity further associated
		/// to the current <see cref="SadHeader"/> entity.
		/// </summary>
		/// <remarks>
		/// <para>No changes to the database are made until your code
		/// calls the <see cref="IEntity.Save" /> method or the
		/// <see cref="PersistenceManager.SaveChanges()" /> method.</para>
		/// </remarks>
		/// <returns>The newly created <see cref="Document"/> entity.</returns>
		public Document AddNewDocument()
		{
			if (Documents.Count == 40)
			{
				throw new InvalidOperationException("Maximum number of Documents reached");
			}
			var item = Document.Create(this);
			m_Documents.Add(item);
			return item;
		}

		/// <summary>
		/// Deletes the specified related <see cref="Document"/> entities in the collection.
		/// </summary>
		/// <param name="documentIdsToDelete">The unique keys identifying the target instances in the collection.</param>
		public void DeleteDocuments(IList<Guid> documentIdsToDelete)
		{
			var itemsToBeDeleted = Documents.Where(x=>documentIdsToDelete.Contains(x.DocumentID)).ToArray();

			foreach (var item in itemsToBeDeleted)
			{
				var headerLink = SadHeaderDocuments.SingleOrDefault(x => x.Document == item);
				if (null != headerLink)
				{
					headerLink.Delete();
				}
				m_Documents.Remove(item);
				item.Delete();
			}
		}

		/// <summary>
		/// Creates and returns a new <see cref="Seal"/> entity further associated
		/// to the current <see cref="SadHeader"/> entity.
		/// </summary>
		/// <remarks>
		/// <para>No changes to the database are made until your code
		/// calls the <see cref="IEntity.Save" /> method or the
		/// <see cref="PersistenceManager.SaveChanges()" /> method.</para>
		/// </remarks>
		/// <returns>The newly created <see cref="Seal"/> entity.</returns>
		internal Seal AddNewSeal()
		{
			if (Seals.Count == 99)
			{
				throw new InvalidOperationException("Maximum number of Seals reached");
			}
			return Seal.Create(this);
		}

		/// <summary>
		/// Deletes the specified related <see cref="Itinerary"/> entities in the collection.
		/// </summary>
		/// <param name="countriesToDelete">The country keys identifying the target instances in the collection.</param>
		public void DeleteItineraries(IList<Guid> countriesToDelete)
		{
			foreach (var countryId in countriesToDelete)
			{
				var item = Itineraries.SingleOrDefault(x => x.CountryID == countryId);
				if (null != item)
				{
					item.Delete();
				}
			}
		}

		/// <summary>
		/// Deletes the specified related <see cref="Seal"/> entities in the collection.
		/// </summary>
		/// <param name="sealsToRemove">The seal numbers identifying the target instances in the collection.</param>
		public void DeleteSeals(IList<String> sealsToRemove)
		{
			foreach (var sealNumber in sealsToRemove)
			{
				var item = Seals.SingleOrDefault(x => x.SealNumber == sealNumber);
				if (null != item)
				{
					item.Delete();
				}
			}
		}

		/// <summary>
		/// Deletes the specified related <see cref="Item"/> entities in the collection.
		/// </summary>
		/// <param name="itemsToDelete">The unique keys identifying the target instances in the collection.</param>
		public void DeleteItems(IList<Guid> itemsToDelete)
		{
			foreach (var itemId in itemsToDelete)
			{
                var item = Items.SingleOrDefault(x => x.ItemID == itemId);
				if (null != item)
				{
				    item.RemoveDeclarationItem();
				}
			}
		}
		#endregion Methods
	}
}
