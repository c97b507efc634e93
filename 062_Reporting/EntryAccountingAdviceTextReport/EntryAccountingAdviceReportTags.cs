/*
 * Collects the named text values for the entry accounting advice text report in a string-keyed
 * dictionary, with typed properties as a front end over the dictionary entries. Each property
 * stores and reads its value under the key that GetMemberName derives from a lambda selecting that
 * same property. Values set through a property therefore become entries of the dictionary itself,
 * visible to any code that uses the object as a Dictionary<string, object>. A value must be set
 * before it is read, because reading goes straight through the dictionary indexer. Two properties
 * hold lists of nested dictionaries rather than text.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.EntryAccountingAdviceTextReport
{
    using System.Collections.Generic;
    using CYRETIX.Common;

    /// <summary>
    /// Represents the report (placeholder) tags that will be populate for the entry accounting advice text report.
    /// </summary>
	internal class EntryAccountingAdviceReportTags : Dictionary<string, object>, IEntryAccountingAdviceReportTags
    {
        /// <summary>
        /// ReportTitle shows the pattern that every string property below repeats. Only the key
        /// expression changes from one property to the next.
        /// </summary>
        public string ReportTitle 
		{ 
			// The Dictionary indexer throws KeyNotFoundException when this tag has not been set
			// yet. Otherwise the stored object is returned as text through ToString.
			get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
			// Indexer assignment adds the key on first use and replaces the value afterwards, so
			// setting a tag twice keeps only the last value and never fails on a duplicate key.
			set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
		}

		public string RepType
		{
			get { return this[this.GetMemberName(o => o.RepType)].ToString(); }
			set { this[this.GetMemberName(o => o.RepType)] = value; }
		}

		public string ReportTime
		{
			get { return this[this.GetMemberName(o => o.ReportTime)].ToString(); }
			set { this[this.GetMemberName(o => o.ReportTime)] = value; }
		}

		public string ReportDate
		{
			get { return this[this.GetMemberName(o => o.ReportDate)].ToString(); }
			set { this[this.GetMemberName(o => o.ReportDate)] = value; }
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
		/// The acceptance date and time are separate entries, so each must be set on its own before
		/// it is read.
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

		public string DeclnUcr
		{
			get { return this[this.GetMemberName(o => o.DeclnUcr)].ToString(); }
			set { this[this.GetMemberName(o => o.DeclnUcr)] = value; }
		}

		public string DeclnPartNo
		{
			get { return this[this.GetMemberName(o => o.DeclnPartNo)].ToString(); }
			set { this[this.GetMemberName(o => o.DeclnPartNo)] = value; }
		}

		public string Mrn
		{
			get { return this[this.GetMemberName(o => o.Mrn)].ToString(); }
			set { this[this.GetMemberName(o => o.Mrn)] = value; }
		}

		/// <summary>
		/// PartyLabel, PartyTid and PartyName are filled as a group. In the X9 report this only
		/// happens when a consignor party is present; otherwise reading them throws
		/// KeyNotFoundException.
		/// </summary>
		public string PartyLabel
		{
			get { return this[this.GetMemberName(o => o.PartyLabel)].ToString(); }
			set { this[this.GetMemberName(o => o.PartyLabel)] = value; }
		}

		public string PartyTid
		{
			get { return this[this.GetMemberName(o => o.PartyTid)].ToString(); }
			set { this[this.GetMemberName(o => o.PartyTid)] = value; }
		}

		public string PartyName
		{
			get { return this[this.GetMemberName(o => o.PartyName)].ToString(); }
			set { this[this.GetMemberName(o => o.PartyName)] = value; }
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

		/// <summary>
		/// StatusLabel and Soe are set together. The X9 report skips both when the status of export
		/// entry code is null or empty.
		/// </summary>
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

		/// <summary>
		/// The package total is kept as a string like every other scalar tag, not as a number.
		/// </summary>
		public string TotPkgs
		{
			get { return this[this.GetMemberName(o => o.TotPkgs)].ToString(); }
			set { this[this.GetMemberName(o => o.TotPkgs)] = value; }
		}

		public string FasEpuTurn
		{
			get { return this[this.GetMemberName(o => o.FasEpuTurn)].ToString(); }
			set { this[this.GetMemberName(o => o.FasEpuTurn)] = value; }
		}

		public string TaxAmtFas
		{
			get { return this[this.GetMemberName(o => o.TaxAmtFas)].ToString(); }
			set { this[this.GetMemberName(o => o.TaxAmtFas)] = value; }
		}

		public string FasRar
		{
			get { return this[this.GetMemberName(o => o.FasRar)].ToString(); }
			set { this[this.GetMemberName(o => o.FasRar)] = value; }
		}

		public string FasRarDesc
		{
			get { return this[this.GetMemberName(o => o.FasRarDesc)].ToString(); }
			set { this[this.GetMemberName(o => o.FasRarDesc)] = value; }
		}

		public string PrintReference
		{
			get { return this[this.GetMemberName(o => o.PrintReference)].ToString(); }
			set { this[this.GetMemberName(o => o.PrintReference)] = value; }
		}

		/// <summary>
		/// Each list element is a dictionary of its own, so a transaction carries its own set of
		/// tag names and values rather than using the typed properties of this class.
		/// </summary>
		public IList<IDictionary<string, object>> SecurityTransactions
		{
			// The stored object is cast to the list type. A value of any other type stored under
			// this key makes the getter throw InvalidCastException, while a stored null comes back
			// as null without error.
			get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.SecurityTransactions)]; }
			set { this[this.GetMemberName(o => o.SecurityTransactions)] = value; }
		}

		public IList<IDictionary<string, object>> DefermentTransactions
		{
			// The same rules apply here as for SecurityTransactions: the tag must be set first,
			// and the value must be a list of dictionaries.
			get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.DefermentTransactions)]; }
			set { this[this.GetMemberName(o => o.DefermentTransactions)] = value; }
		}
    }
}
