/*
 * Holds one goods item of a declaration header (SadHeader) as a persisted data row, and adds
 * validation flags, derived values and management of child entities to the generated base row.
 * Assigning a customs procedure code looks up the matching Cpc entity and caches its series,
 * warehouse flags, import/export validity and value range in plain properties that are not part of
 * the row; UpdateNonBindablePropertiesFromItem copies them between items. Assigning an item price
 * tries to share out the header's net mass in proportion to price. Child entities are created
 * through Add methods that enforce count limits and bind the new entity to the header's
 * property-change handling. Removal goes through RemoveDeclarationItem, because Delete throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using DevExpress.Utils;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Sealed row entity for one item; the interface implementations let shared code reach the
    /// item's persistence manager, entity path and supervising office without depending on this
    /// class.
    /// </summary>
    [Serializable]
    public sealed class DeclarationItem : DeclarationItemDataRow,
        IValidationEntityPath,
        IManageAiStatement,
        IManageDocument,
        IManageSupervisingOffice
    {
        /// <summary>
        /// Cache of the AI statements reached through the DeclarationItemAiStatements link rows;
        /// AIStatements rebuilds it, and AddNewAiStatement and RemoveAiStatement edit it directly.
        /// </summary>
        EntityList<AIStatement> m_AiStatements;
        EntityList<Document> m_Documents;
        EntityList<FecFailure> m_FecFailures;

        #region Constructor(s)

        /// <summary>
        /// Private parameterless constructor that chains to the row-builder constructor with null;
        /// new items are made through Create.
        /// </summary>
        private DeclarationItem()
            : this(null)
        {
        }

        /// <summary>
        /// Row-builder constructor used when the base data table materialises a row.
        /// </summary>
        public DeclarationItem(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Most overrides in this region only attach grid-column and template attributes; they pass
        /// values straight through to the base row.
        /// </summary>
        [EntityListGridColumn(true, 10, 32, FormatType.Numeric, "00")]
        [CYRETIXIncludeInTemplate]
        public override int ItemNumber
        {
            get { return base.ItemNumber; }
            set { base.ItemNumber = value; }
        }

        [EntityListGridColumn(true, 20, 80)]
        [CYRETIXIncludeInTemplate]
        public override string TaricCommodityCode
        {
            get { return base.TaricCommodityCode; }
            set { base.TaricCommodityCode = value; }
        }

        /// <summary>
        /// True for an empty code or any code containing "DEL"; otherwise the answer is
        /// TaricCommodityCodeExistsInTariff, which other code sets, not this property.
        /// </summary>
        public bool IsValidCommodityCode
        {
            get
            {
                return ValidateCommodityCode(TaricCommodityCode);
            }
        }

        /// <summary>
        /// An empty code counts as valid; otherwise the flag that SetCpcIndicators cached for the
        /// current declaration type decides.
        /// </summary>
        public bool IsValidCustomsProcedureCode
        {
            get
            {
                if (string.IsNullOrEmpty(CustomsProcedureCode))
                {
                    return true;
                }

                return ValidateCpcCode();
            }
        }

        /// <summary>
        /// Set only by SetCpcIndicators or copied by UpdateNonBindablePropertiesFromItem; not
        /// stored in the row.
        /// </summary>
        public bool IsValidImportCpc
        {
            get;
            private set;
        }

        public bool IsValidExportCpc
        {
            get;
            private set;
        }

        [CYRETIXIncludeInTemplate]
        public override string FirstAdditionalCode
        {
            get { return base.FirstAdditionalCode; }
            set { base.FirstAdditionalCode = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string SecondAdditonalCode
        {
            get { return base.SecondAdditonalCode; }
            set { base.SecondAdditonalCode = value; }
        }

        [EntityListGridColumn(true, 30, 330)]
        [CYRETIXIncludeInTemplate]
        public override string GoodsDescription
        {
            get { return base.GoodsDescription; }
            set { base.GoodsDescription = value; }
        }

        [EntityListGridColumn(true, 40, 70)]
        [CYRETIXIncludeInTemplate]
        public override string CustomsProcedureCode
        {
            get { return base.CustomsProcedureCode; }
            // SetCpcIndicators runs before the base value is stored. That way the cached series,
            // flags and value range already match the new code when the row changes. The item
            // needs a SadHeader with a Declaration before a code is assigned.
            set
            {
                SetCpcIndicators(value);

                base.CustomsProcedureCode = value;
            }
        }

        [EntityListGridColumn(true, 50, 40)]
        [CYRETIXIncludeInTemplate]
        public override Country OriginCountry
        {
            get { return base.OriginCountry; }
            set { base.OriginCountry = value; }
        }

        [EntityListGridColumn(true, 60, 40)]
        [CYRETIXIncludeInTemplate]
        public override PreferenceCode PreferenceCode
        {
            get { return base.PreferenceCode; }
            set { base.PreferenceCode = value; }
        }

        [EntityListGridColumn(true, 70, 110, HorzAlignment.Far, FormatType.Numeric, "N2")]
        [CYRETIXIncludeInTemplate]
        public override decimal? ItemPrice
        {
            get
            {
                return base.ItemPrice;
            }
            // The price is stored first because ApportionNetMass reads ItemPrice and the header
            // totals. If the order were swapped, it would apportion from the old price.
            set
            {
                base.ItemPrice = value;
                ApportionNetMass();
            }
        }

        [EntityListGridColumn(true, 70, 110, HorzAlignment.Far, FormatType.Numeric, "N2")]
        [CYRETIXIncludeInTemplate]
        public override double? StatisticalValue
        {
            get { return base.StatisticalValue; }
            set { base.StatisticalValue = value; }
        }

        [EntityListGridColumn(true, 80, 125, HorzAlignment.Far, FormatType.Numeric, "N3")]
        [CYRETIXIncludeInTemplate]
        public override double? NetMass
        {
            get { return base.NetMass; }
            set { base.NetMass = value; }
        }

        [EntityListGridColumn(true, 90, 100, HorzAlignment.Far, FormatType.Numeric, "N2")]
        [CYRETIXIncludeInTemplate(false, true)]
        public override double? SupplementaryUnits
        {
            get { return base.SupplementaryUnits; }
            set { base.SupplementaryUnits = value; }
        }

        /// <summary>
        /// Filled from the matching Cpc entity's series, or "--" when the lookup finds no CPC.
        /// </summary>
        public string CpcSeries
        {
            get;
            set;
        }

        public bool IsImportWarehouse
        {
            get;
            private set;
        }

        public bool IsExportWarehouse
        {
            get;
            private set;
        }

        [CYRETIXIncludeInTemplate(true)]
        public ConsigneeParty ConsigneeParty
        {
            // First non-null consignee among the party link rows; when there is none, this falls
            // back to the persistence manager's null entity instead of returning an empty sequence
            // result.
            get
            {
                return DeclarationItemParties
                  .Where(x => !x.ConsigneeParty.IsNullEntity)
                  .Select(x => x.ConsigneeParty)
                  .DefaultIfEmpty(PersistenceManager.GetNullEntity<ConsigneeParty>()).FirstOrDefault();
            }
        }

        [CYRETIXIncludeInTemplate(true)]
        public ConsignorParty ConsignorParty
        {
            get
            {
                return DeclarationItemParties
                  .Where(x => !x.ConsignorParty.IsNullEntity)
                  .Select(x => x.ConsignorParty)
                  .DefaultIfEmpty(PersistenceManager.GetNullEntity<ConsignorParty>()).FirstOrDefault();
            }
        }

        [CYRETIXIncludeInTemplate(true)]
        public QuasalixSupervisingOfficeParty QuasalixSupervisingOffice
        {
            get
            {
                return DeclarationItemParties
                  .Where(x => !x.QuasalixSupervisingOfficeParty.IsNullEntity)
                  .Select(x => x.QuasalixSupervisingOfficeParty)
                  .DefaultIfEmpty(PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>()).FirstOrDefault();
            }
            // With no office yet, a new party link row is created for the value. Otherwise the
            // current office entity is deleted and its existing link row is pointed at the new
            // value. The change notification is raised in both cases.
            set
            {
                QuasalixSupervisingOfficeParty quasalixSupervisingOffice = this.QuasalixSupervisingOffice;

                if (quasalixSupervisingOffice.IsBusinessObjectNull())
                {
                    DeclarationItemParty.Create(value, this);
                }
                else
                {
                    // The link row is read before Delete so that the same row can be reused for
                    // the new office.
                    var declarationItemParty = quasalixSupervisingOffice.DeclarationItemParty;
                    quasalixSupervisingOffice.Delete();
                    declarationItemParty.QuasalixSupervisingOfficeParty = value;
                }

                // The property name comes from the lambda, so a rename of the property updates the
                // notification along with it.
                OnPropertyChanged(Utilities.GetMemberName<DeclarationItem>(x => x.QuasalixSupervisingOffice));
            }
        }

        [CYRETIXIncludeInTemplate]
        public ReadOnlyEntityList<AIStatement> AIStatements
        {
            // The cache is rebuilt only when it is null or its count differs from the link rows;
            // the check compares counts only. Each call wraps the cache in a new
            // ReadOnlyEntityList.
            get
            {
                if (m_AiStatements == null ||
                  DeclarationItemAiStatements.Select(x => x.AIStatement).Count() != m_AiStatements.Count)
                    m_AiStatements = new EntityList<AIStatement>(DeclarationItemAiStatements.Select(x => x.AIStatement));
                return new ReadOnlyEntityList<AIStatement>(m_AiStatements);
            }
        }

        [CYRETIXIncludeInTemplate]
        public ReadOnlyEntityList<Document> Documents
        {
            get
            {
                // Same count-based cache refresh as AIStatements, over the
                // DeclarationItemDocuments link rows.
                if (m_Documents == null || DeclarationItemDocuments.Select(x => x.Document).Count() != m_Documents.Count)
                    m_Documents = new EntityList<Document>(DeclarationItemDocuments.Select(x => x.Document));
                return new ReadOnlyEntityList<Document>(m_Documents);
            }
        }

        public ReadOnlyEntityList<FecFailure> FecFailures
        {
            get
            {
                // Same count-based cache refresh, over the DeclarationItemFecFailures link rows;
                // this list has no Add or Remove methods here.
                if (m_FecFailures == null || DeclarationItemFecFailures.Select(x => x.FecFailure).Count() != m_FecFailures.Count)
                    m_FecFailures = new EntityList<FecFailure>(DeclarationItemFecFailures.Select(x => x.FecFailure));
                return new ReadOnlyEntityList<FecFailure>(m_FecFailures);
            }
        }

        [CYRETIXIncludeInTemplate]
        public override double? GrossMass
        {
            get { return base.GrossMass; }
            set { base.GrossMass = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override ReadOnlyEntityList<Package> Packages
        {
            get { return base.Packages; }
        }

        [CYRETIXIncludeInTemplate]
        public override string QuotaOrderNumber
        {
            get { return base.QuotaOrderNumber; }
            set { base.QuotaOrderNumber = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override ReadOnlyEntityList<Taxline> Taxlines
        {
            get { return base.Taxlines; }
        }

        [CYRETIXIncludeInTemplate(false, true)]
        public override double? ThirdQuantity
        {
            get { return base.ThirdQuantity; }
            set { base.ThirdQuantity = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string UNDangerousGoods
        {
            get { return base.UNDangerousGoods; }
            set { base.UNDangerousGoods = value; }
        }

        [CYRETIXIncludeInTemplate(true)]
        public override double? ValuationAdjustmentPercent
        {
            get { return base.ValuationAdjustmentPercent; }
            set { base.ValuationAdjustmentPercent = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override Country DestinationCountry
        {
            get { return base.DestinationCountry; }
            set { base.DestinationCountry = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override Country DispatchCountry
        {
            get { return base.DispatchCountry; }
            set { base.DispatchCountry = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override ValuationAdjustment ValuationAdjustment
        {
            get { return base.ValuationAdjustment; }
            // After an adjustment is assigned, a missing percentage defaults to 0, so an item with
            // an adjustment has a percentage value from then on. An existing percentage is left
            // alone.
            set
            {
                base.ValuationAdjustment = value;

                if (!ValuationAdjustmentPercent.HasValue)
                {
                    ValuationAdjustmentPercent = 0;
                }
            }
        }

        [CYRETIXIncludeInTemplate]
        public override ValuationMethod ValuationMethod
        {
            get { return base.ValuationMethod; }
            set { base.ValuationMethod = value; }
        }

        public string FormatedItemPrice
        {
            get
            {
                // No price gives an empty string. Otherwise the format keeps at least one integer
                // digit and two decimals with no grouping, for example 1234.5 becomes "1234.50"
                // and 0.456 becomes "0.46", using the current culture's decimal separator.
                if (!ItemPrice.HasValue)
                {
                    return string.Empty;
                }

                return ItemPrice.Value.ToString("#########0.00");
            }
        }

        public string FormatedStatisticalValue
        {
            get
            {
                // Same rule as FormatedItemPrice, applied to the double statistical value.
                if (!StatisticalValue.HasValue)
                {
                    return string.Empty;
                }

                return StatisticalValue.Value.ToString("#########0.00");
            }
        }

        [CYRETIXIncludeInTemplate]
        public override MethodOfPayment MethodOfPayment
        {
            get { return base.MethodOfPayment; }
            set { base.MethodOfPayment = value; }
        }

        /// <summary>
        /// This flag and the unit strings below are set from outside and are not stored in the row.
        /// UpdateNonBindablePropertiesFromItem copies each unit string only when its required flag
        /// is true.
        /// </summary>
        public bool SupplementaryUnitsRequired
        {
            get;
            set;
        }

        public string SupplementaryUnitOfMeasure
        {
            get;
            set;
        }

        public bool ThirdQuantityRequired
        {
            get;
            set;
        }

        public string ThirdQuantityUnitOfMeasure
        {
            get;
            set;
        }

        public bool TaricCommodityCodeExistsInTariff
        {
            get;
            set;
        }

        /// <summary>
        /// Read through from the header on every access; IsItemValueWithinRange skips its check
        /// when this is 0.
        /// </summary>
        public decimal ExchangeRate
        {
            get
            {
                return SadHeader.ExchangeRate;
            }
        }

        /// <summary>
        /// Copied from the Cpc entity by SetCpcIndicators; null means no upper bound.
        /// </summary>
        public decimal? MaximumValue
        {
            get;
            set;
        }

        /// <summary>
        /// Copied from the Cpc entity by SetCpcIndicators; null means no lower bound, which also
        /// lets a missing item value pass.
        /// </summary>
        public decimal? MinimumValue
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Relays PropertyChanged from entities bound through BindToPropertyChangedEntity, passing
        /// on the original sender and arguments.
        /// </summary>
        public event Action<object, PropertyChangedEventArgs> BusinessObjectModified;
        /// <summary>
        /// Raised when ApportionNetMass declines to set NetMass. This happens when the item already
        /// has a mass, the items' masses already reach the header mass, or the item prices exceed
        /// the invoice amount.
        /// </summary>
        public event EventHandler<EventArgs> UnableToApportionNetMass;

        /// <summary>
        /// Returns without raising an event when there is no header, the declaration is an export,
        /// the header mass or invoice amount is missing or zero, or the item has no price. The zero
        /// checks guard the division by InvoiceAmount.
        /// </summary>
        private void ApportionNetMass()
        {
            if (SadHeader.IsBusinessObjectNull())
            {
                return;
            }

            if (SadHeader.Declaration.DeclarationType.IsExport)
            {
                return;
            }

            if (SadHeader.NetMass == null || Convert.ToDecimal(SadHeader.NetMass.Value) == 0 || SadHeader.InvoiceAmount == null || SadHeader.InvoiceAmount.Value == 0)
            {
                return;
            }

            if (ItemPrice == null)
            {
                return;
            }

            // Sums the net mass of every header item that has one. This item's mass is counted
            // too, which makes no difference when it is null.
            double totalItemNetMass = SadHeader.DeclarationItems.Select(item => new { item, item.NetMass })
                .Where(c => c.NetMass != null && c.NetMass != null).Sum(c => (double)c.NetMass);

            // A mass that is already entered is never overwritten. The method also refuses when
            // the other items already cover the whole header mass, for example header 500 with
            // items totalling 500.
            if (NetMass != null || totalItemNetMass >= SadHeader.NetMass)
            {
                RaiseUnableToApportionNetMass();

                return;
            }

            // The total includes this item's newly stored price, because the base value is set
            // before this method runs.
            decimal totalItemPrice = SadHeader.DeclarationItems.Select(item => new { item, item.ItemPrice })
                .Where(c => c.ItemPrice != null && c.ItemPrice != null).Sum(c => (decimal)c.ItemPrice);

            if (totalItemPrice > SadHeader.InvoiceAmount.Value)
            {
                RaiseUnableToApportionNetMass();

                return;
            }

            decimal ratio = (decimal)ItemPrice.Value / SadHeader.InvoiceAmount.Value;

            decimal ratioNetMass = Convert.ToDecimal(SadHeader.NetMass.Value) * ratio;

            // Rounded to three decimals after conversion to double. Setting NetMass does not call
            // back into this method, because only the ItemPrice setter calls it.
            NetMass = Math.Round(Convert.ToDouble(ratioNetMass), 3);
        }

        /// <summary>
        /// Removing before adding keeps exactly one subscription per entity, however often this is
        /// called; removing a handler that was never added does nothing.
        /// </summary>
        internal void BindToPropertyChangedEntity(Entity businessObject)
        {
            businessObject.PropertyChanged -= RaiseBusinessObjectModifiedEvent;
            businessObject.PropertyChanged += RaiseBusinessObjectModifiedEvent;
        }

        private void RaiseUnableToApportionNetMass()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            var handler = UnableToApportionNetMass;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void RaiseBusinessObjectModifiedEvent(object sender, PropertyChangedEventArgs e)
        {
            var handler = BusinessObjectModified;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The entity is created in the header's persistence manager and linked to the header
        /// before the setup hook runs. The variable named newItemNumber holds the new item.
        /// </summary>
        internal static DeclarationItem Create(SadHeader relatedSadHeader)
        {
            DeclarationItem newItemNumber = CYRETIXBusinessObject.Create<DeclarationItem>(relatedSadHeader.PersistenceManager);

            newItemNumber.SadHeader = relatedSadHeader;

            newItemNumber.SetupNewDeclarationItem();

            return newItemNumber;
        }

        private void SetupNewDeclarationItem()
        {
        }

        /// <summary>
        /// Always throws; items are removed through RemoveDeclarationItem, which the message says
        /// the header's DeleteItem is to use.
        /// </summary>
        public override void Delete()
        {
            throw new InvalidOperationException("DeclarationItems should be deleted from the SadHeader Record using DeleteItem");
        }

        /// <summary>
        /// Deletes the party links and every child collection first, then the row itself through
        /// base.Delete. Calling base.Delete bypasses the throwing override.
        /// </summary>
        internal void RemoveDeclarationItem()
        {
            //Delete Party Lookups
            DeleteChildEntities(DeclarationItemParties);

            //Delete AIStatements
            DeleteChildEntities(AIStatements);

            //Delete Documents
            DeleteChildEntities(Documents);

            //Delete Previous
            DeleteChildEntities(PreviousDocuments);

            //Delete Packages
            DeleteChildEntities(Packages);

            //Delete Taxlines
            DeleteChildEntities(Taxlines);

            //Delete Containers
            DeleteChildEntities(Containers);

            base.Delete();
        }

        private static void DeleteChildEntities<TBusinessObject>(IEnumerable<TBusinessObject> valuesToDelete) where TBusinessObject : Entity
        {
            // ToArray takes a snapshot first, so deletions that change the source collection do
            // not disturb the loop.
            foreach (TBusinessObject deleteObject in valuesToDelete.ToArray())
            {
                deleteObject.Delete();
            }
        }

        public AIStatement AddNewAiStatement()
        {
            // Reading AIStatements here checks the limit and also makes sure m_AiStatements exists
            // before the Add below. A count of 98 still allows the 99th statement.
            if (AIStatements.Count == 99)
            {
                throw new InvalidOperationException(string.
                  Format("Maximum number {0} of AIStatements reached.", 99));
            }

            AIStatement aiStatement = AIStatement.Create(this);

            SadHeader.BindToPropertyChangedEntity(aiStatement);

            // Added to the cache directly, so the statement shows up in AIStatements without a
            // rebuild.
            m_AiStatements.Add(aiStatement);

            return aiStatement;
        }

        public void RemoveAiStatement(AIStatement statementToRemove)
        {
            // A statement that does not belong to this item is ignored. A matching one is taken
            // out of the cache before it is deleted.
            if (!AIStatements.Contains(statementToRemove))
            {
                return;
            }

            m_AiStatements.Remove(statementToRemove);

            statementToRemove.Delete();
        }

        public Document AddNewDocument()
        {
            // Limit of 99; reading Documents also makes sure m_Documents exists before the Add
            // below.
            if (Documents.Count == 99)
            {
                throw new InvalidOperationException(string.
                  Format("Maximum number {0} of Documents reached.", 99));
            }

            Document document = Document.Create(this);

            SadHeader.BindToPropertyChangedEntity(document);

            m_Documents.Add(document);

            return document;
        }

        public void RemoveDocument(Document documentToRemove)
        {
            if (!Documents.Contains(documentToRemove))
            {
                return;
            }

            m_Documents.Remove(documentToRemove);

            documentToRemove.Delete();
        }

        public Container AddNewContainer()
        {
            // Containers come straight from the base row, so there is no local cache to update;
            // the limit is 99.
            if (Containers.Count == 99)
            {
                throw new InvalidOperationException(string.
                  Format("Maximum number {0} of Documents reached.", 99));
            }

            var container = Container.Create(this);

            SadHeader.BindToPropertyChangedEntity(container);

            return container;
        }

        public Package AddNewPackage()
        {
            if (Packages.Count == 99)
            {
                throw new InvalidOperationException("Maximum number 99 of Packages reached.");
            }

            Package package = Package.Create(this);

            SadHeader.BindToPropertyChangedEntity(package);

            return package;
        }

        public PreviousDocument AddNewPreviousDocument()
        {
            // Previous documents are limited to 9, unlike the 99 for the other children.
            if (PreviousDocuments.Count == 9)
            {
                throw new InvalidOperationException("Maximum number 9 of Previous Documents reached.");
            }

            PreviousDocument package = PreviousDocument.Create(this);

            SadHeader.BindToPropertyChangedEntity(package);

            return package;
        }

        public Taxline AddNewTaxline()
        {
            // Tax lines are limited to 10; AddStandardTaxLines adds two at a time, starting only
            // from zero.
            if (Taxlines.Count == 10)
            {
                throw new InvalidOperationException("Maximum number 10 of Taxlines reached.");
            }

            Taxline newTaxline = Taxline.Create(this);

            SadHeader.BindToPropertyChangedEntity(newTaxline);

            return newTaxline;
        }

        public bool IsEmpty()
        {
            // True only when the item has no children, no text or numeric values, and null
            // entities for every checked reference. The parties are tested with their own IsEmpty.
            // FirstAdditionalCode, SecondAdditonalCode, UNDangerousGoods, ThirdQuantity,
            // ValuationAdjustmentPercent and MethodOfPayment are not part of the test.
            return Taxlines.Count == 0 &&
              AIStatements.Count == 0 &&
              Documents.Count == 0 &&
              Containers.Count == 0 &&
              PreviousDocuments.Count == 0 &&
              Packages.Count == 0 &&
              string.IsNullOrEmpty(TaricCommodityCode) &&
              string.IsNullOrEmpty(CustomsProcedureCode) &&
              !ItemPrice.HasValue &&
              !StatisticalValue.HasValue &&
              !NetMass.HasValue &&
              !SupplementaryUnits.HasValue &&
              ValuationMethod.IsBusinessObjectNull() &&
              ValuationAdjustment.IsBusinessObjectNull() &&
              !GrossMass.HasValue &&
              string.IsNullOrEmpty(GoodsDescription) &&
              OriginCountry.IsBusinessObjectNull() &&
              string.IsNullOrEmpty(QuotaOrderNumber) &&
              PreferenceCode.IsBusinessObjectNull() &&
              ConsigneeParty.IsEmpty() &&
              ConsignorParty.IsEmpty() &&
              QuasalixSupervisingOffice.IsBusinessObjectNull() &&
              DispatchCountry.IsBusinessObjectNull() &&
              DestinationCountry.IsBusinessObjectNull();
        }

        public ConsignorParty AddConsignorParty()
        {
            // Creates a consignor only when none exists, so repeated calls return the same party.
            // Create's result is not used; the property is read again and finds the new party
            // through the link rows.
            if (ConsignorParty.IsBusinessObjectNull())
            {
                CYRETIX.Sequoia.BusinessObjectModel.ConsignorParty.Create(this);
                SadHeader.BindToPropertyChangedEntity(ConsignorParty);
            }

            return ConsignorParty;
        }

        public ConsigneeParty AddConsigneeParty()
        {
            // Same create-once pattern as AddConsignorParty, for the consignee.
            if (ConsigneeParty.IsBusinessObjectNull())
            {
                CYRETIX.Sequoia.BusinessObjectModel.ConsigneeParty.Create(this);
                SadHeader.BindToPropertyChangedEntity(ConsigneeParty);
            }

            return ConsigneeParty;
        }

        public string GetEntityPath()
        {
            // Formats the localised item resource string with the item number to name this item in
            // validation paths.
            return string.Format(ClientResources.Item, ItemNumber);
        }

        internal void SetCpcIndicators(string code)
        {
            // Looks up the Cpc entity by code. When nothing is found, CpcSeries becomes "--" and
            // both warehouse flags become false.
            var cpc = PersistenceManager.GetEntity<Cpc>(CustomsProcedureCodeQueries.GetCpcCode(code));

            CpcSeries = !CommonEntity.IsNullOrNullEntity(cpc) ? cpc.Series : "--";

            // A warehouse flag is set only when the CPC is a warehouse and its import/export
            // indicator matches the indicator row fetched from the persistence manager.
            IsImportWarehouse = !CommonEntity.IsNullOrNullEntity(cpc) ? cpc.IsWarehouse && cpc.ImportExportIndicator == ImportExportIndicatorDataRow.Import(PersistenceManager) : false;
            IsExportWarehouse = !CommonEntity.IsNullOrNullEntity(cpc) ? cpc.IsWarehouse && cpc.ImportExportIndicator == ImportExportIndicatorDataRow.Export(PersistenceManager) : false;

            // A CPC is valid for import only on an import declaration with an import indicator,
            // and for export only on an export declaration with an export indicator.
            IsValidImportCpc = SadHeader.Declaration.DeclarationType.IsImport && (cpc.ImportExportIndicator == ImportExportIndicatorDataRow.Import(PersistenceManager));
            IsValidExportCpc = SadHeader.Declaration.DeclarationType.IsExport && (cpc.ImportExportIndicator == ImportExportIndicatorDataRow.Export(PersistenceManager));

            MinimumValue = cpc.MinimumValue;
            MaximumValue = cpc.MaximumValue;
        }

        public bool IsItemValueWithinRange()
        {
            // Operator precedence groups this as (no bounds at all) or (exchange rate 0); either
            // case passes without any calculation.
            if (!MaximumValue.HasValue && !MinimumValue.HasValue || ExchangeRate == 0)
            {
                return true;
            }

            decimal itemValue;

            if (SadHeader.Declaration.DeclarationType.IsImport)
            {
                // On an import the price is checked; if it is missing, the item passes only when
                // there is no minimum.
                if (!ItemPrice.HasValue)
                {
                    return !MinimumValue.HasValue;
                }

                // Converts the price with the header rate, for example 1000 / 1.25 = 800.
                itemValue = ItemPrice.Value / ExchangeRate;
            }
            else
            {
                if (!StatisticalValue.HasValue)
                {
                    return !MinimumValue.HasValue;
                }

                // Exports check the statistical value, converted to decimal before division; that
                // conversion throws OverflowException for doubles outside decimal range.
                itemValue = (decimal)StatisticalValue.Value / ExchangeRate;
            }

            if (MinimumValue.HasValue)
            {
                // With minimum 500 and maximum 1000, a value of 800 passes and 400 fails. A
                // missing maximum is replaced by decimal.MaxValue, so only the minimum applies.
                return itemValue >= MinimumValue.Value && itemValue <= (MaximumValue.HasValue ? MaximumValue.Value : decimal.MaxValue);
            }
            else
            {
                return itemValue <= (MaximumValue.HasValue ? MaximumValue.Value : decimal.MaxValue);
            }
        }

        /// <summary>
        /// Copies the cached values that are not stored in the row from another item, so this item
        /// matches it without another CPC lookup. Unit strings are copied only when required, and
        /// otherwise keep this item's current text.
        /// </summary>
        public void UpdateNonBindablePropertiesFromItem(DeclarationItem sourceItem)
        {
            CpcSeries = sourceItem.CpcSeries;
            IsImportWarehouse = sourceItem.IsImportWarehouse;
            IsExportWarehouse = sourceItem.IsExportWarehouse;

            IsValidImportCpc = sourceItem.IsValidImportCpc;
            IsValidExportCpc = sourceItem.IsValidExportCpc;

            SupplementaryUnitsRequired = sourceItem.SupplementaryUnitsRequired;
            ThirdQuantityRequired = sourceItem.ThirdQuantityRequired;

            if (SupplementaryUnitsRequired)
            {
                SupplementaryUnitOfMeasure = sourceItem.SupplementaryUnitOfMeasure;
            }

            if (ThirdQuantityRequired)
            {
                ThirdQuantityUnitOfMeasure = sourceItem.ThirdQuantityUnitOfMeasure;
            }

            TaricCommodityCodeExistsInTariff = sourceItem.TaricCommodityCodeExistsInTariff;

            MinimumValue = sourceItem.MinimumValue;
            MaximumValue = sourceItem.MaximumValue;
        }

        /// <summary>
        /// False when the tax lines mix a payment-method code from {A, N} with one from {D, P}, in
        /// either order; other codes are ignored. For example, A then P returns false at P, while D
        /// then D returns true.
        /// </summary>
        public bool ConsistentTaxLineMethodOfPayment()
        {
            var taxPaymentMethodConstraintFound = false;

            var deferralConstraintFound = false;

            foreach (Taxline taxLine in Taxlines)
            {
                var taxPaymentMethodCode = taxLine.TaxPaymentMethod.Code;

                if (taxPaymentMethodCode == "A" || taxPaymentMethodCode == "N")
                {
                    if (deferralConstraintFound)
                    {
                        return false;
                    }

                    taxPaymentMethodConstraintFound = true;
                }

                if (taxPaymentMethodCode == "D" || taxPaymentMethodCode == "P")
                {
                    if (taxPaymentMethodConstraintFound)
                    {
                        return false;
                    }

                    deferralConstraintFound = true;
                }
            }

            return true;
        }

        public bool ValidateCommodityCode(string commodityCode)
        {
            // String.Contains is ordinal and case-sensitive, so "del" does not match. Beyond the
            // empty and "DEL" checks, the result depends only on TaricCommodityCodeExistsInTariff,
            // not on the argument.
            if (string.IsNullOrEmpty(commodityCode) || commodityCode.Contains("DEL"))
            {
                return true;
            }
            return TaricCommodityCodeExistsInTariff;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Any declaration that is not an import is judged by the export flag.
        /// </summary>
        private bool ValidateCpcCode()
        {
            if (SadHeader.Declaration.DeclarationType.IsImport)
            {
                return IsValidImportCpc;
            }
            else
            {
                return IsValidExportCpc;
            }
        }

        /// <summary>
        /// Subscribes the header to this item, to each child list and to both parties and the
        /// supervising office, so a change in any of them reaches the header.
        /// </summary>
        internal void SetUpForValidation()
        {
            SadHeader.BindToPropertyChangedEntity(this);

            SadHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<Taxline>, Taxline>(Taxlines);
            SadHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<PreviousDocument>, PreviousDocument>(PreviousDocuments);
            SadHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<Container>, Container>(Containers);
            SadHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<Package>, Package>(Packages);
            SadHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<AIStatement>, AIStatement>(AIStatements);
            SadHeader.BindToPropertyChangedEntityList<ReadOnlyEntityList<Document>, Document>(Documents);

            SadHeader.BindToPropertyChangedEntity(ConsignorParty);
            SadHeader.BindToPropertyChangedEntity(ConsigneeParty);
            SadHeader.BindToPropertyChangedEntity(QuasalixSupervisingOffice);
        }

        /// <summary>
        /// Removes the header's subscriptions to this item, to the child lists and to both parties.
        /// </summary>
        internal void UnbindEvents()
        {
            SadHeader.UnbindEvents(this);

            SadHeader.UnbindList<ReadOnlyEntityList<Taxline>, Taxline>(Taxlines);
            SadHeader.UnbindList<ReadOnlyEntityList<PreviousDocument>, PreviousDocument>(PreviousDocuments);
            SadHeader.UnbindList<ReadOnlyEntityList<Container>, Container>(Containers);
            SadHeader.UnbindList<ReadOnlyEntityList<Package>, Package>(Packages);
            SadHeader.UnbindList<ReadOnlyEntityList<AIStatement>, AIStatement>(AIStatements);
            SadHeader.UnbindList<ReadOnlyEntityList<Document>, Document>(Documents);

            SadHeader.UnbindEvents(ConsignorParty);
            SadHeader.UnbindEvents(ConsigneeParty);
        }

        /// <summary>
        /// Copies the row into the target persistence manager and attaches it to the given header.
        /// It then imports the six lookup entities the item refers to into that manager, merging
        /// with PreserveChanges. Child entities are not copied here.
        /// </summary>
        internal DeclarationItem Clone(SadHeader parent, PersistenceManager persistenceManager)
        {
            var clonedDeclarationItem = BusinessObjectHelperFunctions.CloneObject<DeclarationItem>(this, persistenceManager);
            clonedDeclarationItem.SadHeader = parent;

            var cloneDependents = new List<Entity>()
      {
        DispatchCountry,
        DestinationCountry,
        OriginCountry,
        MethodOfPayment,
        ValuationAdjustment,
        ValuationMethod
      };

            persistenceManager.ImportEntities(cloneDependents, MergeStrategy.PreserveChanges);

            return clonedDeclarationItem;
        }

        /// <summary>
        /// Resets references to null entities, text to empty and numbers to null, then deletes
        /// every child. Clearing CustomsProcedureCode runs a CPC lookup through its setter.
        /// Clearing ItemPrice calls ApportionNetMass, which returns at once because the price is
        /// then null.
        /// </summary>
        public void PurgeData()
        {
            OriginCountry = PersistenceManager.GetNullEntity<Country>();
            DispatchCountry = PersistenceManager.GetNullEntity<Country>();
            DestinationCountry = PersistenceManager.GetNullEntity<Country>();
            MethodOfPayment = PersistenceManager.GetNullEntity<MethodOfPayment>();
            ValuationAdjustment = PersistenceManager.GetNullEntity<ValuationAdjustment>();
            ValuationMethod = PersistenceManager.GetNullEntity<ValuationMethod>();
            PreferenceCode = PersistenceManager.GetNullEntity<PreferenceCode>();

            GoodsDescription = string.Empty;
            TaricCommodityCode = string.Empty;
            FirstAdditionalCode = string.Empty;
            SecondAdditonalCode = string.Empty;

            CustomsProcedureCode = string.Empty;
            QuotaOrderNumber = string.Empty;
            UNDangerousGoods = string.Empty;

            GrossMass = default(double?);
            NetMass = default(double?);
            SupplementaryUnits = default(double?);

            ItemPrice = default(decimal?);
            ThirdQuantity = default(double?);
            ValuationAdjustmentPercent = default(double?);
            StatisticalValue = default(double?);

            DeleteChildEntities(DeclarationItemParties);
            DeleteChildEntities(AIStatements);
            DeleteChildEntities(Documents);
            DeleteChildEntities(PreviousDocuments);
            DeleteChildEntities(Packages);
            DeleteChildEntities(Taxlines);
            DeleteChildEntities(Containers);
        }

        /// <summary>
        /// Deletes only the children whose IsEmpty is true; parties and non-empty children stay.
        /// </summary>
        internal void RemoveEmptySubEntities()
        {
            DeleteEmptyObjects(Taxlines);
            DeleteEmptyObjects(PreviousDocuments);
            DeleteEmptyObjects(Containers);
            DeleteEmptyObjects(Documents);
            DeleteEmptyObjects(AIStatements);
            DeleteEmptyObjects(Packages);
        }

        private static void DeleteEmptyObjects<TBusinessObject>(IEnumerable<TBusinessObject> valuesToDelete) where TBusinessObject : Entity, IEmpty
        {
            foreach (TBusinessObject deleteObject in valuesToDelete.Where(obj => obj.IsEmpty()).ToArray())
            {
                deleteObject.Delete();
            }
        }

        public void AddStandardTaxLines()
        {
            // Only import items with no tax lines yet get the standard pair; existing tax lines
            // are never changed.
            if (Taxlines.Count != 0 || SadHeader.Declaration.DeclarationType.IsExport)
            {
                return;
            }

            // A header deferment number chooses the deferred pair; the two pairs differ only in
            // the payment-method code, "F" versus "D".
            if (!string.IsNullOrEmpty(SadHeader.FirstDefermentNumber))
            {
                AddStandardDeferredTaxLines();
            }
            else
            {
                AddStandardNonDeferredTaxLines();
            }
        }

        private void AddStandardDeferredTaxLines()
        {
            AddNewTaxLine("A00", "F", "F");
            AddNewTaxLine("B00", "S", "F");
        }

        private void AddStandardNonDeferredTaxLines()
        {
            AddNewTaxLine("A00", "F", "D");
            AddNewTaxLine("B00", "S", "D");
        }

        /// <summary>
        /// All three queries are built before the tax line is created. The new line then gets each
        /// lookup entity in turn.
        /// </summary>
        private void AddNewTaxLine(string taxTypeCode, string taxRateCode, string mopCode)
        {
            RdbQuery typeQuery = TaxTypeQueries.TaxTypeByCode(taxTypeCode);
            RdbQuery rateQuery = TaxRateQueries.TaxRateByCode(taxRateCode);
            RdbQuery methodQuery = TaxPaymentMethodQueries.TaxPaymentMethodByCode(mopCode);

            Taxline taxLine = AddNewTaxline();

            taxLine.TaxType = FetchTaxEntity<TaxType>(typeQuery);
            taxLine.TaxRate = FetchTaxEntity<TaxRate>(rateQuery);
            taxLine.TaxPaymentMethod = FetchTaxEntity<TaxPaymentMethod>(methodQuery);
        }

        private TTaxEntity FetchTaxEntity<TTaxEntity>(RdbQuery query) where TTaxEntity : Entity
        {
            // Exactly one match is required; zero or several results throw
            // InvalidOperationException with no message.
            var results = PersistenceManager.GetEntities<TTaxEntity>(query);

            if (results.Count != 1)
            {
                throw new InvalidOperationException();
            }

            return results[0];
        }

        /// <summary>
        /// Each of these explicit interface properties returns the row's own persistence manager to
        /// code that reaches the item only through that interface.
        /// </summary>
        PersistenceManager IManageAiStatement.PersistenceManager
        {
            get
            {
                return PersistenceManager;
            }
        }

        PersistenceManager IManageDocument.PersistenceManager
        {
            get
            {
                return PersistenceManager;
            }
        }

        PersistenceManager IManageSupervisingOffice.PersistenceManager
        {
            get
            {
                return PersistenceManager;
            }
        }

        #endregion
    }
}
