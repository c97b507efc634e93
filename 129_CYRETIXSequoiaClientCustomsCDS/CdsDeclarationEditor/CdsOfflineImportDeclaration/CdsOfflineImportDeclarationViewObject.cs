/*
 * Wraps an offline import declaration entity for data binding. Most properties read from and write
 * straight to the entity, and each setter raises PropertyChanged. Because OnPropertyChanged also
 * sets IsDirty, any change made through a setter marks the object dirty. A few properties
 * translate values: the declaration type selection fills in SubType, a missing acceptance date is
 * stored as DateTime.MinValue, and the selected warehouse site writes its lookup into
 * WarehouseSite. SetAvailableWarehouseSites rebuilds the site list and picks the entry that
 * matches the entity's site.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration
{
	public class CdsOfflineImportDeclarationViewObject : INotifyPropertyChanged
	{
		public ICdsOfflineImportDeclaration WrappedEntity { get; }

        public System.Guid Id => WrappedEntity.Id;
        /// <summary>
        /// Set to true by every change notification and never cleared in this class, so whoever
        /// saves the object has to reset it.
        /// </summary>
        public bool IsDirty { get; set; }

		public string SubType
		{
			get { return WrappedEntity.SubType; }
			set
			{
				WrappedEntity.SubType = value;
				OnPropertyChanged(nameof(SubType));
			}
		}

		public IList<DeclarationTypeViewObject> AvailableDeclarationTypes { get; set; }
		private string m_SelectedDeclarationType;
		public string SelectedDeclarationType
		{
			get { return m_SelectedDeclarationType; }
			set
			{
				m_SelectedDeclarationType = value;
				// At least three characters are needed. "ABCD" sets SubType to "ABC", while "AB",
				// "" or null set it to null. Going through the SubType setter also raises its own
				// notification.
				this.SubType = !string.IsNullOrEmpty(m_SelectedDeclarationType) && m_SelectedDeclarationType.Length > 2
					? m_SelectedDeclarationType.Substring(0, 3)
					: null;
				OnPropertyChanged(nameof(SelectedDeclarationType));
			}
		}

        /// <summary>
        /// Shows as "Name [ShortCode]", or null when there is no trader. The AuthorisedTrader
        /// setter raises a notification for this property so bound displays refresh.
        /// </summary>
        public string AuthorisedTraderDisplayValue => AuthorisedTrader == null ? null : $"{AuthorisedTrader.Name} [{AuthorisedTrader.ShortCode}]";

		public IAccountLookup AuthorisedTrader
		{
			get { return WrappedEntity.AuthorisedTrader; }
			set
			{
				WrappedEntity.AuthorisedTrader = value;
				OnPropertyChanged(nameof(AuthorisedTraderDisplayValue));
				OnPropertyChanged(nameof(AuthorisedTrader));
			}
		}

		/// <summary>
		/// Get-only and filled only by SetAvailableWarehouseSites.
		/// </summary>
		public List<WarehouseSiteViewObject> AvailableWarehouseSites { get; } = new List<WarehouseSiteViewObject>();
		
		public IList<string> AvailableAgentBranchReferences { get; set; } = new List<string>();

		public System.DateTime? OfflineAcceptanceDate
		{
			// DateTime.MinValue on the entity stands for no date, so it appears here as null and
			// null is written back as MinValue.
			get { return (WrappedEntity.OfflineAcceptanceDate == System.DateTime.MinValue) ? (System.DateTime?) null : WrappedEntity.OfflineAcceptanceDate; }
			set
			{
				WrappedEntity.OfflineAcceptanceDate = value ?? System.DateTime.MinValue;
				OnPropertyChanged(nameof(OfflineAcceptanceDate));
			}
		}

		public bool IsCfsp
		{
			get { return WrappedEntity.IsCfsp; }
			set
			{
				WrappedEntity.IsCfsp = value;
				OnPropertyChanged(nameof(IsCfsp));
			}
		}

		public string UniqueConsignmentReference
		{
			get { return WrappedEntity.UniqueConsignmentReference; }
			set
			{
				WrappedEntity.UniqueConsignmentReference = value;
				OnPropertyChanged(nameof(UniqueConsignmentReference));
			}
		}
		public string UniqueConsignmentReferencePart
		{
			get { return WrappedEntity.UniqueConsignmentReferencePart; }
			set
			{
				WrappedEntity.UniqueConsignmentReferencePart = value;
				OnPropertyChanged(nameof(UniqueConsignmentReferencePart));
			}
		}

		public string LocalReferenceNumber
		{
			get { return WrappedEntity.LocalReferenceNumber; }
			set
			{
				WrappedEntity.LocalReferenceNumber = value;
				OnPropertyChanged(nameof(LocalReferenceNumber));
			}
		}   

		public string MovementReferenceNumber
		{
			get { return WrappedEntity.MovementReferenceNumber; }
			set
			{
				WrappedEntity.MovementReferenceNumber = value;
				OnPropertyChanged(nameof(MovementReferenceNumber));
			}
		}

		public string CustomsProcedureCode
		{
			get { return WrappedEntity.CustomsProcedureCode; }
			set
			{
				WrappedEntity.CustomsProcedureCode = value;
				OnPropertyChanged(nameof(CustomsProcedureCode));
			}
		}

		public string WarehouseAuthorisation
		{
			get { return WrappedEntity.WarehouseAuthorisation; }
			set
			{
				WrappedEntity.WarehouseAuthorisation = value;
				OnPropertyChanged(nameof(WarehouseAuthorisation));
			}
		}

		public IWarehouseSiteLookup WarehouseSite
		{
			get { return WrappedEntity.WarehouseSite; }
			set
			{
				WrappedEntity.WarehouseSite = value;
				OnPropertyChanged(nameof(WarehouseSite));
			}
		}

		/// <summary>
		/// Kept separately from the entity's WarehouseSite and only synced from it in
		/// SetAvailableWarehouseSites.
		/// </summary>
		private WarehouseSiteViewObject m_SelectedWarehouseSite;
		public WarehouseSiteViewObject SelectedWarehouseSite
		{
			get
			{
				return m_SelectedWarehouseSite;
			}
			set
			{
				m_SelectedWarehouseSite = value;
				// Setting null clears the entity's site as well.
				WarehouseSite = value?.WrappedEntity;
				OnPropertyChanged(nameof(SelectedWarehouseSite));
			}
		}

		public string AgentBranchReference
		{
			get { return WrappedEntity.AgentBranchReference; }
			set
			{
				WrappedEntity.AgentBranchReference = value;
				OnPropertyChanged(nameof(AgentBranchReference));
			}
		}

        public bool IsDeleted => WrappedEntity.IsDeleted;

        public bool UseDataElementLabelName { get; set; }

		public Dictionary<string, string> DataElementsLabelNames { get; set; } = new Dictionary<string, string>();

		public CdsOfflineImportDeclarationViewObject(ICdsOfflineImportDeclaration wrappedEntity)
		{
			WrappedEntity = wrappedEntity;
		}
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Force IsDirty for all properties
			IsDirty = true;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The selection is written to the field directly, so no notification fires and IsDirty
		/// stays unchanged. When the entity has no site, the previous selection is kept even though
		/// the list has been replaced.
		/// </summary>
		public void SetAvailableWarehouseSites(List<IWarehouseSiteLookup> warehouseSiteLookups)
		{
			AvailableWarehouseSites.Clear();
			AvailableWarehouseSites.AddRange(warehouseSiteLookups.Select(x => new WarehouseSiteViewObject(x)));

			if (WrappedEntity.WarehouseSite != null)
			{
				m_SelectedWarehouseSite = GetSelectedWarehouseSite();
			}
		}

		private WarehouseSiteViewObject GetSelectedWarehouseSite()
		{
			// Matches on a site's display value equal to the entity site's ShortCode. If nothing
			// matches, the result is null.
			return  WrappedEntity.WarehouseSite == null ? null : AvailableWarehouseSites.FirstOrDefault(x => x.WarehouseSiteDisplayValue == WrappedEntity.WarehouseSite.ShortCode); 
		}
	}
}
