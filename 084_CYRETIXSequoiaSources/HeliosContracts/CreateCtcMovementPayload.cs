/*
 * Data shapes for creating a CTC movement and for reading unread CTC and export notifications,
 * with no behaviour beyond construction. CreateCtcMovementPayload wraps one MovementToSave, which
 * nests two Party records, each with ContactDetails, and two PlaceofAction records. The response
 * types start with empty lists, so a fresh instance can be enumerated without a null check.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts
{
	/// <summary>
	/// TraderReference appears both here and inside MovementToSave, and nothing in these classes
	/// ties the two values together, so whoever fills the payload sets each one.
	/// </summary>
	public class CreateCtcMovementPayload
	{
		public string TraderReference { get; set; }

		public MovementToSave MovementToSave { get; set; }
	}

	public class MovementToSave
	{
		public string LocalReferenceNumber { get; set; }

		public string TraderReference { get; set; }

		public string MovementReferenceNumber { get; set; }

		public Party Consignor { get; set; }

		public Party Consignee { get; set; }

		public PlaceofAction PlaceOfLoading { get; set; }

		public PlaceofAction PlaceOfUnloading { get; set; }

		public string TransportType { get; set; }

		public string TransportId { get; set; }

		/// <summary>
		/// IsArrival and IsDeparture are independent flags; nothing here stops both being true or
		/// both being false.
		/// </summary>
		public bool IsArrival { get; set; }

		public bool IsDeparture { get; set; }

		/// <summary>
		/// The nullable transport date, status time and status code stay null when unset, rather
		/// than taking DateTime.MinValue or zero.
		/// </summary>
		public DateTime? TransportDate { get; set; }

		public string StatusText { get; set; }

		public DateTime? StatusTimeUtc { get; set; }

		public int? StatusCode { get; set; }
	}

	public class Party
	{
		 public string TradersIdentityNumber { get; set; }

		 public string Name { get; set; }

		 public string Street { get; set; }

		 public string PostCode { get; set; }

		 public string City { get; set; }

		 public string Country { get; set; }

		 public ContactDetails ContactDetails { get; set; }
	}

	public class ContactDetails
	{
		public string ContactName { get; set; }

		public string ContactPhoneNumber { get; set; }

		public string ContactEmail { get; set; }
	}

	public class PlaceofAction
	{
		public string UNLocode { get; set; }

		public string Country { get; set; }

		public string Location { get; set; }
	}

	class GetUnreadCtcNotificationsResponse
	{
		public GetUnreadCtcNotificationsResponse()
		{
			UnreadDeclarationMessages = new List<UnreadCtcMessage>();
		}
		public IList<UnreadCtcMessage> UnreadDeclarationMessages { get; set; }
	}
	class GetUnreadExportNotificationsResponse
	{
		public GetUnreadExportNotificationsResponse()
		{
			MessageIds = new List<Guid>();
		}
		public IList<Guid> MessageIds { get; set; }
	}
	class UnreadCtcMessage
	{
		public UnreadCtcMessage()
		{
			MessageIds = new List<Guid>();
		}
		public string TraderReference { get; set; }
		public IList<Guid> MessageIds { get; set; }
	}
}
