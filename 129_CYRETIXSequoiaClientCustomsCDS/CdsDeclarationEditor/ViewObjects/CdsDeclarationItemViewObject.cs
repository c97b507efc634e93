/*
 * Adapts one CDS declaration item entity to WinForms data binding. Most scalar properties pass
 * straight through to WrappedEntity and raise PropertyChanged. The first four additional commodity
 * codes, the first five additional procedure codes and the committed item price live only in this
 * object. The constructor splits the entity's code lists into those slots plus overflow lists,
 * wraps each subordinate collection sorted by Order, and hooks change events last. RemoveBlankRows
 * copies the slots back into the entity and drops empty rows, and ReorderSubordinateRows renumbers
 * Order from 1.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using System.Linq.Dynamic.Core;


namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	public class CdsDeclarationItemViewObject : INotifyPropertyChanged, IHasDirtyData, IHostValuationIndicatorViewObject, ICommodityCodeItemViewObject, IProcedureCodeItemViewObject
	{
	    /// <summary>
	    /// Creates new code entities, used only when a slot or overflow code has no matching entity
	    /// in the snapshots.
	    /// </summary>
	    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private string m_ExcessAdditionalProcedureCodes;
        private string m_ExcessAdditionalCommodityCodes;
        private string m_CommodityAdditionalCode1;
        private string m_CommodityAdditionalCode2;
        private string m_CommodityAdditionalCode3;
        private string m_CommodityAdditionalCode4;
        private string m_AdditionalProcedureCode1;
        private string m_AdditionalProcedureCode2;
        private string m_AdditionalProcedureCode3;
        private string m_AdditionalProcedureCode4;
        private string m_AdditionalProcedureCode5;
        /// <summary>
        /// Backs ItemPriceCommittedValue. Unlike ItemPrice, this value is never written to
        /// WrappedEntity.
        /// </summary>
        private decimal? m_ItemPriceCommittedValue;
        /// <summary>
        /// Copies of the entity's code lists taken in the constructor. The Finalise methods clear
        /// the entity lists and look entities up here, so unchanged codes keep their original
        /// objects and Order values.
        /// </summary>
        private IList<ICdsProcedureCode> m_FirstLoadedListOfProcedureCodes;
        private IList<ICdsCommodityAdditionalCode> m_FirstLoadedListOfCommodityCodes;
        private ICdsDeclarationItemFavouriteLookup m_ItemFavourite;
	    private bool m_PopulatingItemFromItemFavourites;


        /// <summary>
        /// The entity that every pass-through property and subordinate list writes to; it is fixed
        /// for the lifetime of this object.
        /// </summary>
        public ICdsDeclarationItem WrappedEntity { get; }

	    #region Properties to Bind to Item Tab
        /// <summary>
        /// Set to true only by the list and party change handlers. The scalar setters raise
        /// PropertyChanged but never touch it, and nothing in this class resets it to false.
        /// </summary>
        public bool IsDirty { get; set; }
	    public int ItemNumber
	    {
            get { return WrappedEntity.ItemNumber; }
            set
            {
                WrappedEntity.ItemNumber = value;
                OnPropertyChanged("ItemNumber");
            }
	    }

	    public bool ItemWasCopied { get; set; }

	    public string CountryOfOrigin
	    {
            get { return WrappedEntity.CountryOfOrigin; }
            set
            {
                WrappedEntity.CountryOfOrigin = value;
                OnPropertyChanged("CountryOfOrigin");
            }
	    }

	    public string CusCode
	    {
            get { return WrappedEntity.CusCode; }
            set
            {
                WrappedEntity.CusCode = value;
                OnPropertyChanged("CusCode");
            }
	    }

	    public string Preference
	    {
            get { return WrappedEntity.Preference; }
            set
            {
                WrappedEntity.Preference = value;
                OnPropertyChanged("Preference");
            }
	    }

	    public string Quota
	    {
            get { return WrappedEntity.Quota; }
            set
            {
                WrappedEntity.Quota = value;
                OnPropertyChanged("Quota");
            }
	    }

	    public string GoodsDescription
	    {
            get { return WrappedEntity.GoodsDescription; }
            set
            {
                WrappedEntity.GoodsDescription = value;
                OnPropertyChanged("GoodsDescription");
            }
	    }

	    public string ItemPriceCurrency
	    {
            get{return WrappedEntity.ItemPriceCurrency;}
            set
            {
                WrappedEntity.ItemPriceCurrency = value;
                OnPropertyChanged("ItemPriceCurrency");
            }
	    }

	    public decimal? ItemPrice
	    {
            get{return WrappedEntity.ItemPrice;}
            set
            {
                WrappedEntity.ItemPrice = value;
                OnPropertyChanged("ItemPrice");
            }
	    }

	    public decimal? ItemPriceCommittedValue
	    {
            get { return m_ItemPriceCommittedValue; }
            set
            {
                m_ItemPriceCommittedValue = value;
                OnPropertyChanged("ItemPriceCommittedValue");
            }
	    }

	    public decimal? StatisticalValue
	    {
            get{return WrappedEntity.StatisticalValue;}
            set
            {
                WrappedEntity.StatisticalValue = value;
                OnPropertyChanged("StatisticalValue");
            }
	    }

	    public decimal? NetMass
	    {
            get{return WrappedEntity.NetMass;}
            set
            {
                WrappedEntity.NetMass = value;
                OnPropertyChanged("NetMass");
            }
	    }

	    public decimal? GrossMass
	    {
            get{return WrappedEntity.GrossMass;}
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
	    }

	    public decimal? SupplementaryUnits
	    {
            get{return WrappedEntity.SupplementaryUnits;}
            set
            {
                WrappedEntity.SupplementaryUnits = value;
                OnPropertyChanged("SupplementaryUnits");
            }
	    }

	    public string SupplementaryUnitType
	    {
            get{return WrappedEntity.SupplementaryUnitType;}
            set
            {
                WrappedEntity.SupplementaryUnitType = value;
                OnPropertyChanged("SupplementaryUnitType");
            }
	    }

	    public string ValuationMethod
	    {
            get { return WrappedEntity.ValuationMethod; }
            set
            {
                WrappedEntity.ValuationMethod = value;
                OnPropertyChanged("ValuationMethod");
            }
	    }

	    public string ValuationIndicators
	    {
            get{return WrappedEntity.ValuationIndicators;}
            set
            {
                WrappedEntity.ValuationIndicators = value;
                OnPropertyChanged("ValuationIndicators");
            }
	    }

	    public string DispatchCountry
	    {
            get { return WrappedEntity.DispatchCountry; }
            set
            {
                WrappedEntity.DispatchCountry = value;
                OnPropertyChanged("DispatchCountry");
            }
	    }

	    public string DestinationCountry
	    {
            get { return WrappedEntity.DestinationCountry; }
            set
            {
                WrappedEntity.DestinationCountry = value;
                OnPropertyChanged("DestinationCountry");
            }
	    }

	    public string NatureOfTransaction
	    {
            get { return WrappedEntity.NatureOfTransaction; }
            set
            {
                WrappedEntity.NatureOfTransaction = value;
                OnPropertyChanged("NatureOfTransaction");
            }
	    }

	    public string CountryPreferentialOrigin
	    {
            get{return WrappedEntity.CountryPreferentialOrigin;}
            set
            {
                WrappedEntity.CountryPreferentialOrigin = value;
                OnPropertyChanged("CountryPreferentialOrigin");
            }
	    }

	    /// <summary>
	    /// Assigned once by InitialiseCdsDeclarationParties, each wrapping the matching party of
	    /// WrappedEntity. Their changes reach listeners through OnChildPropertyChanged.
	    /// </summary>
	    public CdsDeclarationPartyViewObject Exporter { get; private set; }
	    public CdsDeclarationPartyViewObject Seller { get; private set; }
	    public CdsDeclarationPartyViewObject Buyer { get; private set; }
	    public CdsDeclarationPartyViewObject Consignee { get; private set; }
	    public CdsDeclarationPartyViewObject Consignor { get; private set; }
	    /// <summary>
	    /// Created after the subordinate lists exist, with this item as its host.
	    /// </summary>
	    public ValuationIndicatorViewObject ValuationIndicatorViewObject { get; }
	    public string FullTaricCommodityCode { get; set; }
	    public string CommodityCode
	    {
	        get { return WrappedEntity.CommodityCode; }
	        set
	        {
	            WrappedEntity.CommodityCode = value;
                OnPropertyChanged("CommodityCode");
	        }
	    }
        /// <summary>
        /// Setting a slot does not touch WrappedEntity; FinaliseCommodityAdditionalCodes copies the
        /// slots back. Codes beyond the fourth are held in CommodityAdditionalCodes.
        /// </summary>
        public string CommodityAdditionalCode1
        {
            get { return m_CommodityAdditionalCode1; }
            set
            {
                m_CommodityAdditionalCode1 = value;
                OnPropertyChanged("CommodityAdditionalCode1");
            }
        }

        public string CommodityAdditionalCode2
        {
            get { return m_CommodityAdditionalCode2; }
            set
            {
                m_CommodityAdditionalCode2 = value;
                OnPropertyChanged("CommodityAdditionalCode2");
            }
        }

        public string CommodityAdditionalCode3
        {
            get { return m_CommodityAdditionalCode3; }
            set
            {
                m_CommodityAdditionalCode3 = value;
                OnPropertyChanged("CommodityAdditionalCode3");
            }
        }

        public string CommodityAdditionalCode4
        {
            get { return m_CommodityAdditionalCode4; }
            set
            {
                m_CommodityAdditionalCode4 = value;
                OnPropertyChanged("CommodityAdditionalCode4");
            }
        }
        /// <summary>
        /// Kept only in this object. The class never derives it from the overflow list and changes
        /// it only when ClearCommodityAdditionalCodes sets it to null.
        /// </summary>
        public string ExcessAdditionalCommodityCodes
        {
            get { return m_ExcessAdditionalCommodityCodes; }
            set
            {
                m_ExcessAdditionalCommodityCodes = value;
                OnPropertyChanged("ExcessAdditionalCommodityCodes");
            }
        }

	    /// <summary>
	    /// Exposes the entity's ProcedureCode under the name CpcCode, so PropertyChanged reports
	    /// CpcCode rather than ProcedureCode.
	    /// </summary>
	    public string CpcCode
	    {
	        get { return WrappedEntity.ProcedureCode; }
	        set
	        {
	            WrappedEntity.ProcedureCode = value;
                OnPropertyChanged("CpcCode");
	        }
	    }
        /// <summary>
        /// Five procedure slots, against four commodity slots. Their values reach WrappedEntity
        /// only through FinaliseProcedureAdditionalCodes.
        /// </summary>
        public string AdditionalProcedureCode1
        {
            get { return m_AdditionalProcedureCode1; }
            set
            {
                m_AdditionalProcedureCode1 = value;
                OnPropertyChanged("AdditionalProcedureCode1");
            }
        }

        public string AdditionalProcedureCode2
        {
            get { return m_AdditionalProcedureCode2; }
            set
            {
                m_AdditionalProcedureCode2 = value;
                OnPropertyChanged("AdditionalProcedureCode2");
            }
        }

        public string AdditionalProcedureCode3
        {
            get { return m_AdditionalProcedureCode3; }
            set
            {
                m_AdditionalProcedureCode3 = value;
                OnPropertyChanged("AdditionalProcedureCode3");
            }
        }

        public string AdditionalProcedureCode4
        {
            get { return m_AdditionalProcedureCode4; }
            set
            {
                m_AdditionalProcedureCode4 = value;
                OnPropertyChanged("AdditionalProcedureCode4");
            }
        }

        public string AdditionalProcedureCode5
        {
            get { return m_AdditionalProcedureCode5; }
            set
            {
                m_AdditionalProcedureCode5 = value;
                OnPropertyChanged("AdditionalProcedureCode5");
            }
        }
        public string ExcessAdditionalProcedureCodes
        {
            get { return m_ExcessAdditionalProcedureCodes; }
            set
            {
                m_ExcessAdditionalProcedureCodes = value;
                OnPropertyChanged("ExcessAdditionalProcedureCodes");
            }
        }
        public string UndgCode
        {
            get { return WrappedEntity.UndgCode; }
            set
            {
                WrappedEntity.UndgCode = value;
                OnPropertyChanged("UndgCode");
            }
        }

	    public string TransportChargesMethodOfPayment
	    {
            get { return WrappedEntity.TransportChargesMethodOfPayment; }
            set
            {
                WrappedEntity.TransportChargesMethodOfPayment = value;
                OnPropertyChanged("TransportChargesMethodOfPayment");
            }
	    }

        /// <summary>
        /// Plain lists with no change handlers, so replacing or editing them neither marks the item
        /// dirty nor raises PropertyChanged.
        /// </summary>
        public IList<ValuationMethodViewObject> AvailableValuationMethods { get; set; }
        public IList<NatureOfTransactionViewObject> AvailableNatureOfTransactions { get; set; }
        /// <summary>
        /// Overflow commodity codes, from the fifth onward. Its ListChanged raises PropertyChanged
        /// with the name AdditionalCommodityCode.
        /// </summary>
        public BindingList<CommodityAdditionalCodeViewObject> CommodityAdditionalCodes { get; } =
            new BindingList<CommodityAdditionalCodeViewObject>();
	    /// <summary>
	    /// Overflow procedure codes, from the sixth onward. Its ListChanged raises PropertyChanged
	    /// with the name ProcedureAdditionalCode.
	    /// </summary>
	    public BindingList<ProcedureCodeViewObject> AdditionalProcedureCodes { get; } =
	        new BindingList<ProcedureCodeViewObject>();
	    /// <summary>
	    /// Each subordinate list from here down is filled in the constructor, sorted by Order.
	    /// AddSubordinate, RemoveSubordinate and RemoveBlankRows keep it in step with the matching
	    /// entity list.
	    /// </summary>
	    public BindingList<PreviousDocumentViewObject> PreviousDocuments { get; } =
	        new BindingList<PreviousDocumentViewObject>();
	    public BindingList<ContainerViewObject> Containers { get; } = new BindingList<ContainerViewObject>();
	    public BindingList<FiscalReferenceViewObject> FiscalReferences { get; } =
	        new BindingList<FiscalReferenceViewObject>();
	    public BindingList<SupplyChainActorViewObject> SupplyChainActors { get; } =
	        new BindingList<SupplyChainActorViewObject>();
	    public BindingList<AdditionsAndDeductionsViewObject> AdditionsAndDeductions { get; } =
	        new BindingList<AdditionsAndDeductionsViewObject>();
	    public BindingList<PackagesViewObject> Packages { get; } = new BindingList<PackagesViewObject>();

	    public BindingList<DocumentCertificateAuthorisationReferenceViewObject>
	        DocumentCertificateAuthorisationReferences { get; } =
            new BindingList<DocumentCertificateAuthorisationReferenceViewObject>();

	    public BindingList<AdditionalInformationViewObject> AdditionalInformationList { get; } =
	        new BindingList<AdditionalInformationViewObject>();

	    public BindingList<TaxlineViewObject> Taxlines { get; } = new BindingList<TaxlineViewObject>();

        /// <summary>
        /// Setting this raises PropertyChanged but changes nothing on WrappedEntity.
        /// </summary>
        public ICdsDeclarationItemFavouriteLookup ItemFavourite
        {
            get { return m_ItemFavourite; }
            set
            {
                m_ItemFavourite = value;
                OnPropertyChanged("ItemFavourite");
            }
        }

        /// <summary>
        /// Only stores the flag and notifies listeners; nothing in this class reads it.
        /// </summary>
        public bool PopulatingItemFromItemFavourites
        {
            get { return m_PopulatingItemFromItemFavourites; }
            set
            {
                m_PopulatingItemFromItemFavourites = value;
                OnPropertyChanged("PopulatingItemFromItemFavourites");
            }
        }
	    #endregion

	    #region Constructor

	    /// <summary>
	    /// The party wrappers and lists are built before ValuationIndicatorViewObject receives
	    /// this, and before BindPropertyChangedEvents subscribes. Because the handlers attach last,
	    /// the Add calls made while filling lists leave IsDirty false. The slot setters raise
	    /// PropertyChanged with no subscribers, since no one can subscribe before the constructor
	    /// returns.
	    /// </summary>
	    public CdsDeclarationItemViewObject(ICdsDeclarationItem declarationItem, IDomainEntitiesProvider domainEntitiesProvider)
	    {
	        m_DomainEntitiesProvider = domainEntitiesProvider;
	        
	        WrappedEntity = declarationItem;
            
            InitialiseCdsDeclarationParties();

	        SetupCommodityCodes();

	        SetupProcedureCodes();

            SetupSubordinateList<PreviousDocumentViewObject, ICdsPreviousDocument>(PreviousDocuments, WrappedEntity.PreviousDocuments);
            SetupSubordinateList<ContainerViewObject, ICdsContainer>(Containers, WrappedEntity.Containers);
            SetupSubordinateList<FiscalReferenceViewObject, ICdsFiscalReference>(FiscalReferences, WrappedEntity.FiscalReferences);
            SetupSubordinateList<SupplyChainActorViewObject, ICdsSupplyChainActor>(SupplyChainActors, WrappedEntity.SupplyChainActors);
            SetupSubordinateList<AdditionsAndDeductionsViewObject, ICdsAdditionsDeductions>(AdditionsAndDeductions, WrappedEntity.AdditionsAndDeductions);
            SetupSubordinateList<PackagesViewObject, ICdsPackage>(Packages, WrappedEntity.Packages);
	        SetupSubordinateList<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(DocumentCertificateAuthorisationReferences, WrappedEntity.DocumentCertificateAuthorisationReferences);
	        SetupSubordinateList<AdditionalInformationViewObject, ICdsAdditionalInformation>(AdditionalInformationList, WrappedEntity.AdditionalInformation);
	        SetupSubordinateList<TaxlineViewObject, ICdsTaxline>(Taxlines, WrappedEntity.Taxlines);

	        ValuationIndicatorViewObject = new ValuationIndicatorViewObject(this);

            BindPropertyChangedEvents();
	    }

	    /// <summary>
	    /// Example: with six codes on the entity, indexes 0 to 3 fill slots 1 to 4 and the last two
	    /// are wrapped into CommodityAdditionalCodes; with no codes, the slots stay null. The
	    /// entity list is read in its stored sequence, not sorted by Order.
	    /// </summary>
	    private void SetupCommodityCodes()
	    {
            // Save this list now to avoid repeated calls to database
	        m_FirstLoadedListOfCommodityCodes = WrappedEntity.CommodityAdditionalCodes.ToList();

	        // Refers to the live entity list, whereas the snapshot above is a separate list built
	        // by ToList.
	        var codes = WrappedEntity.CommodityAdditionalCodes;

	        for (var i = 0; i < codes.Count;i++)
	        {
	            if (i == 0)
	            {
	                CommodityAdditionalCode1 = codes[i].Code;
	            }
	            else if (i == 1)
	            {
	                CommodityAdditionalCode2 = codes[i].Code;
	            }
	            else if (i == 2)
	            {
	                CommodityAdditionalCode3 = codes[i].Code;
	            }
	            else if (i == 3)
	            {
	                CommodityAdditionalCode4 = codes[i].Code;
	            }
	            else
	            {
	                // The overflow view object wraps the existing entity itself, which lets
	                // FinaliseCommodityAdditionalCodes find it again by reference.
	                var code = new CommodityAdditionalCodeViewObject();

	                code.WrapEntity(codes[i]);

	                CommodityAdditionalCodes.Add(code);
	            }
	        }
	    }

	    /// <summary>
	    /// Same split as the commodity codes but with five slots, so the overflow list starts at
	    /// the sixth code.
	    /// </summary>
	    private void SetupProcedureCodes()
	    {
            // Save this list now to avoid repeated calls to database
            m_FirstLoadedListOfProcedureCodes = WrappedEntity.AdditionalProcedureCodes.ToList();

            var codes = WrappedEntity.AdditionalProcedureCodes;

            for (var i = 0; i < codes.Count; i++)
            {
                if (i == 0)
                {
                    AdditionalProcedureCode1 = codes[i].Code;
                }
                else if (i == 1)
                {
                    AdditionalProcedureCode2 = codes[i].Code;
                }
                else if (i == 2)
                {
                    AdditionalProcedureCode3 = codes[i].Code;
                }
                else if (i == 3)
                {
                    AdditionalProcedureCode4 = codes[i].Code;
                }
                else if (i == 4)
                {
                    AdditionalProcedureCode5 = codes[i].Code;
                }
                else
                {
                    var code = new ProcedureCodeViewObject();

                    code.WrapEntity(codes[i]);

                    AdditionalProcedureCodes.Add(code);
                }
            }
        }

	    /// <summary>
	    /// Returns without changes when the entity list is null or empty. Otherwise it sorts
	    /// through Dynamic LINQ on the property named Order, so each domain type passed here must
	    /// expose that property or the call fails at run time. Rows with Order 3, 1, 2 are added as
	    /// 1, 2, 3.
	    /// </summary>
	    private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            foreach (var sequoiaEntity in domainBackingList.AsQueryable().OrderBy("Order"))
            {
                var subordinateEntity = new TViewObject();

                subordinateEntity.WrapEntity(sequoiaEntity);

                listToPopulate.Add(subordinateEntity);
            }
        }
        #endregion

        #region Pre-BackingList Binding Preparation

	    /// <summary>
	    /// Brings WrappedEntity in line with the edited view. It writes the code slots and overflow
	    /// codes back into the entity, then removes every empty row from each subordinate view list
	    /// and from the entity list behind it. Removals raise ListChanged, so IsDirty becomes true
	    /// whenever a row is dropped.
	    /// </summary>
	    public void RemoveBlankRows()
	    {
            FinaliseCommodityAdditionalCodes();

            FinaliseProcedureAdditionalCodes();

            RemoveBlankRows<PreviousDocumentViewObject, ICdsPreviousDocument>(PreviousDocuments, WrappedEntity.PreviousDocuments);
            RemoveBlankRows<ContainerViewObject, ICdsContainer>(Containers, WrappedEntity.Containers);
            RemoveBlankRows<FiscalReferenceViewObject, ICdsFiscalReference>(FiscalReferences, WrappedEntity.FiscalReferences);
            RemoveBlankRows<SupplyChainActorViewObject, ICdsSupplyChainActor>(SupplyChainActors, WrappedEntity.SupplyChainActors);
            RemoveBlankRows<AdditionsAndDeductionsViewObject, ICdsAdditionsDeductions>(AdditionsAndDeductions, WrappedEntity.AdditionsAndDeductions);
            RemoveBlankRows<PackagesViewObject, ICdsPackage>(Packages, WrappedEntity.Packages);
            RemoveBlankRows<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(DocumentCertificateAuthorisationReferences, WrappedEntity.DocumentCertificateAuthorisationReferences);
            RemoveBlankRows<AdditionalInformationViewObject, ICdsAdditionalInformation>(AdditionalInformationList, WrappedEntity.AdditionalInformation);
            RemoveBlankRows<TaxlineViewObject, ICdsTaxline>(Taxlines, WrappedEntity.Taxlines);
	    }

        /// <summary>
        /// Clears the overflow list, the entity list and the excess text but leaves
        /// CommodityAdditionalCode1 to 4 unchanged. A later FinaliseCommodityAdditionalCodes
        /// therefore puts those slot codes back into the entity.
        /// </summary>
        public void ClearCommodityAdditionalCodes()
        {
            CommodityAdditionalCodes.Clear();

            WrappedEntity.CommodityAdditionalCodes.Clear();

            ExcessAdditionalCommodityCodes = null;
        }

        /// <summary>
        /// Leaves AdditionalProcedureCode1 to 5 unchanged, so a later
        /// FinaliseProcedureAdditionalCodes restores them to the entity.
        /// </summary>
        public void ClearAdditonalProcedureCodes()
        {
            AdditionalProcedureCodes.Clear();

            ExcessAdditionalProcedureCodes = null;

            WrappedEntity.AdditionalProcedureCodes.Clear();
        }

        /// <summary>
        /// Rebuilds the entity list from scratch. Each non-empty slot reuses the first snapshot
        /// entity with the same Code, keeping its old Order, or gets a new entity whose Order is
        /// the slot number. Null or empty slots are skipped without shifting later slots, so
        /// filling only slots 1 and 3 gives orders 1 and 3.
        /// </summary>
        public void FinaliseCommodityAdditionalCodes()
        {
            WrappedEntity.CommodityAdditionalCodes.Clear();

            if (!string.IsNullOrEmpty(CommodityAdditionalCode1))
            {
                // Matching is by Code, so a code the user moved from slot 4 to slot 1 still reuses
                // its snapshot entity and keeps Order 4.
                var existingItem = m_FirstLoadedListOfCommodityCodes.FirstOrDefault(x => x.Code == CommodityAdditionalCode1);

                WrappedEntity.CommodityAdditionalCodes.Add(existingItem ?? CreateCommodityAdditionalCodeDomain(CommodityAdditionalCode1, 1));
            }
            if (!string.IsNullOrEmpty(CommodityAdditionalCode2))
            {
                var existingItem = m_FirstLoadedListOfCommodityCodes.FirstOrDefault(x => x.Code == CommodityAdditionalCode2);

                WrappedEntity.CommodityAdditionalCodes.Add(existingItem ?? CreateCommodityAdditionalCodeDomain(CommodityAdditionalCode2, 2));
            }
            if (!string.IsNullOrEmpty(CommodityAdditionalCode3))
            {
                var existingItem = m_FirstLoadedListOfCommodityCodes.FirstOrDefault(x => x.Code == CommodityAdditionalCode3);

                WrappedEntity.CommodityAdditionalCodes.Add(existingItem ?? CreateCommodityAdditionalCodeDomain(CommodityAdditionalCode3, 3));
            }
            if (!string.IsNullOrEmpty(CommodityAdditionalCode4))
            {
                var existingItem = m_FirstLoadedListOfCommodityCodes.FirstOrDefault(x => x.Code == CommodityAdditionalCode4);

                WrappedEntity.CommodityAdditionalCodes.Add(existingItem ?? CreateCommodityAdditionalCodeDomain(CommodityAdditionalCode4, 4));
            }

            // Starts at the highest Order in the snapshot, or 0 when the snapshot was empty,
            // because DefaultIfEmpty yields the default int.
            var index = m_FirstLoadedListOfCommodityCodes.Select(x => x.Order).DefaultIfEmpty().Max();

            foreach (var commodityCodeViewObject in CommodityAdditionalCodes)
            {
                if (commodityCodeViewObject.IsEmpty)
                {
                    continue;
                }

                // Matched by reference, not by Code: only an overflow row that still wraps a
                // snapshot entity reuses it.
                var existingCode =
                    m_FirstLoadedListOfCommodityCodes.FirstOrDefault(
                        x => x == commodityCodeViewObject.WrappedEntity);

                // Example with an empty snapshot and new codes in slots 1 to 4 (orders 1 to 4):
                // the first overflow code gets max(1, 5) = 5 and the next gets max(2, 6) = 6. If
                // the snapshot held orders up to 7, the first new overflow code gets max(8, 5) =
                // 8.
                var order = Math.Max(++index,
                    WrappedEntity.CommodityAdditionalCodes.Select(x => x.Order).DefaultIfEmpty().Max() + 1);

                // A row without a snapshot entity is saved as a fresh entity built from its Code;
                // the entity that the row wraps is not the one added.
                WrappedEntity.CommodityAdditionalCodes.Add(existingCode ??
                                                           CreateCommodityAdditionalCodeDomain(
                                                               commodityCodeViewObject.Code, order));
            }
        }

	    /// <summary>
	    /// Creates the entity through the domain provider and sets only its Code and Order.
	    /// </summary>
	    private ICdsCommodityAdditionalCode CreateCommodityAdditionalCodeDomain(string code, int order)
	    {
            var commodityCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();

            commodityCode.Code = code;
	        commodityCode.Order = order;

	        return commodityCode;
	    }

	    /// <summary>
	    /// Same rebuild as FinaliseCommodityAdditionalCodes, but over five slots whose new entities
	    /// take Order 1 to 5.
	    /// </summary>
	    public void FinaliseProcedureAdditionalCodes()
	    {
	        WrappedEntity.AdditionalProcedureCodes.Clear();

	        if (!string.IsNullOrEmpty(AdditionalProcedureCode1))
	        {
	            var existingCode = m_FirstLoadedListOfProcedureCodes.FirstOrDefault(x => x.Code == AdditionalProcedureCode1);

	            WrappedEntity.AdditionalProcedureCodes.Add(existingCode ?? CreateProcedureAdditionalCodeDomain(AdditionalProcedureCode1, 1));
	        }
	        if (!string.IsNullOrEmpty(AdditionalProcedureCode2))
	        {
	            var existingCode = m_FirstLoadedListOfProcedureCodes.FirstOrDefault(x => x.Code == AdditionalProcedureCode2);

	            WrappedEntity.AdditionalProcedureCodes.Add(existingCode ?? CreateProcedureAdditionalCodeDomain(AdditionalProcedureCode2, 2));
	        }
	        if (!string.IsNullOrEmpty(AdditionalProcedureCode3))
	        {
	            var existingCode = m_FirstLoadedListOfProcedureCodes.FirstOrDefault(x => x.Code == AdditionalProcedureCode3);

	            WrappedEntity.AdditionalProcedureCodes.Add(existingCode ?? CreateProcedureAdditionalCodeDomain(AdditionalProcedureCode3, 3));
	        }
	        if (!string.IsNullOrEmpty(AdditionalProcedureCode4))
	        {
	            var existingCode = m_FirstLoadedListOfProcedureCodes.FirstOrDefault(x => x.Code == AdditionalProcedureCode4);

	            WrappedEntity.AdditionalProcedureCodes.Add(existingCode ?? CreateProcedureAdditionalCodeDomain(AdditionalProcedureCode4, 4));
	        }
	        if (!string.IsNullOrEmpty(AdditionalProcedureCode5))
	        {
	            var existingCode = m_FirstLoadedListOfProcedureCodes.FirstOrDefault(x => x.Code == AdditionalProcedureCode5);

	            WrappedEntity.AdditionalProcedureCodes.Add(existingCode ?? CreateProcedureAdditionalCodeDomain(AdditionalProcedureCode5, 5));
	        }

	        var index = m_FirstLoadedListOfProcedureCodes.Select(x => x.Order).DefaultIfEmpty().Max();

	        foreach (var procedureCodeViewObject in AdditionalProcedureCodes)
	        {
	            if (procedureCodeViewObject.IsEmpty)
	            {
	                continue;
	            }

	            var existingCode =
	                m_FirstLoadedListOfProcedureCodes.FirstOrDefault(x => x == procedureCodeViewObject.WrappedEntity);

	            // Example with an empty snapshot and only slots 1 and 3 filled (orders 1 and 3):
	            // the first overflow code gets max(1, 4) = 4.
	            var order = Math.Max(++index, WrappedEntity.AdditionalProcedureCodes.Select(x => x.Order).DefaultIfEmpty().Max() + 1);

	            WrappedEntity.AdditionalProcedureCodes.Add(existingCode ??
	                                                       CreateProcedureAdditionalCodeDomain(
	                                                           procedureCodeViewObject.Code, order));
	        }
        }

	    private ICdsProcedureCode CreateProcedureAdditionalCodeDomain(string code, int order)
	    {
	        var procedureCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();

	        procedureCode.Code = code;
	        procedureCode.Order = order;

	        return procedureCode;
	    }

	    /// <summary>
	    /// Empty rows are copied into an array first, because removing from listToFinalise while
	    /// enumerating it would throw. Each row leaves the view list before its entity leaves the
	    /// domain list.
	    /// </summary>
	    private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise,
	        IList<TDomainObject> domainBackingList)
	        where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
	        where TDomainObject : ISequoiaEntity
	    {
	        var viewObjectsToRemove = listToFinalise.Where(x => x.IsEmpty).ToArray();

	        if (!viewObjectsToRemove.Any())
	        {
	            return;
	        }

	        foreach (var viewObjectToRemove in viewObjectsToRemove)
	        {
	            listToFinalise.Remove(viewObjectToRemove);

	            domainBackingList.Remove(viewObjectToRemove.WrappedEntity);
	        }
	    }
        #endregion

        /// <summary>
        /// Each party view object wraps the party entity that WrappedEntity holds at construction.
        /// </summary>
        private void InitialiseCdsDeclarationParties()
        {
            Exporter = new CdsDeclarationPartyViewObject(WrappedEntity.Exporter);

            Buyer = new CdsDeclarationPartyViewObject(WrappedEntity.Buyer);

            Seller = new CdsDeclarationPartyViewObject(WrappedEntity.Seller);

            Consignee = new CdsDeclarationPartyViewObject(WrappedEntity.Consignee);

            Consignor = new CdsDeclarationPartyViewObject(WrappedEntity.Consignor);
        }

        /// <summary>
        /// The constructor is the only caller shown. On that call nothing is attached yet, so the
        /// removals in UnBindPropertyChangedEvents do nothing.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            UnBindPropertyChangedEvents();

            Exporter.PropertyChanged += OnChildPropertyChanged;
            Buyer.PropertyChanged += OnChildPropertyChanged;
            Seller.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
            Consignor.PropertyChanged += OnChildPropertyChanged;

            // The two code lists get their own handlers, so listeners can tell their changes apart
            // from the other lists by property name.
            CommodityAdditionalCodes.ListChanged += OnCommodityListChanged;
            AdditionalProcedureCodes.ListChanged += OnAdditionalProcedureListChanged;

            PreviousDocuments.ListChanged += OnListChanged;
            Containers.ListChanged += OnListChanged;
            FiscalReferences.ListChanged += OnListChanged;
            SupplyChainActors.ListChanged += OnListChanged;
            AdditionsAndDeductions.ListChanged += OnListChanged;
            Packages.ListChanged += OnListChanged;
            DocumentCertificateAuthorisationReferences.ListChanged += OnListChanged;
            AdditionalInformationList.ListChanged += OnListChanged;
            Taxlines.ListChanged += OnListChanged;
        }

        /// <summary>
        /// Shared by all nine subordinate lists. It raises PropertyChanged from this item with the
        /// name BindingList, which is not a property here and does not say which list changed.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            IsDirty = true;
            OnPropertyChanged("BindingList");
        }

        private void OnAdditionalProcedureListChanged(object sender, ListChangedEventArgs e)
        {
            IsDirty = true;
            OnPropertyChanged("ProcedureAdditionalCode");
        }

        private void OnCommodityListChanged(object sender, ListChangedEventArgs e)
        {
            IsDirty = true;
            OnPropertyChanged("AdditionalCommodityCode");
        }

        private void UnBindPropertyChangedEvents()
        {
            Exporter.PropertyChanged -= OnChildPropertyChanged;
            Buyer.PropertyChanged -= OnChildPropertyChanged;
            Seller.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;

            CommodityAdditionalCodes.ListChanged -= OnCommodityListChanged;
            AdditionalProcedureCodes.ListChanged -= OnAdditionalProcedureListChanged;

            PreviousDocuments.ListChanged -= OnListChanged;
            Containers.ListChanged -= OnListChanged;
            FiscalReferences.ListChanged -= OnListChanged;
            SupplyChainActors.ListChanged -= OnListChanged;
            AdditionsAndDeductions.ListChanged -= OnListChanged;
            Packages.ListChanged -= OnListChanged;
            DocumentCertificateAuthorisationReferences.ListChanged -= OnListChanged;
            AdditionalInformationList.ListChanged -= OnListChanged;
            Taxlines.ListChanged -= OnListChanged;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Relays a party's change with the party view object as sender, not this item, and with
        /// the party's own property name. A listener matching names such as AssociatedAccountId
        /// must check sender to know which party changed.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;

            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// Raises nothing when no one is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Picks the target list from the runtime type of subordinate, testing the interfaces in
        /// the order below. The new view object is cast with as, so the result is null when
        /// TViewObject differs from the view object type used for that list. Unknown types throw
        /// ArgumentException, and a null subordinate matches nothing and throws
        /// NullReferenceException from GetType.
        /// </summary>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate)
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            if (subordinate is ICdsPreviousDocument)
            {
                return AddSubordinate(subordinate as ICdsPreviousDocument, PreviousDocuments,
                    WrappedEntity.PreviousDocuments) as TViewObject;
            }
            if (subordinate is ICdsContainer)
            {
                return AddSubordinate(subordinate as ICdsContainer, Containers, WrappedEntity.Containers) as TViewObject;
            }
            if (subordinate is ICdsFiscalReference)
            {
                return AddSubordinate(subordinate as ICdsFiscalReference, FiscalReferences,
                    WrappedEntity.FiscalReferences) as TViewObject;
            }
            if (subordinate is ICdsSupplyChainActor)
            {
                return AddSubordinate(subordinate as ICdsSupplyChainActor, SupplyChainActors,
                    WrappedEntity.SupplyChainActors) as TViewObject;
            }
            if (subordinate is ICdsAdditionsDeductions)
            {
                return AddSubordinate(subordinate as ICdsAdditionsDeductions, AdditionsAndDeductions,
                    WrappedEntity.AdditionsAndDeductions) as TViewObject;
            }
            if (subordinate is ICdsPackage)
            {
                return AddSubordinate(subordinate as ICdsPackage, Packages, WrappedEntity.Packages) as TViewObject;
            }
            if (subordinate is ICdsDocumentCertificateAuthorisationReference)
            {
                return AddSubordinate(subordinate as ICdsDocumentCertificateAuthorisationReference,
                    DocumentCertificateAuthorisationReferences, WrappedEntity.DocumentCertificateAuthorisationReferences) as TViewObject;
            }
            if (subordinate is ICdsAdditionalInformation)
            {
                return AddSubordinate(subordinate as ICdsAdditionalInformation,
                    AdditionalInformationList, WrappedEntity.AdditionalInformation) as TViewObject;
            }
            if (subordinate is ICdsTaxline)
            {
                return AddSubordinate(subordinate as ICdsTaxline,
                    Taxlines, WrappedEntity.Taxlines) as TViewObject;
            }

            throw new ArgumentException(string.Format(
                "Unexpected type of [{0}] being added to CDS declaration item view object", subordinate.GetType()));
        }

        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(TDomain sequoiaEntity,
            BindingList<TSubordinateViewObject> listToAddTo, IList<TDomain> domainList)
            where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            var viewObject = new TSubordinateViewObject();

            viewObject.WrapEntity(sequoiaEntity);

            // One above the highest Order in the view list, or 1 when the list is empty; for
            // example, orders 1, 2 and 5 give 6.
            viewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            // The entity joins the domain list before the view object joins the binding list, so
            // ListChanged handlers already find it in WrappedEntity.
            domainList.Add(sequoiaEntity);

            listToAddTo.Add(viewObject);

            return viewObject;
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of one of these view objects falls through
        /// to the ArgumentException. TDomain cannot be inferred from the argument and must be given
        /// explicitly.
        /// </summary>
        internal void RemoveSubordinate<TViewObject, TDomain>(TViewObject viewObjectToRemove) 
            where TViewObject: class, IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            if (viewObjectToRemove.GetType() == typeof(PreviousDocumentViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as PreviousDocumentViewObject, PreviousDocuments,
                    WrappedEntity.PreviousDocuments);
            }
            else if (viewObjectToRemove.GetType() == typeof(ContainerViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as ContainerViewObject, Containers, WrappedEntity.Containers);
            }
            else if (viewObjectToRemove.GetType() == typeof(FiscalReferenceViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as FiscalReferenceViewObject, FiscalReferences,
                    WrappedEntity.FiscalReferences);
            }
            else if (viewObjectToRemove.GetType() == typeof(SupplyChainActorViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as SupplyChainActorViewObject, SupplyChainActors,
                    WrappedEntity.SupplyChainActors);
            }
            else if (viewObjectToRemove.GetType() == typeof(AdditionsAndDeductionsViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as AdditionsAndDeductionsViewObject, AdditionsAndDeductions,
                    WrappedEntity.AdditionsAndDeductions);
            }
            else if (viewObjectToRemove.GetType() == typeof(PackagesViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as PackagesViewObject, Packages, WrappedEntity.Packages);
            }
            else if (viewObjectToRemove.GetType() == typeof(DocumentCertificateAuthorisationReferenceViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as DocumentCertificateAuthorisationReferenceViewObject,
                    DocumentCertificateAuthorisationReferences, WrappedEntity.DocumentCertificateAuthorisationReferences);
            }
            else if (viewObjectToRemove.GetType() == typeof(AdditionalInformationViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as AdditionalInformationViewObject,
                    AdditionalInformationList, WrappedEntity.AdditionalInformation);
            }
            else if (viewObjectToRemove.GetType() == typeof(TaxlineViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as TaxlineViewObject, Taxlines, WrappedEntity.Taxlines);
            }
            else
            {
                throw new ArgumentException(string.Format(
                    "Unexpected type of [{0}] being added to CDS declaration item view object",
                    viewObjectToRemove.GetType()));
            }
        }

        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(TSubordinateViewObject viewObject,
            BindingList<TSubordinateViewObject> bindingListToRemoveFrom, IList<TDomain> domainListToRemoveFrom)
            where TSubordinateViewObject : class, IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            // The entity is removed first, so the ListChanged raised by the binding-list removal
            // runs after WrappedEntity no longer holds it.
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);

            bindingListToRemoveFrom.Remove(viewObject);
        }

        /// <summary>
        /// Renumbers Order from 1 in the current list sequence. The code lists are renumbered on
        /// WrappedEntity itself, so the slot codes are included only after a Finalise method has
        /// rebuilt those lists. Calling RemoveBlankRows first also keeps blank rows from taking
        /// numbers.
        /// </summary>
        public void ReorderSubordinateRows()
        {
            ReorderCommodityAdditionalCodes();
            ReorderProcedureAdditionalCodes();

            ReorderSubordinateRows<PreviousDocumentViewObject, ICdsPreviousDocument>(PreviousDocuments);
            ReorderSubordinateRows<ContainerViewObject, ICdsContainer>(Containers);
            ReorderSubordinateRows<FiscalReferenceViewObject, ICdsFiscalReference>(FiscalReferences);
            ReorderSubordinateRows<SupplyChainActorViewObject, ICdsSupplyChainActor>(SupplyChainActors);
            ReorderSubordinateRows<AdditionsAndDeductionsViewObject, ICdsAdditionsDeductions>(AdditionsAndDeductions);
            ReorderSubordinateRows<PackagesViewObject, ICdsPackage>(Packages);
            ReorderSubordinateRows<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(DocumentCertificateAuthorisationReferences);
            ReorderSubordinateRows<AdditionalInformationViewObject, ICdsAdditionalInformation>(AdditionalInformationList);
            ReorderSubordinateRows<TaxlineViewObject, ICdsTaxline>(Taxlines);
        }

        /// <summary>
        /// Example: entity orders 1, 3 and 7 become 1, 2 and 3. Slot codes come first, because the
        /// Finalise methods add them before the overflow codes.
        /// </summary>
        private void ReorderCommodityAdditionalCodes()
        {
            var order = 1;

            foreach (var commodityAdditionalCode in WrappedEntity.CommodityAdditionalCodes)
            {
                commodityAdditionalCode.Order = order++;
            }
        }

	    private void ReorderProcedureAdditionalCodes()
	    {
	        var order = 1;

	        foreach (var procedureAdditionalCode in WrappedEntity.AdditionalProcedureCodes)
	        {
	            procedureAdditionalCode.Order = order++;
	        }
	    }

	    /// <summary>
	    /// Sets Order on the view objects in binding-list sequence. A null list is ignored, and an
	    /// empty one is left as it is.
	    /// </summary>
	    private void ReorderSubordinateRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (listToFinalise == null)
            {
                return;
            }

            var order = 1;

            foreach (var subordinate in listToFinalise)
            {
                subordinate.Order = order++;
            }
        }
    }
}
