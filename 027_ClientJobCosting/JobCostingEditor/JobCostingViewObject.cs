/*
 * Wraps a job costing header entity for a WinForms editor, exposing its fields and running totals
 * as bindable properties and keeping a BindingList of charge line view objects in step with the
 * header's ChargeLines collection. Property setters and the PropertyChanged events of every
 * wrapped charge line pass through OnPropertyChanged, which re-raises the event and sets IsDirty;
 * IsFinalised is the exception and never marks the object dirty. The constructor wraps the
 * existing lines in DisplayOrder order and then clears IsDirty. ReloadChargeLines, AddChargeLines
 * and ModifyChargeLines match lines by Id, replacing them in both the entity collection and the
 * view list. TearDown passes on to each charge line view object's own TearDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
	public class JobCostingViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IJobCostingHeader m_WrappedEntity;
		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_LookupService;

		private decimal m_OutstandingCosts;
		private decimal m_OutstandingSales;
		private decimal m_ActualCosts;
		private decimal m_ActualSales;
		private decimal m_TotalCosts;
		private decimal m_TotalSales;
		private decimal m_ProfitOrLoss;
		/// <summary>
		/// Starts null, so the first assignment of either true or false always gets through the
		/// check in the IsFinalised setter. Afterwards it holds the last value set through that
		/// setter, not the entity's current value.
		/// </summary>
		private bool?   m_FinalisedPrevState;
		/// <summary>
		/// Handed unchanged to every charge line view object this class creates.
		/// </summary>
		private bool    m_DefaultSalesValuesToAccrual;

		public bool                                      IsDirty         { get; set; }
		public bool?                                     IsValid         { get; set; }
		public bool                                      IsValidated     { get; set; }
		public IList<IValidationError>                   ValidationErrors { get; set; }
		public ISequoiaEntity                            WrappedEntity   { get { return m_WrappedEntity; } }
		public BindingList<JobCostingChargeLineViewObject> ChargeList    { get; set; }

		public decimal? ChargeableWeight
		{
			get { return m_WrappedEntity.ChargeableWeight; }
			set
			{
				m_WrappedEntity.ChargeableWeight = value;
				OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<JobCostingViewObject>(x => x.ChargeableWeight));
			}
		}

		public bool IsFinalised
		{
			get { return m_WrappedEntity.IsFinalised; }
			set
			{
				// The comparison is against the last value set here. If SetFinalised has changed
				// the entity since then, setting that same earlier value again is ignored.
				if (m_FinalisedPrevState != value)
				{
					m_FinalisedPrevState       = value;
					m_WrappedEntity.IsFinalised = value;
					OnPropertyChangedWithNoIsDirty(CYRETIX.Common.Utilities.GetMemberName<JobCostingViewObject>(x => x.IsFinalised));
				}  
			}
		}

		public decimal OutstandingCosts 
		{
			get { return m_OutstandingCosts; }
			set {
				m_OutstandingCosts = value;
				OnPropertyChanged("OutstandingCosts");
			}
		}
		public decimal OutstandingSales 
		{
			get { return m_OutstandingSales; }
			set {
				m_OutstandingSales = value;
				OnPropertyChanged("OutstandingSales");
			}
		}
		public decimal ActualCosts 
		{
			get { return m_ActualCosts; }
			set {
				m_ActualCosts = value;
				OnPropertyChanged("ActualCosts");
			}
		}
		public decimal ActualSales 
		{
			get { return m_ActualSales; }
			set {
				m_ActualSales = value;
				OnPropertyChanged("ActualSales");
			}
		}
		public decimal TotalCosts 
		{
			get { return m_TotalCosts; }
			set {
				m_TotalCosts = value;
				OnPropertyChanged("TotalCosts");
			}
		}
		public decimal TotalSales 
		{
			get { return m_TotalSales; }
			set {
				m_TotalSales = value;
				OnPropertyChanged("TotalSales");
			}
		}

		public decimal ProfitOrLoss
		{
			get { return m_ProfitOrLoss; }
			set {
				m_ProfitOrLoss = value;
				OnPropertyChanged("ProfitOrLoss");
				// IsProfitOrLossNegativeValue is derived from ProfitOrLoss, so it must be
				// re-announced whenever ProfitOrLoss changes. For example, setting -5 makes it
				// true.
				OnPropertyChanged("IsProfitOrLossNegativeValue");
			}
		}

		public bool IsProfitOrLossNegativeValue
		{
			get { return ProfitOrLoss < 0; }
		}

		public ChargeLineColumnLockViewObject ChargeLineColumnLock { get; } =
			new ChargeLineColumnLockViewObject();

		public JobCostingViewObject(
			IDomainEntitiesProvider domainEntitiesProvider,
			IJobCostingHeader       jobCostingHeader,
			ILookupDialogService    lookupDialogService,
			ISequoiaEntityLookupService lookupService,
			bool                        defaultSalesValuesToAccrual)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupDialogService    = lookupDialogService;
			m_LookupService          = lookupService;
			m_DefaultSalesValuesToAccrual = defaultSalesValuesToAccrual;

			m_WrappedEntity = jobCostingHeader;

			// Raises PropertyChanged once for each public property. Each raise sets IsDirty, which
			// is cleared again at the end of the constructor.
			UpdateAllProperties();
			ChargeList = new BindingList<JobCostingChargeLineViewObject>();

			// Insertion positions run 0, 1, 2 and so on, so the lines end up in the list in
			// ascending DisplayOrder.
			var i = 0;
			foreach (var chargeLine in jobCostingHeader.ChargeLines.OrderBy(x => x.DisplayOrder))
			{
				CreateChargeLine(chargeLine, i);
				i++;
			}

			// Clears the dirty flag set by UpdateAllProperties, so a freshly opened header does
			// not show as modified.
			IsDirty = false;
		}

		public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
		{
			// This method never sets IsValidated itself. Unless a caller sets it, every call
			// re-runs entity validation; once it is true, the stored ValidationErrors are returned
			// without checking again.
			if (!IsValidated)
			{
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				IsValid = !ValidationErrors.Any();

				// When a UI context is supplied, the IsValid notification is posted asynchronously
				// through SafeInvokeAsync. Otherwise it is raised on the calling thread.
				if (PropertyChanged != null)
					if (uiContext != null)
						uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
					else
						PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
			}

			return ValidationErrors;
		}

		public JobCostingChargeLineViewObject AddChargeLine()
		{
			// supress adding new lines if an empty record already exists
			if (ChargeList.Any())
			{
				// Only the last row is checked, so a row without a charge code higher in the list
				// does not block a new one. A null return means nothing was added, and callers
				// must handle it.
				var emptyRecord = ChargeList.Last();
				if (emptyRecord != null && emptyRecord.ChargeCode == null)
				{
					return null;
				}
			}

			// The new order is the highest existing DisplayOrder plus one, so orders 1, 4, 2 give
			// 5. An empty collection gives 1, and gaps in the sequence are never refilled.
			var chargeLineDisplayOrder = 1;
			if (m_WrappedEntity.ChargeLines.Any())
			{
				chargeLineDisplayOrder = m_WrappedEntity.ChargeLines.Max(x => x.DisplayOrder) + 1;
			}

			var newChargeLine               = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeLine>();
			newChargeLine.DisplayOrder      = chargeLineDisplayOrder;
			newChargeLine.Parent            = WrappedEntity;

			m_WrappedEntity.ChargeLines.Add(newChargeLine);

			var viewObject = new JobCostingChargeLineViewObject(
				m_DomainEntitiesProvider,
				m_LookupDialogService, 
				m_LookupService,
				m_DefaultSalesValuesToAccrual);

			viewObject.AccrualStatusIcon = null;
			viewObject.SaleStatusIcon    = null;
			viewObject.WrapEntity(newChargeLine);

			// subscribe to OnPropertyChanged so that GUI's Save batton display proper status
			viewObject.PropertyChanged += OnPropertyChanged;

			ChargeList.Add(viewObject);

			return viewObject;
		}

		/// <summary>
		/// Charge line events are forwarded with the charge line as the sender, not this object.
		/// Any change on any line marks the whole header dirty.
		/// </summary>
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);

			IsDirty = true;
		}

		public void RemoveChargeLines(List<JobCostingChargeLineViewObject> chargeViewList)
		{
			// Each line is removed from the entity and from the view list before it is torn down.
			// IsDirty is not changed here.
			foreach(var viewObject in chargeViewList)
			{
				m_WrappedEntity.ChargeLines.Remove(viewObject.DomainObject);
				ChargeList.Remove(viewObject);
				viewObject.TearDown();
			}
		}

		public void ReloadChargeLines(IList<IChargeLine> chargeLines)
		{
			// The saved flag is restored at the end, so any change events raised while lines are
			// rewrapped do not alter the dirty state seen afterwards.
			var isDirty = IsDirty;
			// unwrap charge lines 
			foreach (var viewObject in ChargeList.Where(x => chargeLines.Any(y => y.Id == x.WrappedEntity.Id)).ToList())
			{
				viewObject.TearDown();
				ChargeList.Remove(viewObject);
			}

			var modelCollection = m_WrappedEntity.ChargeLines;
			foreach (var chargeLine in chargeLines)
			{
				// A line whose Id is already present is swapped for the new object; otherwise it
				// is appended. Either way the line ends up at the end of the entity collection.
				var old = modelCollection.FirstOrDefault(x => x.Id == chargeLine.Id);
				if (old != null)
				{
					modelCollection.Remove(old);
				}
				modelCollection.Add(chargeLine);
			}

			var displayIndex = 0;
			// Reloaded lines are inserted at positions 0 to n-1, ahead of the untouched rows. For
			// example, rows A, B, C with only C reloaded become C', A, B.
			foreach (var chargeLine in chargeLines.OrderBy(x => x.DisplayOrder))
			{
				CreateChargeLine(chargeLine, displayIndex);
				displayIndex++;
			}

			IsDirty = isDirty;
		}

		/// <summary>
		/// Works the same way as ReloadChargeLines, except that the lines are appended after the
		/// remaining rows and the dirty flag is left as the notifications set it.
		/// </summary>
		public void AddChargeLines(IList<IChargeLine> chargeLines)
		{
			foreach (var viewObject in ChargeList.Where(x => chargeLines.Any(y => y.Id == x.WrappedEntity.Id)).ToList())
			{
				viewObject.TearDown();
				ChargeList.Remove(viewObject);
			}

			var modelCollection = m_WrappedEntity.ChargeLines;
			foreach (var chargeLine in chargeLines)
			{
				var old = modelCollection.FirstOrDefault(x => x.Id == chargeLine.Id);
				if (old != null)
				{
					modelCollection.Remove(old);
				}
				modelCollection.Add(chargeLine);
			}
			
			// The count is taken after matching rows have been removed. If three rows remain, the
			// new lines go to positions 3, 4 and so on.
			var displayIndex = ChargeList == null || !ChargeList.Any() ? 0 : ChargeList.Count;
			foreach (var chargeLine in chargeLines.OrderBy(x => x.DisplayOrder) )
			{
				CreateChargeLine(chargeLine, displayIndex);
				displayIndex++;
			}
		}

		public void ModifyChargeLines(IList<IChargeLine> chargeLines)
		{
			foreach (var updatedChargeLine in chargeLines)
			{
				var chargeLineFromWrappedEntity =
					m_WrappedEntity.ChargeLines.FirstOrDefault(x => x.Id.Equals(updatedChargeLine.Id));

				if (chargeLineFromWrappedEntity != null)
				{
					// there seems to be no built-in way of replacing item in collection.
					var oldIndex = m_WrappedEntity.ChargeLines.IndexOf(chargeLineFromWrappedEntity);
					m_WrappedEntity.ChargeLines.RemoveAt(oldIndex);
					m_WrappedEntity.ChargeLines.Insert(oldIndex, updatedChargeLine);
				}

				// The view object keeps its place in the list and only swaps its entity. If no row
				// has this Id, nothing happens. Unlike CreateChargeLine, Parent is not set here.
				var jobCostingChargeLineViewObject = ChargeList.FirstOrDefault(x => x.WrappedEntity.Id.Equals(updatedChargeLine.Id));
				jobCostingChargeLineViewObject?.ReplaceWrappedEntity(updatedChargeLine);
			}
		}

		private void CreateChargeLine(IChargeLine chargeLine, int displayIndex)
		{
			var viewModelChargeLine = new JobCostingChargeLineViewObject(
				m_DomainEntitiesProvider,
				m_LookupDialogService,
				m_LookupService,
				m_DefaultSalesValuesToAccrual);

			viewModelChargeLine.WrapEntity(chargeLine);
			// Parent is assigned after WrapEntity, so the line points back at this header.
			chargeLine.Parent = WrappedEntity;

			// subscribe to OnPropertyChanged so that GUI's Save batton displays proper status
			viewModelChargeLine.PropertyChanged += OnPropertyChanged;

			viewModelChargeLine.AccrualStatus = chargeLine.Accrual?.AccrualStatus;
			viewModelChargeLine.SaleStatus    = chargeLine.Sale?.SaleStatus;

			ChargeList.Insert(displayIndex, viewModelChargeLine);
			// Resetting the bindings after every insert makes bound controls refresh the whole
			// list, once for each line added.
			ChargeList.ResetBindings();
		}

		private void UpdateAllProperties()
		{
			// Computed properties such as IsProfitOrLossNegativeValue are also announced. Each one
			// sets IsDirty along the way.
			var members = this.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
			foreach (var m in members)
			{
				OnPropertyChanged(m.Name);
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

			IsDirty = true;
		}

		/// <summary>
		/// Used by IsFinalised so that finalising or un-finalising does not count as an unsaved
		/// edit.
		/// </summary>
		private void OnPropertyChangedWithNoIsDirty(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public void TearDown()
		{
			// Only the children are torn down. The event subscriptions made here and the list
			// contents stay as they are.
			foreach (var item in ChargeList)
			{
				item.TearDown();
			}
		}

        /// <summary>
        /// Writes straight to the entity, with no PropertyChanged, no IsDirty change and no update
        /// to m_FinalisedPrevState.
        /// </summary>
        public void SetFinalised(bool finalised)
        {
            m_WrappedEntity.IsFinalised = finalised;
        }

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
