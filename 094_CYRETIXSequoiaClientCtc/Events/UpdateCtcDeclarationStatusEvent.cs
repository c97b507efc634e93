/*
 * Composite event whose argument class identifies a declaration by trader reference and local
 * reference number, and carries the status to apply as text, numeric code and date.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
	using System;

	using CompositeEvent = CYRETIX.Sequoia.Composite.WinForms.Events.CompositeEvent<UpdateCtcDeclarationStatusEventArgs>;

	/// <summary>
	/// Event to update the status of a declaration
	/// </summary>
	public class UpdateCtcDeclarationStatusEvent : CompositeEvent
	{
	}

	public class UpdateCtcDeclarationStatusEventArgs
	{
		public string TraderReference { get; set; }

		public string LocalReferenceNumber { get; set; }

		public string Status { get; set; }

		public int StatusCode { get; set; }

		public DateTime StatusDate { get; set; }
	}
}
