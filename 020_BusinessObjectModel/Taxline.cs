/*
 * Represents one tax line that belongs to a DeclarationItem. Its property overrides only forward
 * to TaxlineDataRow and exist to carry the grid-column and template attributes. Create makes a new
 * line inside the parent item's persistence manager. IsEmpty tells whether any value has been
 * entered. GetEntityPath builds a validation label from the parent's path. Clone copies the line
 * into another manager under a new parent and imports the four lookup entities it references.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System.Data;
    using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

	[Serializable]
	public sealed class Taxline : TaxlineDataRow, IValidationEntityPath, IEmpty
	{

		#region Constructors

		//This private constructor allows us to programmatically create a new Taxline.
		private Taxline() : this (null) {}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
		/// <param name="pRowBuilder">The builder that defines the row's schema.</param>
		public Taxline(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion

        #region Overridden TaxlineDataRow Methods

        /// <summary>
        /// Each override below leaves the stored value untouched and differs only in the attributes
        /// it carries.
        /// </summary>
        [EntityListGridColumn(true, 10, 45)]
        [CYRETIXIncludeInTemplate]
        public override TaxType TaxType
        {
            get
            {
                return base.TaxType;
            }

            set
            {
                base.TaxType = value;
            }
        }

        [EntityListGridColumn(true, 20, 90)]
        [CYRETIXIncludeInTemplate(false, true)]
        public override decimal? BaseAmount
        {
            get
            {
                return base.BaseAmount;
            }

            set
            {
                base.BaseAmount = value;
            }
        }

        [EntityListGridColumn(true, 30, 90)]
        [CYRETIXIncludeInTemplate]
        public override double? BaseQuantity
        {
            get
            {
                return base.BaseQuantity;
            }

            set
            {
                base.BaseQuantity = value;
            }
        }

        [EntityListGridColumn(true, 40, 45)]
        [CYRETIXIncludeInTemplate]
        public override TaxRate TaxRate
        {
            get
            {
                return base.TaxRate;
            }

            set
            {
                base.TaxRate = value;
            }
        }

        [EntityListGridColumn(true, 50, 40)]
        [CYRETIXIncludeInTemplate]
        public override TaxOverrideCode TaxOverrideCode
        {
            get
            {
                return base.TaxOverrideCode;
            }

            set
            {
                base.TaxOverrideCode = value;
            }
        }

        [EntityListGridColumn(true, 60, 75)]
        [CYRETIXIncludeInTemplate]
        public override decimal? Amount
        {
            get
            {
                return base.Amount;
            }

            set
            {
                base.Amount = value;
            }
        }

        [EntityListGridColumn(true, 70, 40)]
        [CYRETIXIncludeInTemplate]
        public override TaxPaymentMethod TaxPaymentMethod
        {
            get
            {
                return base.TaxPaymentMethod;
            }

            set
            {
                base.TaxPaymentMethod = value;
            }
        }

        #endregion

        public string FormatedAmount
        {
            get
            {
                // Always gives two decimals, at least one integer digit and no group separators,
                // for example 1234.5 becomes "1234.50" and 0.456 becomes "0.46". The decimal
                // separator follows the current culture.
                return (Amount == null) ? string.Empty : Amount.Value.ToString("#########0.00");
            }            
        }
                            


		internal static Taxline Create(DeclarationItem itemToRelateTo)
		{
			// The new line is created in the same persistence manager as the item it is attached
			// to. It is then linked to that item.
			Taxline result = (CYRETIXBusinessObject.Create<Taxline>(itemToRelateTo.PersistenceManager));

			result.DeclarationItem = itemToRelateTo;
			return result;
		}

        /// <summary>
        /// Returns false as soon as any value is found. A numeric value of zero still counts as
        /// entered because HasValue is true.
        /// </summary>
        public bool IsEmpty()
        {
            if (BaseAmount.HasValue)
            {
                return false;
            }

            if (BaseQuantity.HasValue )
            {
                return false;
            }

            if (Amount.HasValue )
            {
                return false;
            }

            // A reference property counts as set when it is not a null business object, as judged
            // by IsBusinessObjectNull.
            if ( !BusinessObjectFunctions.IsBusinessObjectNull(TaxType) ||
                 !BusinessObjectFunctions.IsBusinessObjectNull(TaxRate) ||
                 !BusinessObjectFunctions.IsBusinessObjectNull(TaxOverrideCode) ||
                 !BusinessObjectFunctions.IsBusinessObjectNull(TaxPaymentMethod) )
            {
                return false;
            }

            return true;

        }

        public string GetEntityPath()
        {
            // Appends the tax type's code, formatted through the resource label, after the parent
            // item's path with a single space between them.
            return DeclarationItem.GetEntityPath() + " " +
                   string.Format(
                       ClientResources.TaxlineTypeValidationLabel,
                       TaxType.Code);
        }

        internal Taxline Clone(DeclarationItem parent, PersistenceManager persistenceManager)
        {
            // The copy is created in the target persistence manager and then attached to the new
            // parent, not to this line's item.
            var clone = BusinessObjectHelperFunctions.CloneObject(this, persistenceManager);
            clone.DeclarationItem = parent;

            // The parent is passed in separately and is not part of this list. Only the four
            // lookup entities are imported.
            var entityImportList = new List<Entity>
                                       {
                                           TaxOverrideCode,
                                           TaxPaymentMethod,
                                           TaxRate,
                                           TaxType,
                                       };

            // The import uses the PreserveChanges strategy.
            persistenceManager.ImportEntities(entityImportList, MergeStrategy.PreserveChanges);

            return clone;
        }
    }
}
