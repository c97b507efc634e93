/*
 * Keeps a set of report values in a string-keyed dictionary and puts typed properties over it.
 * Each getter and setter passes a lambda naming its own property to GetMemberName and uses the
 * returned string as the key. A value written through a property can therefore be read back either
 * through that property or through the dictionary indexer under the same key. Two properties hold
 * lists of dictionaries; every other property stores and returns a string. Nothing checks or
 * converts values on the way in, and no key exists until something sets it.
 */
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.DutyAndVatCalculationTextReport
{
    /// <summary>
    /// A new instance starts empty, so reading any property before its setter has run throws
    /// KeyNotFoundException from the dictionary indexer. Because the class is itself a
    /// Dictionary&lt;string, object&gt;, callers can also add keys of their own or overwrite a
    /// property's key with a value of another type through the indexer or Add; the properties do
    /// not guard against this.
    /// </summary>
    public class DutyAndVatCalculationReportTags : Dictionary<string, object>, IDutyAndVatCalculationReportTags
    {
        /// <summary>
        /// Each element is a separate dictionary of names to values, so this property carries a
        /// variable number of rows rather than a single value. The setter keeps the list reference
        /// it is given, so later changes to that list show up when this property is read.
        /// </summary>
        public IList<IDictionary<string, object>> HeaderTaxlines
        {
            get
            {
                // The cast succeeds when the stored value is null and then returns null. If some
                // other code stored a value of a different type under this key through the
                // indexer, the cast throws InvalidCastException.
                return (IList<IDictionary<string, object>>) this[this.GetMemberName(o => o.HeaderTaxlines)];
            }

            set
            {
                // Assigning through the indexer adds the key the first time and replaces the value
                // after that, so setting a property twice keeps only the last value and never
                // throws for a duplicate key as Add would.
                this[this.GetMemberName(o => o.HeaderTaxlines)] = value;
            }
        }

        /// <summary>
        /// Follows the same read and write rules as HeaderTaxlines, under its own key, so the two
        /// lists never share storage.
        /// </summary>
        public IList<IDictionary<string, object>> ItemDetails
        {
            get
            {
                // The getter must name the same member as the setter below, or it will look up a
                // key the setter never wrote.
                return (IList<IDictionary<string, object>>) this[this.GetMemberName(o => o.ItemDetails)];
            }

            set
            {
                this[this.GetMemberName(o => o.ItemDetails)] = value;
            }
        }

        /// <summary>
        /// Every string property from here on uses the same pattern: the setter stores the string
        /// as given, and the getter reads the stored object and calls ToString on it.
        /// </summary>
        public string Time
        {
            get
            {
                // If the stored object is a string, ToString returns it unchanged. If something
                // stored a non-string through the indexer, its own ToString decides the text; for
                // example, an int 5 comes back as "5". If the stored value is null, ToString
                // throws NullReferenceException, so a property set to null cannot be read back
                // through its getter.
                return this[this.GetMemberName(o => o.Time)].ToString();
            }

            set
            {
                // The value is stored without trimming or format checks, so any date or time
                // format the caller uses passes straight through.
                this[this.GetMemberName(o => o.Time)] = value;
            }
        }

        public string Date
        {
            get
            {
                // Date and Time are separate keys; setting one does not fill in the other.
                return this[this.GetMemberName(o => o.Date)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.Date)] = value;
            }
        }

        public string UserRef
        {
            get
            {
                return this[this.GetMemberName(o => o.UserRef)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.UserRef)] = value;
            }
        }

        public string Ducr
        {
            get
            {
                // Both accessors of a property must pass lambdas naming that same property,
                // because the key comes only from GetMemberName. If the two lambdas pointed at
                // different members, the getter would miss what the setter wrote.
                return this[this.GetMemberName(o => o.Ducr)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Ducr)] = value;
            }
        }

        public string DucrPart
        {
            get
            {
                // DucrPart is stored under its own key, separate from Ducr; neither property is
                // built from the other here.
                return this[this.GetMemberName(o => o.DucrPart)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DucrPart)] = value;
            }
        }

        public string PageRef
        {
            get
            {
                return this[this.GetMemberName(o => o.PageRef)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.PageRef)] = value;
            }
        }

        public string AirTrptCost
        {
            get
            {
                // Amounts are kept as strings, so nothing here rounds, parses or checks them.
                // Whatever text the caller sets is what is read back.
                return this[this.GetMemberName(o => o.AirTrptCost)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.AirTrptCost)] = value;
            }
        }

        /// <summary>
        /// The properties from here to InvRate come in sets of three with Curr, Amnt and Rate
        /// endings for several prefixes. Each property is an independent key, so nothing here
        /// checks that an amount has a matching currency or rate.
        /// </summary>
        public string FrtCurr
        {
            get
            {
                return this[this.GetMemberName(o => o.FrtCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.FrtCurr)] = value;
            }
        }

        public string FrtAmnt
        {
            get
            {
                return this[this.GetMemberName(o => o.FrtAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.FrtAmnt)] = value;
            }
        }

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

        public string DisCurr
        {
            get
            {
                return this[this.GetMemberName(o => o.DisCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DisCurr)] = value;
            }
        }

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

        public string DisRate
        {
            get
            {
                return this[this.GetMemberName(o => o.DisRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.DisRate)] = value;
            }
        }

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

        public string InsAmnt
        {
            get
            {
                return this[this.GetMemberName(o => o.InsAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InsAmnt)] = value;
            }
        }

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

        public string OthCurr
        {
            get
            {
                return this[this.GetMemberName(o => o.OthCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.OthCurr)] = value;
            }
        }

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

        public string VatCurr
        {
            get
            {
                return this[this.GetMemberName(o => o.VatCurr)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.VatCurr)] = value;
            }
        }

        public string VatAmnt
        {
            get
            {
                // VatAmnt is not worked out from VatRate or any other property in this class; it
                // holds exactly the string that was set.
                return this[this.GetMemberName(o => o.VatAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.VatAmnt)] = value;
            }
        }

        public string VatRate
        {
            get
            {
                return this[this.GetMemberName(o => o.VatRate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.VatRate)] = value;
            }
        }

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

        public string InvAmnt
        {
            get
            {
                return this[this.GetMemberName(o => o.InvAmnt)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.InvAmnt)] = value;
            }
        }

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
        /// Properties ending in 1 and 2 are two fixed slots with their own keys rather than an
        /// indexed collection. A third entry would need new properties here.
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
                return this[this.GetMemberName(o => o.EntTaxRev1)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntTaxRev1)] = value;
            }
        }

        /// <summary>
        /// EntMopCode1 is not tied to EntTtyCode1 by any code here; keeping a numbered set
        /// consistent is up to whoever sets these properties.
        /// </summary>
        public string EntMopCode1
        {
            get
            {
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
                return this[this.GetMemberName(o => o.EntMopCode2)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntMopCode2)] = value;
            }
        }

        /// <summary>
        /// These Item properties hold one value each for the whole instance, while ItemDetails
        /// holds a list. Writing them does not change any dictionary inside ItemDetails.
        /// </summary>
        public string ItemNo
        {
            get
            {
                return this[this.GetMemberName(o => o.ItemNo)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemNo)] = value;
            }
        }

        public string ItemPrc
        {
            get
            {
                return this[this.GetMemberName(o => o.ItemPrc)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemPrc)] = value;
            }
        }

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

        public string ItemCstmsVal
        {
            get
            {
                return this[this.GetMemberName(o => o.ItemCstmsVal)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemCstmsVal)] = value;
            }
        }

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

        public string ItemStatVal
        {
            get
            {
                return this[this.GetMemberName(o => o.ItemStatVal)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.ItemStatVal)] = value;
            }
        }

        /// <summary>
        /// TtyCode1, ItlnChgeTax1 and MopCode1 use keys separate from the EntTtyCode1, EntTaxRev1
        /// and EntMopCode1 group, so setting one group leaves the other unset.
        /// </summary>
        public string TtyCode1
        {
            get
            {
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
        /// EntDate and EntTime are stored apart from Date and Time, so each pair has to be set on
        /// its own.
        /// </summary>
        public string EntDate
        {
            get
            {
                return this[this.GetMemberName(o => o.EntDate)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntDate)] = value;
            }
        }

        public string EntTime
        {
            get
            {
                return this[this.GetMemberName(o => o.EntTime)].ToString();
            }

            set
            {
                this[this.GetMemberName(o => o.EntTime)] = value;
            }
        }

        public string GdsLocnCode
        {
            get
            {
                // Like every string property here, this getter throws KeyNotFoundException until
                // the setter has run at least once on this instance.
                return this[this.GetMemberName(o => o.GdsLocnCode)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.GdsLocnCode)] = value;
            }
        }
    }
}
