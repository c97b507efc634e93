/*
 * Typed row for the value buildup table. It holds an airport of loading, several amounts, each
 * with its own currency entity, a discount percent and a freight apportionment code. Every value
 * property is tagged for templates and stored by the base row. Create builds a fresh row in a
 * header's persistence manager and attaches it to that header. Clone copies the row into another
 * persistence manager under a new parent and imports the entities it references. PurgeData blanks
 * every value field but leaves the header link in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Sealed row class that ValueBuildupDataTable.NewRowFromBuilder instantiates through the
    /// DataRowBuilder constructor below, so that constructor must keep its signature for the table
    /// to create rows.
    /// </summary>
    [Serializable()]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Designer Generated Code")]
    public sealed class ValueBuildup : ValueBuildupDataRow
    {
        /// <summary>
        /// Constructor, DO NOT USE
        /// </summary>
        private ValueBuildup()
            : this(null)
        {
        }

        /// <summary>
        /// The parameterized constructor use by IB
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder</param>
        public ValueBuildup(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #region Properties

        /// <summary>
        /// Each override in this region adds only the CYRETIXIncludeInTemplate attribute; get and
        /// set pass the value straight through to the base implementation unchanged, so storage and
        /// change tracking stay in ValueBuildupDataRow.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override UnLocation AirportOfLoading
        {
            get
            {
                return base.AirportOfLoading;
            }

            set
            {
                base.AirportOfLoading = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override decimal? AirTransportCosts
        {
            get
            {
                return base.AirTransportCosts;
            }

            set
            {
                base.AirTransportCosts = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override decimal? DiscountAmount
        {
            get
            {
                return base.DiscountAmount;
            }

            set
            {
                base.DiscountAmount = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override Currency DiscountCurr
        {
            get
            {
                return base.DiscountCurr;
            }

            set
            {
                base.DiscountCurr = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override double? DiscountPercent
        {
            get
            {
                return base.DiscountPercent;
            }

            set
            {
                base.DiscountPercent = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override Currency FreightChargeCurr
        {
            get
            {
                return base.FreightChargeCurr;
            }

            set
            {
                base.FreightChargeCurr = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override decimal? FreightChargeAmount
        {
            get
            {
                return base.FreightChargeAmount;
            }

            set
            {
                base.FreightChargeAmount = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override string FreightApportionmentCode
        {
            get
            {
                return base.FreightApportionmentCode;
            }

            set
            {
                base.FreightApportionmentCode = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override decimal? InsuranceAmount
        {
            get
            {
                return base.InsuranceAmount;
            }

            set
            {
                base.InsuranceAmount = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override Currency InsuranceCurr
        {
            get
            {
                return base.InsuranceCurr;
            }

            set
            {
                base.InsuranceCurr = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override decimal? OtherChargesDeductionsAmount
        {
            get
            {
                return base.OtherChargesDeductionsAmount;
            }

            set
            {
                base.OtherChargesDeductionsAmount = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override Currency OtherChargesCurr
        {
            get
            {
                return base.OtherChargesCurr;
            }

            set
            {
                base.OtherChargesCurr = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override decimal? VatValueAdjustmentAmount
        {
            get
            {
                return base.VatValueAdjustmentAmount;
            }

            set
            {
                base.VatValueAdjustmentAmount = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override Currency VatValueAdjustmentCurr
        {
            get
            {
                return base.VatValueAdjustmentCurr;
            }

            set
            {
                base.VatValueAdjustmentCurr = value;
            }
        }

        #endregion

        #region CLONING

        /// <summary>
        /// Creates a new row owned by the same persistence manager as the given header and links it
        /// to that header before returning it.
        /// </summary>
        internal static ValueBuildup Create(SadHeader relatedSadHeader)
        {
            // relatedSadHeader is dereferenced here, so passing null throws a
            // NullReferenceException before any row is created.
            var t = CYRETIXBusinessObject.Create<ValueBuildup>(relatedSadHeader.PersistenceManager);
            // The header is assigned before SetupNewDeclarationItem runs, so any setup placed
            // there can rely on SadHeader being set.
            t.SadHeader = relatedSadHeader;

            SetupNewDeclarationItem(t);
            return t;
        }

        private static void SetupNewDeclarationItem(ValueBuildup newValueBuildup)
        {
        }

        /// <summary>
        /// Copies this row into persistenceManager and re-parents the copy under parent; the
        /// airport and currency entities referenced by the source row are imported into the same
        /// manager so the copy's references can resolve there.
        /// </summary>
        internal ValueBuildup Clone(SadHeader parent, PersistenceManager persistenceManager)
        {
            // The copy is made by BusinessObjectHelperFunctions.CloneObject in the target manager;
            // its SadHeader is then replaced because the source row's header belongs to the source
            // declaration.
            var clonedEntity = BusinessObjectHelperFunctions.CloneObject<ValueBuildup>(this, persistenceManager);

            clonedEntity.SadHeader = parent;

            // The entities are read from this source row, not from the clone, and gathered into
            // one list so a single import call handles them all.
            var entities = new List<Entity>();
            entities.Add(AirportOfLoading);
            // Currencies go through ImportCurrencyEntities so one currency shared by several
            // amounts is listed once: if DiscountCurr and InsuranceCurr are equal, the list ends
            // up with the airport plus one entry for that currency, not two.
            ImportCurrencyEntities(DiscountCurr, entities);
            ImportCurrencyEntities(FreightChargeCurr, entities);
            ImportCurrencyEntities(InsuranceCurr, entities);
            ImportCurrencyEntities(OtherChargesCurr, entities);
            ImportCurrencyEntities(VatValueAdjustmentCurr, entities);

            // The gathered entities are passed to the target manager with
            // MergeStrategy.OverwriteChanges in one call after the clone has been re-parented.
            persistenceManager.ImportEntities(entities, MergeStrategy.OverwriteChanges);

            return clonedEntity;
        }

        /// <summary>
        /// Adds currency to entities only when the list does not already contain an equal item,
        /// using the list's default equality for Contains.
        /// </summary>
        private void ImportCurrencyEntities(Currency currency, IList<Entity> entities)
        {
            if (!entities.Contains(currency))
            {
                entities.Add(currency);
            }
        }
        #endregion

        /// <summary>
        /// Clears all value fields of this row in place; SadHeader is not touched, so the row stays
        /// attached to its declaration.
        /// </summary>
        internal void PurgeData()
        {
            // Nullable numeric and string fields are set to null, while entity-valued fields
            // receive PersistenceManager.GetNullEntity of their type rather than a null reference.
            this.AirTransportCosts = null;

            this.AirportOfLoading = PersistenceManager.GetNullEntity<UnLocation>();

            this.DiscountAmount = null;
            this.DiscountCurr = PersistenceManager.GetNullEntity<Currency>();
            this.DiscountPercent = null;

            this.FreightApportionmentCode = null;
            this.FreightChargeCurr = PersistenceManager.GetNullEntity<Currency>();
            this.FreightChargeAmount = null;

            this.InsuranceCurr = PersistenceManager.GetNullEntity<Currency>();
            this.InsuranceAmount = null;

            this.OtherChargesCurr = PersistenceManager.GetNullEntity<Currency>();
            this.OtherChargesDeductionsAmount = null;

            this.VatValueAdjustmentCurr = PersistenceManager.GetNullEntity<Currency>();
            this.VatValueAdjustmentAmount = null;
        }
    }
}
