/*
 * Exposes the fields of a stock record item as properties of StockRecordItemViewObject, each
 * reading and writing the matching member of ModelObject, with no field of its own in this part.
 * Every property is virtual and carries SetDirtyFlag plus a SequoiaEntityPropertyMapper whose
 * arguments are "ImportedStockRecordItem", the property's own name and
 * typeof(IStockRecordItemServerMethod). Because reads and writes go straight through, a value set
 * here is seen at once through ModelObject, and ModelObject has to be assigned before any property
 * is touched.
 */
using System;
using CYRETIX.Common.Patterns;
using CYRETIX.Common.Patterns.Proxy;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	public partial class StockRecordItemViewObject
	{
		#region General properties
		/// <summary>
		/// TimeFinalised is nullable, so a null set here reaches ModelObject unchanged; if
		/// ModelObject itself is null, both getter and setter throw NullReferenceException.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "TimeFinalised", typeof(IStockRecordItemServerMethod))]
		public virtual DateTime? TimeFinalised
		{
			// The getter returns ModelObject's value at the moment of each call, not a cached
			// copy.
			get
			{
				return ModelObject.TimeFinalised;
			}
			set
			{
				ModelObject.TimeFinalised = value;
			}
		}

		/// <summary>
		/// The into-warehouse and remaining figures are stored independently: no setter here
		/// compares them, so setting QuantityRemaining to 12 while QuantityIntoWarehouse is 10
		/// stores 12 as given.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "QuantityIntoWarehouse", typeof(IStockRecordItemServerMethod))]
		public virtual decimal QuantityIntoWarehouse
		{
			get
			{
				return ModelObject.QuantityIntoWarehouse;
			}
			set
			{
				ModelObject.QuantityIntoWarehouse = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "QuantityRemaining", typeof(IStockRecordItemServerMethod))]
		public virtual decimal QuantityRemaining
		{
			get
			{
				return ModelObject.QuantityRemaining;
			}
			set
			{
				ModelObject.QuantityRemaining = value;
			}
		}

		/// <summary>
		/// The value properties are non-nullable decimals, so they cannot hold null, unlike the
		/// mass properties below.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ValueIntoWarehouse", typeof(IStockRecordItemServerMethod))]
		public virtual decimal ValueIntoWarehouse
		{
			get
			{
				return ModelObject.ValueIntoWarehouse;
			}
			set
			{
				ModelObject.ValueIntoWarehouse = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ValueRemaining", typeof(IStockRecordItemServerMethod))]
		public virtual decimal ValueRemaining
		{
			get
			{
				return ModelObject.ValueRemaining;
			}
			set
			{
				ModelObject.ValueRemaining = value;
			}
		}

		/// <summary>
		/// String setters pass null or empty text on as given, with no trimming or length check at
		/// this layer.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ProductCode", typeof(IStockRecordItemServerMethod))]
		public virtual string ProductCode
		{
			get
			{
				return ModelObject.ProductCode;
			}
			set
			{
				ModelObject.ProductCode = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "Sku", typeof(IStockRecordItemServerMethod))]
		public virtual string Sku
		{
			get
			{
				return ModelObject.Sku;
			}
			set
			{
				ModelObject.Sku = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "SerialNumber", typeof(IStockRecordItemServerMethod))]
		public virtual string SerialNumber
		{
			get
			{
				return ModelObject.SerialNumber;
			}
			set
			{
				ModelObject.SerialNumber = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "GoodsDescription", typeof(IStockRecordItemServerMethod))]
		public virtual string GoodsDescription
		{
			get
			{
				return ModelObject.GoodsDescription;
			}
			set
			{
				ModelObject.GoodsDescription = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "PurchaseOrder", typeof(IStockRecordItemServerMethod))]
		public virtual string PurchaseOrder
		{
			get
			{
				return ModelObject.PurchaseOrder;
			}
			set
			{
				ModelObject.PurchaseOrder = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "InvoiceNumber", typeof(IStockRecordItemServerMethod))]
		public virtual string InvoiceNumber
		{
			get
			{
				return ModelObject.InvoiceNumber;
			}
			set
			{
				ModelObject.InvoiceNumber = value;
			}
		}

		/// <summary>
		/// UnitPrice is set on its own and not derived here: setting QuantityIntoWarehouse to 10
		/// and ValueIntoWarehouse to 50 leaves UnitPrice at whatever was last assigned, not 5.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "UnitPrice", typeof(IStockRecordItemServerMethod))]
		public virtual decimal UnitPrice
		{
			get
			{
				return ModelObject.UnitPrice;
			}
			set
			{
				ModelObject.UnitPrice = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "CommodityCode", typeof(IStockRecordItemServerMethod))]
		public virtual string CommodityCode
		{
			get
			{
				return ModelObject.CommodityCode;
			}
			set
			{
				ModelObject.CommodityCode = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "CommodityAdditionalCode", typeof(IStockRecordItemServerMethod))]
		public virtual string CommodityAdditionalCode
		{
			get
			{
				return ModelObject.CommodityAdditionalCode;
			}
			set
			{
				ModelObject.CommodityAdditionalCode = value;
			}
		}

		/// <summary>
		/// The mass properties are decimal?, so null can be set and read back, which the quantity
		/// and value properties cannot do.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ItemGrossMass", typeof(IStockRecordItemServerMethod))]
		public virtual decimal? ItemGrossMass
		{
			get
			{
				return ModelObject.ItemGrossMass;
			}
			set
			{
				ModelObject.ItemGrossMass = value;
			}
		}

		/// <summary>
		/// ItemGrossMassRemaining is not recomputed from ItemGrossMass; each is written only
		/// through its own setter.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ItemGrossMassRemaining", typeof(IStockRecordItemServerMethod))]
		public virtual decimal? ItemGrossMassRemaining
		{
			get
			{
				return ModelObject.ItemGrossMassRemaining;
			}
			set
			{
				ModelObject.ItemGrossMassRemaining = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "CustomsProcedureCode", typeof(IStockRecordItemServerMethod))]
		public virtual string CustomsProcedureCode
		{
			get
			{
				return ModelObject.CustomsProcedureCode;
			}
			set
			{
				ModelObject.CustomsProcedureCode = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ItemNetMass", typeof(IStockRecordItemServerMethod))]
		public virtual decimal? ItemNetMass
		{
			get
			{
				return ModelObject.ItemNetMass;
			}
			set
			{
				ModelObject.ItemNetMass = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ItemNetMassRemaining", typeof(IStockRecordItemServerMethod))]
		public virtual decimal? ItemNetMassRemaining
		{
			get
			{
				return ModelObject.ItemNetMassRemaining;
			}
			set
			{
				ModelObject.ItemNetMassRemaining = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "QuotaOrderNumber", typeof(IStockRecordItemServerMethod))]
		public virtual string QuotaOrderNumber
		{
			get
			{
				return ModelObject.QuotaOrderNumber;
			}
			set
			{
				ModelObject.QuotaOrderNumber = value;
			}
		}

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ItemThirdQuantity", typeof(IStockRecordItemServerMethod))]
		public virtual decimal? ItemThirdQuantity
		{
			get
			{
				return ModelObject.ItemThirdQuantity;
			}
			set
			{
				ModelObject.ItemThirdQuantity = value;
			}
		}

		/// <summary>
		/// The percentage is stored exactly as given; nothing here scales it, so 5 and 0.05 are
		/// kept as two different values.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "ValuationAdjustmentPercentage", typeof(IStockRecordItemServerMethod))]
		public virtual decimal? ValuationAdjustmentPercentage
		{
			get
			{
				return ModelObject.ValuationAdjustmentPercentage;
			}
			set
			{
				ModelObject.ValuationAdjustmentPercentage = value;
			}
		}

		/// <summary>
		/// As with every property above, the mapper's second argument matches the property name, so
		/// renaming the property alone would leave the attribute still naming CustomerReference.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper("ImportedStockRecordItem", "CustomerReference", typeof(IStockRecordItemServerMethod))]
		public virtual string CustomerReference
		{
			get
			{
				return ModelObject.CustomerReference;
			}
			set
			{
				ModelObject.CustomerReference = value;
			}
		}
		#endregion
	}
}
