/*
 * Holds the message and event names the module subscribes with. These are assignable static
 * fields, and each string value is what the other side must match.
 */
using CYRETIX.Sequoia.Client.Erts.Events;

namespace CYRETIX.Sequoia.Client.Erts.Constants
{
	internal static class SubscriptionMessageNames
	{
		internal static string ErtsReceiptCommittedMessageName = "ErtsReceiptCommitted";
		internal static string ErtsStatusChangeName ="publishQUANEBEXStatusChange";
		internal static string CimfsnEventName = "cimFsnReceived";

		internal static string QuanebexRecordFinalisedEventName = "quanebexRecordFinalised";
		internal static string QuanebexRecordUnFinalisedEventName = "quanebexRecordUnFinalised";
	}
}
