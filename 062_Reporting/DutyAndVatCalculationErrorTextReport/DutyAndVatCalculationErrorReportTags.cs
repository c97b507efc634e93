/*
 * Holds report tags as a string-keyed dictionary that a text renderer can consume directly, and
 * exposes typed properties over the same entries. Each property reads and writes the entry whose
 * key GetMemberName yields for that property, so typed access and dictionary access see the same
 * values.
 */
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.DutyAndVatCalculationErrorTextReport
{
    public class DutyAndVatCalculationErrorReportTags : Dictionary<string, object>, IDutyAndVatCalculationErrorReportTags
    {
        /// <summary>
        /// The getter casts the stored object, so a value of another type placed under this key
        /// through the dictionary makes the getter throw InvalidCastException.
        /// </summary>
        public IList<IDictionary<string, object>> ErrorMessages
        {
            get { return (IList<IDictionary<string, object>>) this[this.GetMemberName(o => o.ErrorMessages)]; }
            set { this[this.GetMemberName(o => o.ErrorMessages)] = value; }
        }

        /// <summary>
        /// Getters index the dictionary with no fallback. Reading a tag that was never set throws
        /// KeyNotFoundException, and a stored null makes ToString throw. Setters add or overwrite
        /// the entry.
        /// </summary>
        public string Ducr
        {
            get { return this[this.GetMemberName(o => o.Ducr)].ToString(); }
            set { this[this.GetMemberName(o => o.Ducr)] = value; }
        }

        public string DucrPart
        {
            get { return this[this.GetMemberName(o => o.DucrPart)].ToString(); }
            set { this[this.GetMemberName(o => o.DucrPart)] = value; }
        }

        public string PageRef
        {
            get { return this[this.GetMemberName(o => o.PageRef)].ToString(); }
            set { this[this.GetMemberName(o => o.PageRef)] = value; }
        }

        public string EntDate
        {
            get { return this[this.GetMemberName(o => o.EntDate)].ToString(); }
            set { this[this.GetMemberName(o => o.EntDate)] = value; }
        }

        public string EntTime
        {
            get { return this[this.GetMemberName(o => o.EntTime)].ToString(); }
            set { this[this.GetMemberName(o => o.EntTime)] = value; }
        }

        public string DeclarantEori
        {
            get { return this[this.GetMemberName(o => o.DeclarantEori)].ToString(); }
            set { this[this.GetMemberName(o => o.DeclarantEori)] = value; }
        }

        public string DeclarantName
        {
            get { return this[this.GetMemberName(o => o.DeclarantName)].ToString(); }
            set { this[this.GetMemberName(o => o.DeclarantName)] = value; }
        }

        public string ConsignorEori
        {
            get { return this[this.GetMemberName(o => o.ConsignorEori)].ToString(); }
            set { this[this.GetMemberName(o => o.ConsignorEori)] = value; }
        }

        public string ConsignorName
        {
            get { return this[this.GetMemberName(o => o.ConsignorName)].ToString(); }
            set { this[this.GetMemberName(o => o.ConsignorName)] = value; }
        }

        public string ConsigneeEori
        {
            get { return this[this.GetMemberName(o => o.ConsigneeEori)].ToString(); }
            set { this[this.GetMemberName(o => o.ConsigneeEori)] = value; }
        }

        public string ConsigneeName
        {
            get { return this[this.GetMemberName(o => o.ConsigneeName)].ToString(); }
            set { this[this.GetMemberName(o => o.ConsigneeName)] = value; }
        }
    }
}
