/*
 * Holds the values a report fills in for text generation as a string-keyed dictionary, with one
 * typed string property per tag. Each property reads and writes the dictionary entry whose key
 * comes from GetMemberName applied to a lambda selecting that same property, so property and entry
 * stay paired without hand-written key strings. Because the class is itself a Dictionary, a
 * consumer can enumerate every tag that has been set, while code written against
 * ISupervisingOfficeReportTags uses the properties. A tag exists only after its setter has run,
 * and reading it before then fails.
 */
using System.Collections.Generic;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.SupervisingOfficeTextReport
{
    /// <summary>
    /// Stores a list of tags that are passed from the report to the text generator.
    /// </summary>
    internal class SupervisingOfficeReportTags : Dictionary<string, object>, ISupervisingOfficeReportTags
    {
        /// <summary>
        /// Every property below follows the same pattern, so a new tag needs a getter and setter
        /// whose lambdas select the property itself; a lambda selecting a different property would
        /// make two properties share one key.
        /// </summary>
        public string ReportTitle
        {
            // The Dictionary indexer throws KeyNotFoundException when this tag was never set, and
            // ToString throws NullReferenceException when null was stored, so callers must set
            // each tag they later read, and with a non-null value.
            get { return this[this.GetMemberName(o => o.ReportTitle)].ToString(); }
            // Assigning through the indexer adds the entry or overwrites an existing one, so
            // setting a tag twice keeps the last value instead of raising a duplicate-key error.
            set { this[this.GetMemberName(o => o.ReportTitle)] = value; }
        }

        public string RepType
        {
            get { return this[this.GetMemberName(o => o.RepType)].ToString(); }
            set { this[this.GetMemberName(o => o.RepType)] = value; }
        }

        /// <summary>
        /// Time and date are kept as two independent string tags, and nothing here checks their
        /// format or that they describe the same moment.
        /// </summary>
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

        /// <summary>
        /// UserRef and EntRef are separate keys, as every property owns exactly one entry, so
        /// setting one never changes the other.
        /// </summary>
        public string UserRef
        {
            get { return this[this.GetMemberName(o => o.UserRef)].ToString(); }
            set { this[this.GetMemberName(o => o.UserRef)] = value; }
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

        /// <summary>
        /// Like ReportDate and ReportTime, the AcptncDtm value is held as two tags, Date and Time,
        /// each set on its own.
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

        /// <summary>
        /// The Prem* tags from PremName through PremCntry form a name, identifier and address block
        /// with four street lines; each is a separate entry, so an unused street line must still be
        /// set, for example to an empty string, before its getter is read.
        /// </summary>
        public string PremName
        {
            get { return this[this.GetMemberName(o => o.PremName)].ToString(); }
            set { this[this.GetMemberName(o => o.PremName)] = value; }
        }

        public string PremId
        {
            get { return this[this.GetMemberName(o => o.PremId)].ToString(); }
            set { this[this.GetMemberName(o => o.PremId)] = value; }
        }

        public string PremStreet1
        {
            get { return this[this.GetMemberName(o => o.PremStreet1)].ToString(); }
            set { this[this.GetMemberName(o => o.PremStreet1)] = value; }
        }

        public string PremStreet2
        {
            get { return this[this.GetMemberName(o => o.PremStreet2)].ToString(); }
            set { this[this.GetMemberName(o => o.PremStreet2)] = value; }
        }

        public string PremStreet3
        {
            get { return this[this.GetMemberName(o => o.PremStreet3)].ToString(); }
            set { this[this.GetMemberName(o => o.PremStreet3)] = value; }
        }

        public string PremStreet4
        {
            get { return this[this.GetMemberName(o => o.PremStreet4)].ToString(); }
            set { this[this.GetMemberName(o => o.PremStreet4)] = value; }
        }

        public string PremCity
        {
            get { return this[this.GetMemberName(o => o.PremCity)].ToString(); }
            set { this[this.GetMemberName(o => o.PremCity)] = value; }
        }

        public string PremPostCode
        {
            get { return this[this.GetMemberName(o => o.PremPostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.PremPostCode)] = value; }
        }

        public string PremCntry
        {
            get { return this[this.GetMemberName(o => o.PremCntry)].ToString(); }
            set { this[this.GetMemberName(o => o.PremCntry)] = value; }
        }

        /// <summary>
        /// The Spoff* tags repeat the Prem* layout with SpoffCode in place of PremId, and the same
        /// rule holds: each entry is absent until its setter runs.
        /// </summary>
        public string SpoffName
        {
            get { return this[this.GetMemberName(o => o.SpoffName)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffName)] = value; }
        }

        public string SpoffCode
        {
            get { return this[this.GetMemberName(o => o.SpoffCode)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffCode)] = value; }
        }

        public string SpoffStreet1
        {
            get { return this[this.GetMemberName(o => o.SpoffStreet1)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffStreet1)] = value; }
        }

        public string SpoffStreet2
        {
            get { return this[this.GetMemberName(o => o.SpoffStreet2)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffStreet2)] = value; }
        }

        public string SpoffStreet3
        {
            get { return this[this.GetMemberName(o => o.SpoffStreet3)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffStreet3)] = value; }
        }

        public string SpoffStreet4
        {
            get { return this[this.GetMemberName(o => o.SpoffStreet4)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffStreet4)] = value; }
        }

        public string SpoffCity
        {
            get { return this[this.GetMemberName(o => o.SpoffCity)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffCity)] = value; }
        }

        public string SpoffPostCode
        {
            get { return this[this.GetMemberName(o => o.SpoffPostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffPostCode)] = value; }
        }

        public string SpoffCntry
        {
            get { return this[this.GetMemberName(o => o.SpoffCntry)].ToString(); }
            set { this[this.GetMemberName(o => o.SpoffCntry)] = value; }
        }

        /// <summary>
        /// The X8 report fills this tag with the result of CheckMandatoryValue for the response's
        /// goods location code, so the stored text is what that check returns.
        /// </summary>
        public string GdsLocnCode
        {
            get { return this[this.GetMemberName(o => o.GdsLocnCode)].ToString(); }
            set { this[this.GetMemberName(o => o.GdsLocnCode)] = value; }
        }

        /// <summary>
        /// StatusLabel and Soe work as a label and value pair; the X8 report sets StatusLabel to
        /// the literal "Status" and Soe to a code from the response.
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

        public string TotPkgs
        {
            get { return this[this.GetMemberName(o => o.TotPkgs)].ToString(); }
            set { this[this.GetMemberName(o => o.TotPkgs)] = value; }
        }

        /// <summary>
        /// PartyLabel, PartyTid and PartyName are filled together; the X8 report sets them only
        /// when its consignor party is not empty, so when that party is empty these keys may be
        /// missing and their getters throw KeyNotFoundException.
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

        /// <summary>
        /// Entries exist only for setters that have run, and Dictionary enumeration order is not
        /// guaranteed to match the order of properties here, so consumers should look tags up by
        /// key.
        /// </summary>
        public string PrintReference
        {
            get { return this[this.GetMemberName(o => o.PrintReference)].ToString(); }
            set { this[this.GetMemberName(o => o.PrintReference)] = value; }
        }
    }
}
