/*
 * Holds the values of the entry exception report in one string-keyed dictionary, with a typed
 * property for each tag. The tag setters in this folder fill it, such as ErrorMessageTags and
 * HeaderFooterTags, by writing through these properties. Each property reads and writes the entry
 * whose key GetMemberName yields for that property, so its getter and setter always share one key.
 * The entries themselves are plain objects, so every string getter turns its stored value back
 * into text with ToString.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.EntryExceptionReport
{
	#region References

	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Common;

	#endregion

	/// <summary>
	/// Serializable together with the serialization constructor below, so a tag set can be
	/// serialized and rebuilt with all its entries.
	/// </summary>
	[Serializable]
	public class EntryExceptionReportTags : Dictionary<string, object>, IEntryExceptionReportTags
	{
		/// <summary>
		/// Starts empty: no tag, not even ExceptionDetails, has an entry until its setter runs, so
		/// a getter called first throws KeyNotFoundException from the Dictionary indexer.
		/// </summary>
		public EntryExceptionReportTags() { }

		/// <summary>
		/// Used when deserializing: the runtime calls this protected constructor and the base
		/// Dictionary restores its entries from info.
		/// </summary>
		protected EntryExceptionReportTags(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Rows of the exception detail section, each row a dictionary of its own; ErrorMessageTags
		/// appends one row per message line under the key ErrorMsg. Nothing in this class creates
		/// the list, so one must be assigned before any row is added.
		/// </summary>
		public IList<IDictionary<string, object>> ExceptionDetails
		{
			// Direct cast: a stored value that is not an IList of dictionaries throws
			// InvalidCastException, while a stored null comes back as null.
			get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.ExceptionDetails)]; }
			set { this[this.GetMemberName(o => o.ExceptionDetails)] = value; }
		}
		/// <summary>
		/// Every string tag from here down follows the same pattern, differing only in the key that
		/// GetMemberName gives for it.
		/// </summary>
		public string ReportTitle
		{
			// A tag set to null throws NullReferenceException here instead of returning null; a
			// string set through the setter comes back unchanged.
			get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
			set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
		}
		/// <summary>
		/// HeaderFooterTags stores the report time here as a 24-hour HH:mm string, and Date below
		/// as dd/MM/yyyy.
		/// </summary>
		public string Time
		{
			get { return this[this.GetMemberName(o => o.Time)].ToString(); }
			set { this[this.GetMemberName(o => o.Time)] = value; }
		}
		public string RepType
		{
			get { return this[this.GetMemberName(o => o.RepType)].ToString(); }
			set { this[this.GetMemberName(o => o.RepType)] = value; }
		}
		public string Date
		{
			get { return this[this.GetMemberName(o => o.Date)].ToString(); }
			set { this[this.GetMemberName(o => o.Date)] = value; }
		}
		public string EntRef
		{
			get { return this[this.GetMemberName(o => o.EntRef)].ToString(); }
			set { this[this.GetMemberName(o => o.EntRef)] = value; }
		}
		public string EntType
		{
			get { return this[this.GetMemberName(o => o.EntType)].ToString(); }
			set { this[this.GetMemberName(o => o.EntType)] = value; }
		}
		public string EntVerNo
		{
			get { return this[this.GetMemberName(o => o.EntVerNo)].ToString(); }
			set { this[this.GetMemberName(o => o.EntVerNo)] = value; }
		}
		public string UserRef
		{
			get { return this[this.GetMemberName(o => o.UserRef)].ToString(); }
			set { this[this.GetMemberName(o => o.UserRef)] = value; }
		}
		public string Roe
		{
			get { return this[this.GetMemberName(o => o.Roe)].ToString(); }
			set { this[this.GetMemberName(o => o.Roe)] = value; }
		}
		public string GdsEpuNo
		{
			get { return this[this.GetMemberName(o => o.GdsEpuNo)].ToString(); }
			set { this[this.GetMemberName(o => o.GdsEpuNo)] = value; }
		}
		public string Ics
		{
			get { return this[this.GetMemberName(o => o.Ics)].ToString(); }
			set { this[this.GetMemberName(o => o.Ics)] = value; }
		}
		public string PageRef
		{
			get { return this[this.GetMemberName(o => o.PageRef)].ToString(); }
			set { this[this.GetMemberName(o => o.PageRef)] = value; }
		}
		/// <summary>
		/// Acceptance date and time are two separate string tags, as are GdsArrDtmDate and
		/// GdsArrDtmTime, so whoever sets them formats each part on its own.
		/// </summary>
		public string AcptncDtmDate
		{
			get { return this[this.GetMemberName(o => o.AcptncDtmDate)].ToString(); }
			set { this[this.GetMemberName(o => o.AcptncDtmDate)] = value; }
		}
		public string AcptncDtmTime
		{
			get { return this[this.GetMemberName(o => o.AcptncDtmTime)].ToString(); }
			set { this[this.GetMemberName(o => o.AcptncDtmTime)] = value; }
		}
		public string AcptncEpuNo
		{
			get { return this[this.GetMemberName(o => o.AcptncEpuNo)].ToString(); }
			set { this[this.GetMemberName(o => o.AcptncEpuNo)] = value; }
		}
		public string DecltTid
		{
			get { return this[this.GetMemberName(o => o.DecltTid)].ToString(); }
			set { this[this.GetMemberName(o => o.DecltTid)] = value; }
		}
		public string SubmitTurn
		{
			get { return this[this.GetMemberName(o => o.SubmitTurn)].ToString(); }
			set { this[this.GetMemberName(o => o.SubmitTurn)] = value; }
		}
		public string TdrOwnRefEnt
		{
			get { return this[this.GetMemberName(o => o.TdrOwnRefEnt)].ToString(); }
			set { this[this.GetMemberName(o => o.TdrOwnRefEnt)] = value; }
		}
		public string DeclnUcr1
		{
			get { return this[this.GetMemberName(o => o.DeclnUcr1)].ToString(); }
			set { this[this.GetMemberName(o => o.DeclnUcr1)] = value; }
		}
		public string DeclnUcr2
		{
			get { return this[this.GetMemberName(o => o.DeclnUcr2)].ToString(); }
			set { this[this.GetMemberName(o => o.DeclnUcr2)] = value; }
		}
		public string Mrn
		{
			get { return this[this.GetMemberName(o => o.Mrn)].ToString(); }
			set { this[this.GetMemberName(o => o.Mrn)] = value; }
		}
		public string ConsignLabel
		{
			get { return this[this.GetMemberName(o => o.ConsignLabel)].ToString(); }
			set { this[this.GetMemberName(o => o.ConsignLabel)] = value; }
		}
		public string ConsignTid
		{
			get { return this[this.GetMemberName(o => o.ConsignTid)].ToString(); }
			set { this[this.GetMemberName(o => o.ConsignTid)] = value; }
		}
		public string ConsignName
		{
			get { return this[this.GetMemberName(o => o.ConsignName)].ToString(); }
			set { this[this.GetMemberName(o => o.ConsignName)] = value; }
		}
		public string MasterUcr
		{
			get { return this[this.GetMemberName(o => o.MasterUcr)].ToString(); }
			set { this[this.GetMemberName(o => o.MasterUcr)] = value; }
		}
		public string InvySysId
		{
			get { return this[this.GetMemberName(o => o.InvySysId)].ToString(); }
			set { this[this.GetMemberName(o => o.InvySysId)] = value; }
		}
		public string GdsLocnCode
		{
			get { return this[this.GetMemberName(o => o.GdsLocnCode)].ToString(); }
			set { this[this.GetMemberName(o => o.GdsLocnCode)] = value; }
		}
		public string StatusLabel
		{
			get { return this[this.GetMemberName(o => o.StatusLabel)].ToString(); }
			set { this[this.GetMemberName(o => o.StatusLabel)] = value; }
		}
		public string Soe
		{
			get { return this[this.GetMemberName(o => o.Soe)].ToString(); }
			set { this[this.GetMemberName(o => o.Soe)] = value; }
		}
		public string TotPkgs
		{
			get { return this[this.GetMemberName(o => o.TotPkgs)].ToString(); }
			set { this[this.GetMemberName(o => o.TotPkgs)] = value; }
		}
		public string GdsArrDtmTime
		{
			get { return this[this.GetMemberName(o => o.GdsArrDtmTime)].ToString(); }
			set { this[this.GetMemberName(o => o.GdsArrDtmTime)] = value; }
		}
		public string GdsArrDtmDate
		{
			get { return this[this.GetMemberName(o => o.GdsArrDtmDate)].ToString(); }
			set { this[this.GetMemberName(o => o.GdsArrDtmDate)] = value; }
		}
		public string Comment
		{
			get { return this[this.GetMemberName(o => o.Comment)].ToString(); }
			set { this[this.GetMemberName(o => o.Comment)] = value; }
		}
		/// <summary>
		/// HeaderFooterTags sets this to the empty string, so after that step a read returns empty
		/// text rather than throwing.
		/// </summary>
		public string PrintReference
		{
			get { return this[this.GetMemberName(o => o.PrintReference)].ToString(); }
			set { this[this.GetMemberName(o => o.PrintReference)] = value; }
		}
	}
}
