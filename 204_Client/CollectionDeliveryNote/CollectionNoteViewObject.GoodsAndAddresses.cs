/*
 * Declares the collection note's cargo, route, transport reference and first collect-from address
 * lines as plain auto-properties with no logic, each tagged with the PrintCollectionDeliveryNote
 * marker. This part also adds the ISequoiaEntityWrapper, INotifyPropertyChanged and IHasDirtyData
 * interfaces to the class. The remaining address fields sit in CollectionNoteViewObject.cs.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.BusinessObjectModel.Common;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
	public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject, ISequoiaEntityWrapper, INotifyPropertyChanged, IHasDirtyData
	{
		/// <summary>
		/// Unlike SuppressConsigneeDetails, which carries the entity-property attributes, this flag
		/// carries only the print marker.
		/// </summary>
		[PrintCollectionDeliveryNote]
		public bool SuppressShipperDetails { get; set; }

		[PrintCollectionDeliveryNote]
		public bool PrintDriverPhotograph { get; set; }

		[PrintCollectionDeliveryNote]
		public string GoodsDescription { get; set; }

		[PrintCollectionDeliveryNote]
		public string PackagesAndMarks { get; set; }

		/// <summary>
		/// Nullable, so "not entered" (null) stays distinct from a count of zero.
		/// </summary>
		[PrintCollectionDeliveryNote]
		public int? NumberOfPackages { get; set; }

		[PrintCollectionDeliveryNote]
		public double? GrossWeight { get; set; }

		[PrintCollectionDeliveryNote]
		public string OtherInformation { get; set; }

		/// <summary>
		/// Origin and Destination hold lookup objects, not text, and are null when unset.
		/// </summary>
		[PrintCollectionDeliveryNote]
		public IUnLocationLookup Origin { get; set; }

		[PrintCollectionDeliveryNote]
		public IUnLocationLookup Destination { get; set; }

		[PrintCollectionDeliveryNote]
		public string Master { get; set; }

		[PrintCollectionDeliveryNote]
		public string House { get; set; }

		[PrintCollectionDeliveryNote]
		public string Split { get; set; }

		[PrintCollectionDeliveryNote]
		public string TransportDetails { get; set; }

		/// <summary>
		/// Collect From
		/// </summary>
		[PrintCollectionDeliveryNote]
		public string CollectFromName { get; set; }
		[PrintCollectionDeliveryNote]
		public string CollectFromStreet1 { get; set; }
		[PrintCollectionDeliveryNote]
		public string CollectFromStreet2 { get; set; }
		[PrintCollectionDeliveryNote]
		public string CollectFromStreet3 { get; set; }
	}

}
