/*
 * Shows one delivery's proof-of-delivery details in a view, with an embedded grid of the release
 * notes it delivered. ShowDelivery flattens an ErtsDelivery into a QuanebexDeliveryViewObject,
 * gives that object's release-note list to the grid presenter as its data source, then binds the
 * view and hosts the grid inside it. Each release note becomes a row carrying piece counts, a
 * summary description and one location entry per inventory release. Closing publishes a
 * CloseViewEvent carrying the view, and HostClosed passes the host's closing on to the grid
 * presenter. The view objects raise PropertyChanged from each backing-field setter so bound
 * controls refresh.
 */
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ProofOfDelivery
{
	/// <summary>
	/// Coordinates the proof-of-delivery view and the release-note grid presenter; it holds no
	/// delivery data itself, only the view objects it hands to them.
	/// </summary>
	public class ProofOfDeliveryPresenter : IQuanebexProofOfDeliveryPresenter
	{
		public IQuanebexProofOfDeliveryView View { get; }
		public ICommand CloseCommand { get; }
		/// <summary>
		/// Grid presenter whose view is hosted inside View; ShowDelivery and BuildGrid dereference
		/// it without a null check.
		/// </summary>
		private readonly ISequoiaEntityGridPresenter<DeliveredReleaseNoteViewObject> m_ListPresenter;
		private readonly IEventAggregator m_EventAggregator;

		public ProofOfDeliveryPresenter(IQuanebexProofOfDeliveryView view, 
			ISequoiaEntityGridPresenter<DeliveredReleaseNoteViewObject> listPresenter, IEventAggregator eventAggregator, IDelegateCommandFactory commandFactory)
		{
			m_ListPresenter = listPresenter;
			m_EventAggregator = eventAggregator;
			View = view;

			// Created once per presenter; the handler ignores the command parameter.
			CloseCommand = commandFactory.CreateDelegateCommand<object>(CloseCommandHandler);
		}

		/// <summary>
		/// The grid is built and given its data before HostGrid, so the control placed in the view
		/// already has its columns and rows.
		/// </summary>
		public void ShowDelivery(ErtsDelivery ertsDeliveryToShow)
		{
			var viewObject = QuanebexDeliveryViewObject.Create(ertsDeliveryToShow);
			BuildGrid(viewObject);

			View.SetPresenter(this);
			View.SetBinding(viewObject);
			View.HostGrid(m_ListPresenter.View);
		}

		public void HostClosed()
		{
			// The null-conditional call tolerates a null grid presenter here, because the
			// constructor stores its argument unchecked.
			m_ListPresenter?.HostClosed();
		}

		private void BuildGrid(QuanebexDeliveryViewObject viewObject)
		{
			// Columns come from the named grid builder and are set up before the data source is
			// assigned.
			m_ListPresenter.BuildGrid(GridBuilderNames.DeliveredReleaseNotesGridBuilderName);
			// The grid receives the view object's own BindingList instance, not a copy, so list
			// changes made through that instance reach the grid's source.
			m_ListPresenter.DataSource = viewObject.DeliveredReleaseNotes;
		}

		private void CloseCommandHandler(object obj)
		{
			// The view itself is the payload so that a subscriber can tell which view to close;
			// this presenter closes nothing directly.
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}
	}

	/// <summary>
	/// Display-ready snapshot of a delivery: values are converted to strings when Create runs and
	/// are not read again from the business object afterwards.
	/// </summary>
	public class QuanebexDeliveryViewObject : INotifyPropertyChanged
	{
		private string m_DeliveredBy;
		private string m_DeliveredOn;
		private string m_DeliveryReference;
		private string m_Company;
		private string m_DriverName;
		private string m_IdentityReferenceType;
		private string m_IdentityReference;
		private string m_VehicleRegistration;
		private string m_CollectionNoteReference;

		public string DeliveredBy
		{
			get { return m_DeliveredBy; }
			set
			{
				m_DeliveredBy = value;
				OnPropertyChanged("DeliveredBy");
			}
		}

		public string DeliveredOn
		{
			get { return m_DeliveredOn; }
			set
			{
				m_DeliveredOn = value;
				OnPropertyChanged("DeliveredOn");
			}
		}

		public string DeliveryReference
		{
			get { return m_DeliveryReference; }
			set
			{
				m_DeliveryReference = value;
				OnPropertyChanged("DeliveryReference");
			}
		}

		public string Company
		{
			get { return m_Company; }
			set
			{
				m_Company = value;
				OnPropertyChanged("Company");
			}
		}

		public string DriverName
		{
			get { return m_DriverName; }
			set
			{
				m_DriverName = value;
				OnPropertyChanged("DriverName");
			}
		}

		public string IdentityReferenceType
		{
			get { return m_IdentityReferenceType; }
			set
			{
				m_IdentityReferenceType = value;
				OnPropertyChanged("IdentityReferenceType");
			}
		}

		public string IdentityReference
		{
			get { return m_IdentityReference; }
			set
			{
				m_IdentityReference = value;
				OnPropertyChanged("IdentityReference");
			}
		}

		public string VehicleRegistration
		{
			get { return m_VehicleRegistration; }
			set
			{
				m_VehicleRegistration = value;
				OnPropertyChanged("VehicleRegistration");
			}
		}

		public string CollectionNoteReference
		{
			get { return m_CollectionNoteReference; }
			set
			{
				m_CollectionNoteReference = value;
				OnPropertyChanged("CollectionNoteReference");
			}
		}

		/// <summary>
		/// An auto-property that raises no PropertyChanged, so replacing the list is not reported;
		/// only changes inside the BindingList are.
		/// </summary>
		public BindingList<DeliveredReleaseNoteViewObject> DeliveredReleaseNotes { get; set; }

		/// <summary>
		/// Builds the snapshot: the delivery date uses the current culture's short date pattern
		/// ("d"), and proof-of-delivery fields stay null when there is no proof record. Release
		/// notes are added in the order the delivery enumerates them.
		/// </summary>
		internal static QuanebexDeliveryViewObject Create(ErtsDelivery quanebexDeliveryBusinessObject)
		{
			var viewObject = new QuanebexDeliveryViewObject
			{
				DeliveredBy = quanebexDeliveryBusinessObject.DeliveredByUser.FullName,
				DeliveredOn = quanebexDeliveryBusinessObject.DeliveredOn.ToString("d"),
				DeliveryReference = quanebexDeliveryBusinessObject.Reference,
				DeliveredReleaseNotes = new BindingList<DeliveredReleaseNoteViewObject>()
			};

			// Setters raise PropertyChanged while this runs, but no handler can be attached yet to
			// the new object, so nothing is notified.
			PopulateProofOfDeliveryDetails(quanebexDeliveryBusinessObject, viewObject);
			foreach (var releaseNote in quanebexDeliveryBusinessObject.ErtsReleaseNotes)
			{
				viewObject.DeliveredReleaseNotes.Add(BuildDeliveredReleaseNoteViewObject(releaseNote));
			}

			return viewObject;
		}

		private static void PopulateProofOfDeliveryDetails(ErtsDelivery quanebexDeliveryBusinessObject, QuanebexDeliveryViewObject viewObject)
		{
			// Without a proof record, Company, DriverName and the other proof fields stay null and
			// show as blank, while release notes are still added by Create.
			if (BusinessObjectFunctions.IsBusinessObjectNull(quanebexDeliveryBusinessObject.ErtsProofOfDelivery))
			{
				return;
			}

			viewObject.Company = quanebexDeliveryBusinessObject.ErtsProofOfDelivery.Company;
			viewObject.DriverName = quanebexDeliveryBusinessObject.ErtsProofOfDelivery.Name;
			// The identification type is optional; skipping it leaves IdentityReferenceType null
			// instead of failing on .Name.
			if (quanebexDeliveryBusinessObject.ErtsProofOfDelivery.IdentificationReferenceType != null)
			{
				viewObject.IdentityReferenceType = quanebexDeliveryBusinessObject.ErtsProofOfDelivery.IdentificationReferenceType.Name;
			}

			viewObject.IdentityReference = quanebexDeliveryBusinessObject.ErtsProofOfDelivery.IdentificationReference;
			viewObject.VehicleRegistration = quanebexDeliveryBusinessObject.ErtsProofOfDelivery.VehicleRegistration;
			viewObject.CollectionNoteReference = quanebexDeliveryBusinessObject.ErtsProofOfDelivery.CollectionNoteReference;
		}

		/// <summary>
		/// Shed joins role and port code with a space, and Master joins prefix and master number
		/// with a hyphen; for example, prefix "125" and master "12345678" give "125-12345678".
		/// </summary>
		private static DeliveredReleaseNoteViewObject BuildDeliveredReleaseNoteViewObject(ErtsReleaseNote releaseNote)
		{
			var viewObject = new DeliveredReleaseNoteViewObject
			{
				DeliveredReleaseNoteLocations = new BindingList<DeliveredReleaseNoteLocationsViewObject>(),
				ReleaseNoteNumber = releaseNote.Reference,
				Shed = string.Format("{0} {1}", releaseNote.ErtsInventory.Badge.Role, releaseNote.ErtsInventory.Badge.UnLocation.IataPortCode),
				Master = string.Format("{0}-{1}", releaseNote.ErtsInventory.AirWaybillPrefix, releaseNote.ErtsInventory.AirWaybillMaster),
				House = releaseNote.ErtsInventory.AirWaybillHouse,
				SplitReference = releaseNote.ErtsInventory.AirWaybillSplitReference
			};

			// PiecesExpected is nullable; when it has no value, NumberOfPiecesExpected keeps its
			// default of 0.
			if (releaseNote.ErtsInventory.PiecesExpected.HasValue)
			{
				viewObject.NumberOfPiecesExpected = releaseNote.ErtsInventory.PiecesExpected.Value;
			}
			viewObject.NumberOfPiecesReceived = releaseNote.ErtsInventory.PiecesReceived;
			// Total over all inventory releases of the note; for example, releases of 3 and 2
			// pieces give 5, and a note with no releases gives 0.
			viewObject.NumberOfPiecesDelivered = releaseNote.ErtsInventoryReleases.Sum(x => x.PiecesDelivered);
			viewObject.Description = BuildDescription(releaseNote);

			foreach (var inventoryRelease in releaseNote.ErtsInventoryReleases)
			{
				viewObject.DeliveredReleaseNoteLocations.Add(BuildReleaseNoteLocationsViewObject(inventoryRelease));
			}

			return viewObject;
		}

		/// <summary>
		/// For example, a part release with 5 pieces delivered and 10 expected gives "PART RELEASE
		/// 5 of 10". When PiecesExpected has no value, appending the empty nullable adds nothing,
		/// giving "RELEASE 5 of " rather than the 0 shown in NumberOfPiecesExpected.
		/// </summary>
		private static string BuildDescription(ErtsReleaseNote releaseNote)
		{
			var result = new System.Text.StringBuilder();
			result.Append(releaseNote.IsPartRelease ? "PART RELEASE " : "RELEASE ");
			// Recomputes the same sum as NumberOfPiecesDelivered rather than reading it from the
			// row.
			result.Append(releaseNote.ErtsInventoryReleases.Sum(x => x.PiecesDelivered));
			result.Append(" of ");
			result.Append(releaseNote.ErtsInventory.PiecesExpected);
			return result.ToString();
		}

		/// <summary>
		/// Each inventory release produces one location entry; the reference always comes from the
		/// receipt, and the location name only when a warehouse location object is present,
		/// otherwise it stays null.
		/// </summary>
		private static DeliveredReleaseNoteLocationsViewObject BuildReleaseNoteLocationsViewObject(ErtsInventoryRelease inventoryRelease)
		{
			var viewObject = new DeliveredReleaseNoteLocationsViewObject
			{
				WarehouseLocationReference = inventoryRelease.ErtsInventoryReceipt.WarehouseLocationReference,
				NumberOfPieces = inventoryRelease.PiecesDelivered,
			};

			if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation))
			{
				viewObject.WarehouseLocation = inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation.Location;
			}

			return viewObject;
		}

		/// <summary>
		/// The null-conditional invoke reads the event once; with no subscribers, nothing is
		/// raised.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// One grid row per release note, with its per-location breakdown held as a nested list.
	/// </summary>
	public class DeliveredReleaseNoteViewObject : INotifyPropertyChanged
	{
		private string m_ReleaseNoteNumber;
		private string m_Shed;
		private string m_Master;
		private string m_House;
		private string m_SplitReference;
		private int m_NumberOfPiecesExpected;
		private int m_NumberOfPiecesReceived;
		private int m_NumberOfPiecesDelivered;
		/// <summary>
		/// Create in this file never assigns GrossWeight, so rows built there keep the default of
		/// 0.
		/// </summary>
		private decimal m_GrossWeight;
		private string m_Description;

		public string ReleaseNoteNumber
		{
			get { return m_ReleaseNoteNumber; }
			set
			{
				m_ReleaseNoteNumber = value;
				OnPropertyChanged("ReleaseNoteNumber");
			}
		}

		public string Shed
		{
			get { return m_Shed; }
			set
			{
				m_Shed = value;
				OnPropertyChanged("Shed");
			}
		}

		public string Master
		{
			get { return m_Master; }
			set
			{
				m_Master = value;
				OnPropertyChanged("Master");
			}
		}

		public string House
		{
			get { return m_House; }
			set
			{
				m_House = value;
				OnPropertyChanged("House");
			}
		}

		public string SplitReference
		{
			get { return m_SplitReference; }
			set
			{
				m_SplitReference = value;
				OnPropertyChanged("SplitReference");
			}
		}

		public int NumberOfPiecesExpected
		{
			get { return m_NumberOfPiecesExpected; }
			set
			{
				m_NumberOfPiecesExpected = value;
				OnPropertyChanged("NumberOfPiecesExpected");
			}
		}

		public int NumberOfPiecesReceived
		{
			get { return m_NumberOfPiecesReceived; }
			set
			{
				m_NumberOfPiecesReceived = value;
				OnPropertyChanged("NumberOfPiecesReceived");
			}
		}

		public int NumberOfPiecesDelivered
		{
			get { return m_NumberOfPiecesDelivered; }
			set
			{
				m_NumberOfPiecesDelivered = value;
				OnPropertyChanged("NumberOfPiecesDelivered");
			}
		}

		public decimal GrossWeight
		{
			get { return m_GrossWeight; }
			set
			{
				m_GrossWeight = value; 
				OnPropertyChanged("GrossWeight");
			}
		}

		public string Description
		{
			get { return m_Description; }
			set
			{
				m_Description = value;
				OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// An auto-property without change notification; only additions and removals inside the
		/// list are reported.
		/// </summary>
		public BindingList<DeliveredReleaseNoteLocationsViewObject> DeliveredReleaseNoteLocations { get; set; }

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// Pieces delivered from one inventory release, and the warehouse location they came from.
	/// </summary>
	public class DeliveredReleaseNoteLocationsViewObject : INotifyPropertyChanged
	{
		private int m_NumberOfPieces;
		private string m_WarehouseLocation;
		private string m_WarehouseLocationReference;

		public int NumberOfPieces
		{
			get { return m_NumberOfPieces; }
			set
			{
				m_NumberOfPieces = value;
				OnPropertyChanged("NumberOfPieces");
			}
		}

		public string WarehouseLocation
		{
			get { return m_WarehouseLocation; }
			set
			{
				m_WarehouseLocation = value;
				OnPropertyChanged("WarehouseLocation");
			}
		}

		public string WarehouseLocationReference
		{
			get { return m_WarehouseLocationReference; }
			set
			{
				m_WarehouseLocationReference = value;
				OnPropertyChanged("WarehouseLocationReference");
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
