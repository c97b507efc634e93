/*
 * Holds the values for a supplementary declaration response report in a string-keyed dictionary,
 * with one typed property for each value. Each getter and setter gets its key from GetMemberName,
 * through a lambda that names its own member, and then reads or writes that entry in the
 * dictionary this class itself is. The typed properties and the dictionary indexer are two views
 * of the same entries. Enumerating or counting the dictionary shows only the entries that have
 * been assigned, including any added directly through the indexer. Two properties hold lists of
 * nested dictionaries for repeated rows, and every other property holds a string.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.SupplementaryDeclarationResponseTextReport
{
    using System.Collections.Generic;

    using CYRETIX.Common;
    /// <summary>
    ///  The tag class used when generating the supplementary declaration response report
    /// </summary>
    public class SupplementaryDeclarationResponseReportTags : Dictionary<string, object>, ISupplementaryDeclarationResponseReportTags
    {
        /// <summary>
        /// Gets or sets the HeaderTaxlines
        /// </summary>
        public IList<IDictionary<string, object>> HeaderTaxlines
        {
            get
            {
                // Casts the stored entry back to a list of row dictionaries. A cast does not copy,
                // so changes made to the returned list or to its rows show up in this tag set too.
                // A stored null comes back as null, and an entry of any other type throws
                // InvalidCastException.
                return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.HeaderTaxlines)];
            }

            set
            {
                // Adds the entry on first assignment and replaces it on later ones. The indexer
                // does not throw for an existing key, so assigning more than once is allowed. The
                // list reference is stored, not a copy of it.
                this[this.GetMemberName(o => o.HeaderTaxlines)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ItemDetails
        /// </summary>
        public IList<IDictionary<string, object>> ItemDetails
        {
            get
            {
                // Same cast as HeaderTaxlines, but the key comes from a lambda naming this member.
                // Each element is one nested dictionary, so per-row fields have no typed access
                // here and are looked up by string key.
                return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.ItemDetails)];
            }

            set
            {
                // Replaces any earlier list under this key rather than merging rows into it.
                this[this.GetMemberName(o => o.ItemDetails)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ReportTitle
        /// </summary>
        public string ReportTitle
        {
            get
            {
                // All string getters read the same way: fetch the entry, then call ToString. A
                // non-string value stored under this key still reads as text. For example, an int
                // 5 written through the indexer comes back as "5". The entry must exist and be
                // non-null before it is read.
                return this[this.GetMemberName(o => o.ReportTitle)].ToString();
            }

            set
            {
                // Stores the string as given, with no trimming, formatting or validation. An empty
                // string is kept as an empty entry.
                this[this.GetMemberName(o => o.ReportTitle)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Time
        /// </summary>
        public string Time
        {
            get
            {
                // Returns whatever text was stored for this member. It is a plain string, not read
                // from any clock and not parsed.
                return this[this.GetMemberName(o => o.Time)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Time)] = value;
            }
        }
        /// <summary>
        /// Has no summary but follows the same get and set pattern, with its key taken from
        /// GetMemberName for this member.
        /// </summary>
        public string RepType
        {
            get
            {
                return this[this.GetMemberName(o => o.RepType)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.RepType)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Date
        /// </summary>
        public string Date
        {
            get
            {
                // Date and Time are separate string properties, and neither getter parses, formats
                // or combines its value with the other.
                return this[this.GetMemberName(o => o.Date)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Date)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the UserRef
        /// </summary>
        public string UserRef
        {
            get
            {
                return this[this.GetMemberName(o => o.UserRef)].ToString();
            }

            set
            {
                // The dictionary accepts a null value here. A later read of this property then
                // fails inside ToString with NullReferenceException instead of returning null.
                this[this.GetMemberName(o => o.UserRef)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the DUCR
        /// </summary>
        public string Ducr
        {
            get
            {
                // The summary spells it DUCR while the property and lambda use Ducr. The key comes
                // from the lambda, so the summary's casing has no effect on lookups.
                return this[this.GetMemberName(o => o.Ducr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Ducr)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the DucrPart
        /// </summary>
        public string DucrPart
        {
            get
            {
                // Read independently of Ducr. Setting one never fills the other, and each must be
                // assigned before its own getter is used.
                return this[this.GetMemberName(o => o.DucrPart)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DucrPart)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the PageRef
        /// </summary>
        public string PageRef
        {
            get
            {
                // Reading a member that was never assigned throws KeyNotFoundException from the
                // dictionary indexer rather than returning an empty string.
                return this[this.GetMemberName(o => o.PageRef)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.PageRef)] = value;
            }
        }


        /// <summary>
        /// Gets or sets the EntRef
        /// </summary>
        public string EntRef
        {
            get
            {
                // Each getter calls GetMemberName again on every access; no key is cached in a
                // field.
                return this[this.GetMemberName(o => o.EntRef)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntRef)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the EntType
        /// </summary>
        public string EntType
        {
            get
            {
                return this[this.GetMemberName(o => o.EntType)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntType)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the TraderRef
        /// </summary>
        public string TraderRef
        {
            get
            {
                // Like the other reference properties, this keeps exactly the text it was given,
                // with no check on its length or format.
                return this[this.GetMemberName(o => o.TraderRef)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.TraderRef)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the EntRte
        /// </summary>
        public string EntRte
        {
            get
            {
                return this[this.GetMemberName(o => o.EntRte)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntRte)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the AirTrptCost
        /// </summary>
        public string AirTrptCost
        {
            get
            {
                // Kept as text like the other amounts, so storing or reading it involves no
                // numeric rounding, currency conversion or culture-specific formatting.
                return this[this.GetMemberName(o => o.AirTrptCost)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.AirTrptCost)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the FrtCurr
        /// </summary>
        public string FrtCurr
        {
            get
            {
                // For each prefix (Frt, Dis, Ins, Oth, Vat, Inv), the Curr, Amnt and Rate
                // properties are three independent string entries. Nothing here checks that they
                // are set together or that they agree.
                return this[this.GetMemberName(o => o.FrtCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.FrtCurr)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the FrtAmnt
        /// </summary>
        public string FrtAmnt
        {
            get
            {
                // An amount that was never assigned throws KeyNotFoundException when read, rather
                // than reading as zero.
                return this[this.GetMemberName(o => o.FrtAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.FrtAmnt)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the FrtRate
        /// </summary>
        public string FrtRate
        {
            get
            {
                return this[this.GetMemberName(o => o.FrtRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.FrtRate)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the DisCurr
        /// </summary>
        public string DisCurr
        {
            get
            {
                // Independent of FrtCurr: the lambdas name different members, and a value set on
                // one is not copied to the other.
                return this[this.GetMemberName(o => o.DisCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DisCurr)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the DisAmnt
        /// </summary>
        public string DisAmnt
        {
            get
            {
                return this[this.GetMemberName(o => o.DisAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DisAmnt)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the DisRate
        /// </summary>
        public string DisRate
        {
            get
            {
                // Stored as text, so the getter returns the rate exactly as written and performs
                // no arithmetic with the matching amount.
                return this[this.GetMemberName(o => o.DisRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DisRate)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the InsCurr
        /// </summary>
        public string InsCurr
        {
            get
            {
                return this[this.GetMemberName(o => o.InsCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InsCurr)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the InsAmnt
        /// </summary>
        public string InsAmnt
        {
            get
            {
                // Same ToString read as the other amounts, so a decimal stored through the indexer
                // reads back in the current culture's default text form.
                return this[this.GetMemberName(o => o.InsAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InsAmnt)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the InsRate
        /// </summary>
        public string InsRate
        {
            get
            {
                return this[this.GetMemberName(o => o.InsRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InsRate)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the OthCurr
        /// </summary>
        public string OthCurr
        {
            get
            {
                // Part of the Oth group, which follows the same pattern as the other charge groups
                // with no extra handling.
                return this[this.GetMemberName(o => o.OthCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.OthCurr)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the OthAmnt
        /// </summary>
        public string OthAmnt
        {
            get
            {
                return this[this.GetMemberName(o => o.OthAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.OthAmnt)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the OthRate
        /// </summary>
        public string OthRate
        {
            get
            {
                return this[this.GetMemberName(o => o.OthRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.OthRate)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the VatCurr
        /// </summary>
        public string VatCurr
        {
            get
            {
                // Not linked to any item-level value. ItemVatVal is a separate member with its own
                // lambda and entry.
                return this[this.GetMemberName(o => o.VatCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.VatCurr)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the VatAmnt
        /// </summary>
        public string VatAmnt
        {
            get
            {
                return this[this.GetMemberName(o => o.VatAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.VatAmnt)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the VatRate
        /// </summary>
        public string VatRate
        {
            get
            {
                // Returns the stored text only. This getter does no tax calculation from VatAmnt
                // or the item values.
                return this[this.GetMemberName(o => o.VatRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.VatRate)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the InvCurr
        /// </summary>
        public string InvCurr
        {
            get
            {
                return this[this.GetMemberName(o => o.InvCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InvCurr)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the InvAmnt
        /// </summary>
        public string InvAmnt
        {
            get
            {
                // The Inv group is read the same way as the other charge groups, so each of its
                // three values must be assigned before it is read.
                return this[this.GetMemberName(o => o.InvAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InvAmnt)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the InvRate
        /// </summary>
        public string InvRate
        {
            get
            {
                return this[this.GetMemberName(o => o.InvRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InvRate)] = value;
            }
        }
        /// <summary>
        /// The members ending in 1 and 2 are separate properties, each with its own lambda, and
        /// this class offers no indexed or looping access across them.
        /// </summary>
        public string EntTtyCode1
        {
            get
            {
                return this[this.GetMemberName(o => o.EntTtyCode1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntTtyCode1)] = value;
            }
        }

        public string EntTaxRev1
        {
            get
            {
                // Stored and read as text, with no numeric handling, like every other string
                // member here.
                return this[this.GetMemberName(o => o.EntTaxRev1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntTaxRev1)] = value;
            }
        }

        public string EntMopCode1
        {
            get
            {
                // Paired with EntTtyCode1 and EntTaxRev1 only by name. The class does not require
                // the three to be assigned together.
                return this[this.GetMemberName(o => o.EntMopCode1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntMopCode1)] = value;
            }
        }
        public string EntTtyCode2
        {
            get
            {
                // Second numbered set, read the same way as the first. Assigning set 1 leaves set
                // 2 unassigned, so reading it still throws KeyNotFoundException.
                return this[this.GetMemberName(o => o.EntTtyCode2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntTtyCode2)] = value;
            }
        }

        public string EntTaxRev2
        {
            get
            {
                // No summary, same pattern: the key comes from GetMemberName for this member.
                return this[this.GetMemberName(o => o.EntTaxRev2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntTaxRev2)] = value;
            }
        }

        public string EntMopCode2
        {
            get
            {
                // Last member of the second numbered set, with the same null and missing-entry
                // behaviour as the rest.
                return this[this.GetMemberName(o => o.EntMopCode2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntMopCode2)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the DefTot
        /// </summary>
        public string DefTot
        {
            get
            {
                // Totals are stored as supplied text. This class does not add up item or tax
                // values to produce them.
                return this[this.GetMemberName(o => o.DefTot)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DefTot)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ImmTot
        /// </summary>
        public string ImmTot
        {
            get
            {
                // Independent of DefTot. Neither total is derived from the other here.
                return this[this.GetMemberName(o => o.ImmTot)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ImmTot)] = value;
            }
        }

        public string RevPaybl
        {
            get
            {
                // No summary, same pattern as the other string members, with no calculation from
                // the totals.
                return this[this.GetMemberName(o => o.RevPaybl)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.RevPaybl)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the FirstDan
        /// </summary>
        public string FirstDan
        {
            get
            {
                // FirstDan and SecondDan are two independent entries. Neither falls back to the
                // other when one is unset.
                return this[this.GetMemberName(o => o.FirstDan)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.FirstDan)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the SecondDan
        /// </summary>
        public string SecondDan
        {
            get
            {
                return this[this.GetMemberName(o => o.SecondDan)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.SecondDan)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ItemNo
        /// </summary>
        public string ItemNo
        {
            get
            {
                // These item fields sit at the top level beside ItemDetails. A value set here is a
                // different entry from any row dictionary inside ItemDetails, and setting one does
                // not update the other.
                return this[this.GetMemberName(o => o.ItemNo)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemNo)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ItemPrc
        /// </summary>
        public string ItemPrc
        {
            get
            {
                // Item fields follow the same rule as the header fields: the entry must be
                // assigned and non-null before it is read.
                return this[this.GetMemberName(o => o.ItemPrc)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemPrc)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ItemVatVal
        /// </summary>
        public string ItemVatVal
        {
            get
            {
                return this[this.GetMemberName(o => o.ItemVatVal)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemVatVal)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ItemCstmsVal
        /// </summary>
        public string ItemCstmsVal
        {
            get
            {
                // Each item value is held as text, so no totals are accumulated from these fields
                // in this class.
                return this[this.GetMemberName(o => o.ItemCstmsVal)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemCstmsVal)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ItemLcncVal
        /// </summary>
        public string ItemLcncVal
        {
            get
            {
                return this[this.GetMemberName(o => o.ItemLcncVal)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemLcncVal)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the ItemStatVal
        /// </summary>
        public string ItemStatVal
        {
            get
            {
                // Last of the item value fields. It is read with ToString like the rest.
                return this[this.GetMemberName(o => o.ItemStatVal)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemStatVal)] = value;
            }
        }
        public string TtyCode1
        {
            get
            {
                // Separate from EntTtyCode1: the lambdas name different members, so item-level and
                // header-level values are read and written through their own entries.
                return this[this.GetMemberName(o => o.TtyCode1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.TtyCode1)] = value;
            }
        }

        public string ItlnChgeTax1
        {
            get
            {
                // No summary, same pattern, with ToString applied on read.
                return this[this.GetMemberName(o => o.ItlnChgeTax1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItlnChgeTax1)] = value;
            }
        }

        public string MopCode1
        {
            get
            {
                // Paired with TtyCode1 and ItlnChgeTax1 only by name. Nothing enforces that the
                // three are set together.
                return this[this.GetMemberName(o => o.MopCode1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.MopCode1)] = value;
            }
        }
        public string TtyCode2
        {
            get
            {
                // Second numbered item set. It is assigned and read independently of set 1.
                return this[this.GetMemberName(o => o.TtyCode2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.TtyCode2)] = value;
            }
        }

        public string ItlnChgeTax2
        {
            get
            {
                return this[this.GetMemberName(o => o.ItlnChgeTax2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItlnChgeTax2)] = value;
            }
        }

        public string MopCode2
        {
            get
            {
                return this[this.GetMemberName(o => o.MopCode2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.MopCode2)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the Cpc
        /// </summary>
        public string Cpc
        {
            get
            {
                // Stored exactly as assigned, with no check on its length or content.
                return this[this.GetMemberName(o => o.Cpc)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Cpc)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Pref
        /// </summary>
        public string Pref
        {
            get
            {
                // Reading this before it is assigned throws KeyNotFoundException, as with every
                // other member.
                return this[this.GetMemberName(o => o.Pref)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Pref)] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Comm
        /// </summary>
        public string Comm
        {
            get
            {
                // Holds text only. Any lookup or validation of the value happens outside this
                // class.
                return this[this.GetMemberName(o => o.Comm)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Comm)] = value;
            }
        }
        /// <summary>
        /// Gets or sets the Orig
        /// </summary>
        public string Orig
        {
            get
            {
                // Last of the string entries. Like every other string getter here, it converts
                // with ToString and needs the entry to be assigned and non-null.
                return this[this.GetMemberName(o => o.Orig)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Orig)] = value;
            }
        }
    }
}
