/*
 * Presents an ICR or ECR Declaration as one flat object for editing, forwarding most properties to
 * its SadHeader or to that header's first DeclarationItem. Both are looked up on first use and
 * then cached. The constructor wraps every existing header and item document and AI statement in
 * C21Document and C21AIStatement objects held in bindable lists. Adding or deleting through this
 * class keeps those lists and the underlying entities in step. RemoveEmptySubEntities deletes
 * wrappers whose entities report themselves empty.
 */
using System.Linq;
using CYRETIX.Sequoia.Common;
using FensaFen.Util;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class C21Declaration
    {
        /// <summary>
        /// Holds wrappers for both header and item documents in one list. It is filled in the
        /// constructor and kept in step by AddNewDocument and DeleteC21Document.
        /// </summary>
        private readonly BindableList<C21Document> m_ProducedDocuments = new BindableList<C21Document>();
        private readonly BindableList<C21AIStatement> m_AiStatements = new BindableList<C21AIStatement>();

        private readonly Declaration m_Declaration;
        /// <summary>
        /// Caches for the header and first item, set on first read by the properties below.
        /// </summary>
        private SadHeader m_SadHeader;
        private DeclarationItem m_DeclarationItem;

        #region Utility Properties

        /// <summary>
        /// Reads the declaration's SadHeader once and keeps it, so if the declaration later points
        /// at another header this still returns the first one read.
        /// </summary>
        public SadHeader SadHeader
        {
            get
            {
                if (m_SadHeader == null)
                {
                    m_SadHeader = m_Declaration.SadHeader;
                }
                return m_SadHeader;
            }
        }

        /// <summary>
        /// Always the header's first item, so every item-level property here acts on that one item.
        /// It expects the header to have at least one item.
        /// </summary>
        internal DeclarationItem Item
        {
            get
            {
                if (m_DeclarationItem == null)
                {
                    m_DeclarationItem = SadHeader.DeclarationItems[0];
                }
                return m_DeclarationItem;
            }
        }
        #endregion

        #region Utility Related Properties

        public JobHeader JobHeader
        {
            get { return m_Declaration.JobHeader; }
        }

        public AgentInventory AgentInventory
        {
            get { return m_Declaration.AgentInventory; }
        }

        #endregion

        #region SadHeader Passthrus

        public Badge Badge
        {
            get { return SadHeader.Badge; }
            set { SadHeader.Badge = value; }
        }

        public DeclarationType DeclarationType
        {
            get { return m_Declaration.DeclarationType; }
        }

        public ConsignorParty ConsignorParty
        {
            get { return SadHeader.ConsignorParty; }
            set { SadHeader.ConsignorParty = value; }
        }

        public ConsigneeParty ConsigneeParty
        {
            get { return SadHeader.ConsigneeParty; }
            set { SadHeader.ConsigneeParty = value; }
        }

        public DeclarantParty DeclarantParty
        {
            get { return SadHeader.DeclarantParty; }
            set { SadHeader.DeclarantParty = value; }
        }

        public SubDivision SubDivision
        {
            get { return SadHeader.SubDivision; }
            set { SadHeader.SubDivision = value; }
        }

        public int? TotalPackages
        {
            get { return SadHeader.TotalPackages; }
            set { SadHeader.TotalPackages = value; }
        }

        public Representation Representation
        {
            get { return SadHeader.Representation; }
            set { SadHeader.Representation = value; }
        }

        public string TraderReference
        {
            get { return SadHeader.TraderReference; }
            set { SadHeader.TraderReference = value; }
        }

        public string DeclarationUcr
        {
            get { return SadHeader.DeclarationUcr; }
            set { SadHeader.DeclarationUcr = value; }
        }

        /// <summary>
        /// Maps to the header's DeclartionUcrPartNumber member.
        /// </summary>
        public string DeclarationUcrPartNumber
        {
            get { return SadHeader.DeclartionUcrPartNumber; }
            set { SadHeader.DeclartionUcrPartNumber = value; }
        }

        /// <summary>
        /// Stored on the first item, not the header.
        /// </summary>
        [MaxTextLength(7)]
        public string CustomsProcedureCode
        {
            get { return Item.CustomsProcedureCode; }
            set { Item.CustomsProcedureCode = value; }
        }

        public Currency DeclarationCurrency
        {
            get { return SadHeader.DeclarationCurrency; }
            set { SadHeader.DeclarationCurrency = value; }
        }

        public string MasterUcr
        {
            get { return SadHeader.MasterUcr; }
            set { SadHeader.MasterUcr = value; }
        }

        /// <summary>
        /// Goods description and UN dangerous goods are also stored on the first item.
        /// </summary>
        public string GoodsDescription
        {
            get { return Item.GoodsDescription; }
            set { Item.GoodsDescription = value; }
        }

        public string UNDangerousGoods
        {
            get { return Item.UNDangerousGoods; }
            set { Item.UNDangerousGoods = value; }
        }

        public PremisesParty PremisesParty
        {
            get { return SadHeader.PremisesParty; }
            set { SadHeader.PremisesParty = value; }
        }

        public QuasalixSupervisingOfficeParty QuasalixSupervisingOffice
        {
            get { return SadHeader.QuasalixSupervisingOffice; }
            set { SadHeader.QuasalixSupervisingOffice = value; }
        }

        public GoodsLocation GoodsLocaton
        {
            get { return SadHeader.GoodsLocation; }
            set { SadHeader.GoodsLocation = value; }
        }

        public Shed GoodsLocationShed
        {
            get { return SadHeader.GoodsLocationShed; }
            set { SadHeader.GoodsLocationShed = value; }
        }

        public MethodOfPayment TransportChargesMethodOfPayment
        {
            get { return SadHeader.MethodOfPayment; }
            set { SadHeader.MethodOfPayment = value; }
        }

        public DanPrefix FirstDanPrefix
        {
            get { return SadHeader.FirstDanPrefix; }
            set { SadHeader.FirstDanPrefix = value; }
        }

        /// <summary>
        /// The DAN number properties read and write the header's deferment number fields.
        /// </summary>
        public string FirstDanNumber
        {
            get { return SadHeader.FirstDefermentNumber; }
            set { SadHeader.FirstDefermentNumber = value; }
        }

        public DanPrefix SecondDanPrefix
        {
            get { return SadHeader.SecondDanPrefix; }
            set { SadHeader.SecondDanPrefix = value; }
        }

        public string SecondDanNumber
        {
            get { return SadHeader.SecondDefermentNumber; }
            set { SadHeader.SecondDefermentNumber = value; }
        }

        #endregion

        #region SadHeader And/Or DeclarationItem Passthrus

        /// <summary>
        /// Gross mass is read from the first item, while transport identification below comes from
        /// the header.
        /// </summary>
        public double? GrossMass
        {
            get { return Item.GrossMass; }
            set { Item.GrossMass = value; }
        }

        public string TransportIdentification
        {
            get { return SadHeader.TransportIdentification; }
            set { SadHeader.TransportIdentification = value; }
        }

        /// <summary>
        /// Packages, containers, previous documents and tax lines come from the first item; seals
        /// and itineraries come from the header.
        /// </summary>
        public ReadOnlyEntityList<Package> Packages
        {
            get { return Item.Packages; }
        }

        public ReadOnlyEntityList<Container> Containers
        {
            get { return Item.Containers; }
        }

        public ReadOnlyEntityList<PreviousDocument> PreviousDocuments
        {
            get { return Item.PreviousDocuments; }
        }

        public ReadOnlyEntityList<Taxline> TaxLines
        {
            get { return Item.Taxlines; }
        }

        public ReadOnlyEntityList<Seal> Seals
        {
            get { return SadHeader.Seals; }
        }

        public ReadOnlyEntityList<Itinerary> Itineraries
        {
            get { return SadHeader.Itineraries; }
        }

        /// <summary>
        /// Copies the itineraries into a new list sorted by ItineraryNumber on every get. The
        /// result is a snapshot that does not follow later additions.
        /// </summary>
        public ReadOnlyEntityList<Itinerary> OrderedItineraries
        {
            get
            {
                var da = new EntityList<Itinerary>(new System.Collections.Generic.List<Itinerary>(Itineraries).OrderBy(x => x.ItineraryNumber));
                return new ReadOnlyEntityList<Itinerary>(da);
            }
        }

        #endregion

        public BindableList<C21AIStatement> AiStatements
        {
            get { return m_AiStatements; }
        }

        public BindableList<C21Document> ProducedDocuments
        {
            get { return m_ProducedDocuments; }
        }

        public PersistenceManager PersistenceManager
        {
            get { return m_Declaration.PersistenceManager; }
        }

        /// <summary>
        /// Reads and writes the lock flag on the wrapped declaration itself.
        /// </summary>
        public bool Locked
        {
            get { return m_Declaration.Locked; }
            set { m_Declaration.Locked = value; }
        }

        #region Public Methods

        /// <summary>
        /// Accepts only the ICR and ECR declaration types and throws ArgumentException for any
        /// other. Once the type is accepted, every existing document and AI statement is wrapped.
        /// </summary>
        public C21Declaration(Declaration declaration)
        {
            if (declaration.DeclarationType != DeclarationTypeDataRow.ICR(declaration.PersistenceManager) 
                && declaration.DeclarationType != DeclarationTypeDataRow.ECR(declaration.PersistenceManager))
            {
                throw new System.ArgumentException("C21Declaration must only be created with an ICR or ECR declaration type.");
            }

            this.m_Declaration = declaration;
            // Must run after m_Declaration is set, since the list builders read SadHeader and Item
            // through it.
            PopulateCustomLists();
        }

        #region AddNewMethods

        /// <summary>
        /// Seals are refused when the type code is ICR, so only ECR declarations get them.
        /// </summary>
        public Seal AddNewSeal()
        {
            if (m_Declaration.DeclarationType.Code == "ICR")
            {
                throw new System.InvalidOperationException("Cannot add Seal objects to an ICR declaration");
            }

            return SadHeader.AddNewSeal();
        }

        /// <summary>
        /// Itineraries follow the same ICR rule as seals.
        /// </summary>
        public Itinerary AddNewItinerary()
        {
            if
                (m_Declaration.DeclarationType.Code == "ICR")
            {
                throw new System.InvalidOperationException("Cannot add Itinerary objects to an ICR declaration");
            }

            return SadHeader.AddNewItinerary();
        }

        /// <summary>
        /// Passes straight to the header, with no ICR check.
        /// </summary>
        public void DeleteItinerary(Itinerary itineraryToDelete)
        {
            SadHeader.DeleteItinerary(itineraryToDelete);
        }

        /// <summary>
        /// New packages, containers, previous documents and tax lines are added to the first item.
        /// </summary>
        public Package AddNewPackage()
        {
            return Item.AddNewPackage();
        }

        public Container AddNewContainer()
        {
            return Item.AddNewContainer();
        }

        public PreviousDocument AddNewPreviousDocument()
        {
            return Item.AddNewPreviousDocument();
        }

        public Taxline AddNewTaxline()
        {
            return Item.AddNewTaxline();
        }

        public C21Document AddNewDocument()
        {
            // Creates the entity through C21Document.Create and adds its wrapper to
            // ProducedDocuments so bound grids show it.
            var document = C21Document.Create(this);
            m_ProducedDocuments.Add(document);
            return document;
        }

        public C21AIStatement AddNewAiStatement()
        {
            var aiStatement = C21AIStatement.Create(this);
            m_AiStatements.Add(aiStatement);
            return aiStatement;
        }

        #endregion
  
        /// <summary>
        /// Refuses a wrapper that is not in AiStatements. Otherwise it removes the wrapper from the
        /// list, then its Delete detaches the statement from header or item.
        /// </summary>
        public void DeleteC21AiStatement(C21AIStatement c21AiStatement)
        {
            if (!AiStatements.Contains(c21AiStatement))
            {
                throw new System.ArgumentException("The C21AIStatement business object is not associated with this declaration.");
            }
            this.AiStatements.Remove(c21AiStatement);
            c21AiStatement.Delete();
        }

        /// <summary>
        /// Applies the same membership check and order for documents as DeleteC21AiStatement.
        /// </summary>
        public void DeleteC21Document(C21Document c21Document)
        {
            if (!ProducedDocuments.Contains(c21Document))
            {
                throw new System.ArgumentException("The C21Document business object is not associated with this declaration.");
            }
            ProducedDocuments.Remove(c21Document);
            c21Document.Delete();
        }

        #endregion Public Methods

        #region Custom Lists

        /// <summary>
        /// Call order fixes list order: header documents come before item documents, and header AI
        /// statements before item ones.
        /// </summary>
        private void PopulateCustomLists()
        {
            AddExistingHeaderLevelDocuments();
            AddExistingItemLevelDocuments();
            AddExistingHeaderLevelAiStatements();
            AddExistingItemLevelAiStatements();

        }

        private void AddExistingHeaderLevelDocuments()
        {
            foreach (Document existingDocument in SadHeader.Documents)
            {
                var clientDocument = new C21Document(existingDocument, this);
                m_ProducedDocuments.Add(clientDocument);
            }
        }

        private void AddExistingItemLevelDocuments()
        {
            foreach (Document existingDocument in Item.Documents)
            {
                var clientDocument = new C21Document(existingDocument, this);
                m_ProducedDocuments.Add(clientDocument);
            }
        }
        
        private void AddExistingHeaderLevelAiStatements()
        {
            foreach (AIStatement existingAiStatement in SadHeader.AIStatements)
            {
                var clientAiStatement = new C21AIStatement(existingAiStatement, this);
                m_AiStatements.Add(clientAiStatement);
            }
        }

        private void AddExistingItemLevelAiStatements()
        {
            foreach (AIStatement existingAiStatement in Item.AIStatements)
            {
                var clientAiStatement = new C21AIStatement(existingAiStatement, this);
                m_AiStatements.Add(clientAiStatement);
            }
        }
        #endregion Custom Lists

        #region Remove Empty

        /// <summary>
        /// Documents are cleared first, then AI statements.
        /// </summary>
        public void RemoveEmptySubEntities()
        {
            RemoveEmptyDocuments();
            RemoveEmptyAiStatements();
        }

        private void RemoveEmptyAiStatements()
        {
            // ToArray takes the matches before any deletion, because DeleteC21AiStatement removes
            // from the same list that the Where query would still be reading.
            foreach (C21AIStatement aiStatement in AiStatements.Where(aiStatement => aiStatement.IsEmpty()).ToArray())
            {
                DeleteC21AiStatement(aiStatement);
            }
        }

        private void RemoveEmptyDocuments()
        {
            // ToArray is used for the same reason here, since DeleteC21Document edits
            // ProducedDocuments.
            foreach (C21Document document in ProducedDocuments.Where(document => document.IsEmpty()).ToArray())
            {
                DeleteC21Document(document);
            }
        }
        #endregion Remove Empty
    }
}
