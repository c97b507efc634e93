/*
 * Presents a value build-up entity to a declaration editor and passes most amount, currency and
 * code fields through to it. Some fields are kept in step: setting total freight or air transport
 * costs recomputes the transport costs amount as freight minus air costs, and setting the freight
 * currency copies it to the transport costs currency. The constructor wraps the entity and fills
 * OtherAdditionsAndDeductions with view objects over its child rows, sorted by Order.
 * SetupApportionmentModes must run before FreightApportionment or SelectedApportionmentMode is
 * set, because both search the mode list. RemoveBlankRows and ReorderSubordinateRows tidy the
 * child rows.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Dynamic;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using System.Linq.Dynamic.Core;

    public class CdsValueBuildUpViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// The chosen entry from ApportionmentModes. The FreightApportionment and
        /// SelectedApportionmentMode setters keep it matched to the entity's ApportionmentMode
        /// text.
        /// </summary>
        private FreightApportiomentMode m_SelectedApportionmentMode;
        /// <summary>
        /// Set only by the constructor. Every wrapped property dereferences it, so it must not be
        /// null.
        /// </summary>
        public ICdsValueBuildUp WrappedEntity { get; private set; }

        #region wrapped property helpers

        public string AirportOfLoading
        {
            get { return WrappedEntity.AirportOfLoading; }
            set
            {
                WrappedEntity.AirportOfLoading = value;
                this.OnPropertyChanged("AirportOfLoading");
            }
        }

        public decimal? AirTransportCosts
        {
            get { return this.WrappedEntity.AirTransportCosts; }
            // Stores the value, then sets TransportCostsAmount to the freight left after air
            // costs. With freight 500 and air costs 120, the amount becomes 380; clearing air
            // costs gives 500. If freight is null, the lifted subtraction yields null.
            set
            {
                this.WrappedEntity.AirTransportCosts = value;
                if (!this.AirTransportCosts.HasValue)
                {
                    this.TransportCostsAmount = this.TotalFreightCharges;
                }
                else
                {
                    this.TransportCostsAmount = this.TotalFreightCharges - value;
                }

                this.OnPropertyChanged("AirTransportCosts");
            }
        }

        public string AirTransportCostsCode
        {
            get { return this.WrappedEntity.AirTransportCostsCode; }
            set
            {
                this.WrappedEntity.AirTransportCostsCode = value;
                // Clearing the code also clears the air costs currency directly on the entity, and
                // no notification is raised for that currency.
                if (string.IsNullOrEmpty(this.WrappedEntity.AirTransportCostsCode))
                {
                    this.WrappedEntity.AirTransportCostsCurrency = null;
                }
                this.OnPropertyChanged("AirTransportCostsCode");
            }
        }

        public string TotalFreightChargesCurrency
        {
            get { return this.WrappedEntity.FreightChargesCurrency; }
            // The freight currency is also copied into TransportCostsCurrency, which raises its
            // own notification before this property's notification.
            set
            {
                this.WrappedEntity.FreightChargesCurrency = value;
                this.TransportCostsCurrency = value;
                this.OnPropertyChanged("TotalFreightChargesCurrency");
            }
        }

        public decimal? TotalFreightCharges
        {
            get { return this.WrappedEntity.FreightCharges; }
            // Applies the same derivation from the freight side. Freight 500 with air costs 120
            // stores 380; with no air costs, the freight value is copied unchanged, null included.
            set
            {
                this.WrappedEntity.FreightCharges = value;
                if (this.AirTransportCosts != null)
                {
                    this.TransportCostsAmount = value - this.AirTransportCosts;
                }
                else
                {
                    this.TransportCostsAmount = value;
                }

                this.OnPropertyChanged("TotalFreightCharges");
            }
        }

        /// <summary>
        /// Transport costs live in the entity's handling-charge fields. A direct set of the amount
        /// is overwritten the next time freight or air costs change.
        /// </summary>
        public string TransportCostsCurrency
        {
            get { return WrappedEntity.HandlingChargesCurrency; }
            set
            {
                WrappedEntity.HandlingChargesCurrency = value;
                this.OnPropertyChanged("TransportCostsCurrency");
            }
        }

        public decimal? TransportCostsAmount
        {
            get { return WrappedEntity.HandlingCharges; }
            set
            {
                WrappedEntity.HandlingCharges = value;
                this.OnPropertyChanged("TransportCostsAmount");
            }
        }

        public string TransportCostsCode
        {
            get { return WrappedEntity.HandlingChargesCode; }
            set
            {
                WrappedEntity.HandlingChargesCode = value;
                this.OnPropertyChanged("TransportCostsCode");
            }
        }

        public string AllowableDiscountCurrency
        {
            get { return WrappedEntity.AllowableDiscountCurrency; }
            set
            {
                this.WrappedEntity.AllowableDiscountCurrency = value;
                this.OnPropertyChanged("AllowableDiscountCurrency");
            }
        }

        public decimal? AllowableDiscountAmount
        {
            get { return WrappedEntity.AllowableDiscountAmount; }
            set
            {
                WrappedEntity.AllowableDiscountAmount = value;
                this.OnPropertyChanged("AllowableDiscountAmount");
            }
        }

        public string AllowableDiscountAmountCode
        {
            get { return WrappedEntity.AllowableDiscountAmountCode; }
            set
            {
                WrappedEntity.AllowableDiscountAmountCode = value;
                this.OnPropertyChanged("AllowableDiscountAmountCode");
            }
        }

        public decimal? AllowableDiscountPercentage
        {
            get { return WrappedEntity.AllowableDiscountPercentage; }
            set
            {
                WrappedEntity.AllowableDiscountPercentage = value;
                this.OnPropertyChanged("AllowableDiscountPercentage");
            }
        }

        public string AllowableDiscountPercentageCode
        {
            get { return WrappedEntity.AllowableDiscountPercentageCode; }
            set
            {
                WrappedEntity.AllowableDiscountPercentageCode = value;
                this.OnPropertyChanged("AllowableDiscountPercentageCode");
            }
        }

        public string InsuranceCurrency
        {
            get { return WrappedEntity.InsuranceCurrency; }
            set
            {
                this.WrappedEntity.InsuranceCurrency = value;
                this.OnPropertyChanged("InsuranceCurrency");
            }
        }

        public decimal? InsuranceAmount
        {
            get { return WrappedEntity.Insurance; }
            set
            {
                WrappedEntity.Insurance = value;
                this.OnPropertyChanged("InsuranceAmount");
            }
        }

        public string InsuranceAmountCode
        {
            get { return WrappedEntity.InsuranceCode; }
            set
            {
                WrappedEntity.InsuranceCode = value;
                this.OnPropertyChanged("InsuranceAmountCode");
            }
        }

        public string OtherChargesCurrency
        {
            get { return WrappedEntity.OtherChargesCurrency; }
            set
            {
                this.WrappedEntity.OtherChargesCurrency = value;
                this.OnPropertyChanged("OtherChargesCurrency");
            }
        }

        public decimal? OtherChargesAmount
        {
            get { return WrappedEntity.OtherCharges; }
            set
            {
                WrappedEntity.OtherCharges = value;
                this.OnPropertyChanged("OtherChargesAmount");
            }
        }

        public string OtherChargesAmountCode
        {
            get { return WrappedEntity.OtherChargesCode; }
            set
            {
                WrappedEntity.OtherChargesCode = value;
                this.OnPropertyChanged("OtherChargesAmountCode");
            }
        }

        public string VatAdjustmentCurrency
        {
            get { return WrappedEntity.VatAdjustmentCurrency; }
            set
            {
                this.WrappedEntity.VatAdjustmentCurrency = value;
                this.OnPropertyChanged("VatAdjustmentCurrency");
            }
        }

        public decimal? VatAdjustmentAmount
        {
            get { return WrappedEntity.VatAdjustment; }
            set
            {
                WrappedEntity.VatAdjustment = value;
                this.OnPropertyChanged("VatAdjustmentAmount");
            }
        }

        public string VatAdjustmentAmountCode
        {
            get { return WrappedEntity.VatAdjustmentCode; }
            set
            {
                WrappedEntity.VatAdjustmentCode = value;
                this.OnPropertyChanged("VatAdjustmentAmountCode");
            }
        }

        /// <summary>
        /// Null until SetupApportionmentModes runs or the list is set directly. The
        /// FreightApportionment setter calls FirstOrDefault on it, so setting a mode before the
        /// list exists throws.
        /// </summary>
        public IList<FreightApportiomentMode> ApportionmentModes { get; set; }

        public string FreightApportionment
        {
            get { return WrappedEntity.ApportionmentMode; }
            set
            {
                WrappedEntity.ApportionmentMode = value;
                // The match on DisplayValue is exact and case-sensitive. A null or empty value, or
                // text that matches no mode, leaves the selection null while the text is still
                // stored. The field is written directly, so no SelectedApportionmentMode
                // notification comes from here.
                m_SelectedApportionmentMode = this.ApportionmentModes.FirstOrDefault(
                    x => !string.IsNullOrEmpty(value)
                         && !string.IsNullOrEmpty(x.DisplayValue) && x.DisplayValue.Equals(value));
                this.OnPropertyChanged("FreightApportionment");
            }
        }

        public FreightApportiomentMode SelectedApportionmentMode
        {
            get { return this.m_SelectedApportionmentMode; }
            set
            {
                m_SelectedApportionmentMode = value;
                // Routes the mode's DisplayValue through FreightApportionment, which stores the
                // text and searches the list again. If several modes share a DisplayValue, the
                // field ends up holding the first match. A null selection stores null text, and
                // the notifications fire in the order FreightApportionment, then
                // SelectedApportionmentMode.
                FreightApportionment = value?.DisplayValue;
                this.OnPropertyChanged("SelectedApportionmentMode");
            }
        }

        #endregion

        #region list object with some of the view object stuff removed

        /// <summary>
        /// Each view object wraps an entity from the entity's OtherAdditionsAndDeductions list, so
        /// edits to a row reach the entity. In this class, only RemoveBlankRows changes that list's
        /// membership.
        /// </summary>
        public BindingList<AdditionsAndDeductionsViewObject> OtherAdditionsAndDeductions { get; } = new BindingList<AdditionsAndDeductionsViewObject>();

        #endregion

        /// <summary>
        /// A null or empty child list leaves OtherAdditionsAndDeductions empty. The apportionment
        /// modes are not set here.
        /// </summary>
        public CdsValueBuildUpViewObject(ICdsValueBuildUp cdsValueBuildUp)
        {
            WrappedEntity = cdsValueBuildUp;

            this.SetupSubordinateList(OtherAdditionsAndDeductions, WrappedEntity.OtherAdditionsAndDeductions);
        }

        private void SetupSubordinateList<TViewObject, TDomainObject>(
            IList<TViewObject> listToPopulate,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // Appends one new view object per domain row to the target list and keeps any items
            // already there. Rows are sorted ascending on the property named Order through a
            // Dynamic LINQ string, so orders 3, 1, 2 produce rows 1, 2, 3. The domain list itself
            // is not reordered.
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            // for each in the domain
            foreach (var domainImplementor in domainBackingList.AsQueryable().OrderBy("Order"))
            {
                // A new thing to wrap around it
                var viewObject = new TViewObject();

                // wrap it in th view object
                viewObject.WrapEntity(domainImplementor);

                // add it to the collection
                listToPopulate.Add(viewObject);
            }
        }

        public void RemoveBlankRows()
        {
            RemoveBlankRows(OtherAdditionsAndDeductions, WrappedEntity.OtherAdditionsAndDeductions);
        }

        private void RemoveBlankRows<TViewObject, TDomainObject>(
            IList<TViewObject> listToFinalise,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // ToArray takes a snapshot so that removing rows does not disturb the Where
            // enumeration.
            var rowsToRemove = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!rowsToRemove.Any())
            {
                return;
            }

            // Each blank row is removed from the view list, and its wrapped entity is removed from
            // the domain list, which keeps the two lists in step. The remaining rows keep their
            // Order values, so gaps stay until ReorderSubordinateRows runs.
            foreach (var rowToRemove in rowsToRemove)
            {
                listToFinalise.Remove(rowToRemove);
                domainBackingList.Remove(rowToRemove.WrappedEntity);
            }
        }

        public void ReorderSubordinateRows()
        {
            if (this.OtherAdditionsAndDeductions == null)
            {
                return;
            }

            // Renumbers rows from 1 in their current list position and writes through to each
            // entity. Rows with orders 2, 5 and 9 become 1, 2 and 3.
            var order = 1;
            foreach (var orderedItem in this.OtherAdditionsAndDeductions)
            {
                orderedItem.Order = order++;
            }
        }

        /// <summary>
        /// If the entity already holds apportionment text, selects the first mode whose
        /// DisplayValue matches exactly. The selection goes through SelectedApportionmentMode,
        /// which writes the same text back and raises both notifications. With no stored text or no
        /// match, the current selection is left unchanged. The list must be non-null whenever
        /// stored text exists.
        /// </summary>
        public void SetupApportionmentModes(IList<FreightApportiomentMode> apportiomentModes)
        {
            this.ApportionmentModes = apportiomentModes;

            if (!string.IsNullOrEmpty(WrappedEntity.ApportionmentMode))
            {
                var storedMode = this.ApportionmentModes.FirstOrDefault(
                    x =>
                    !string.IsNullOrEmpty(x.DisplayValue) && x.DisplayValue.Equals(WrappedEntity.ApportionmentMode));
                if (storedMode != null)
                {
                    SelectedApportionmentMode = storedMode;
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// One entry in the apportionment list. Its DisplayValue is the text stored in the entity, and
    /// ToString returns it so that controls that show items through ToString display that text.
    /// </summary>
    public class FreightApportiomentMode
    {
        #region Properties

        public string DisplayValue { get; set; }

        #endregion

        public override string ToString()
        {
            return DisplayValue;
        }
    }
}
