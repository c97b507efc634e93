/*
 * Builds the DeclarationUcr string on a SadHeader from one year digit, an identifier, a '-' and a
 * trader reference. A static routine separately derives a training-mode UCR from an existing
 * declaration. CheckAndGenerateDucr is the automatic path: CanGenerateDucr decides whether to run,
 * asking ShouldUpdateDucr subscribers for some statuses. A UCR is then built, replaced by the UCR
 * of the earliest declaration in the same job, and PopulatePartNumber numbers the declarations
 * that share it. UpdateDucr is the explicit path, choosing the identifier by DucrConstruction,
 * import or export, and party account settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    public class GenerateDucr
    {
        /// <summary>
        /// UCR most recently written by CheckAndGenerateDucr; CanGenerateDucr compares it with the
        /// header's current value to notice that someone else changed the UCR.
        /// </summary>
        private string _LastCreatedDeclarationUcr;
        /// <summary>
        /// Once set, nothing in this class clears it, so automatic generation stays off for the
        /// life of this instance.
        /// </summary>
        private bool _StopUpdatingDucr;

        protected SadHeader SadHeader { get; set; }

        /// <summary>
        /// Raised by CanGenerateDucr when an existing UCR with a trader reference would be
        /// regenerated on a Created or ErrorsReported declaration; setting Cancel keeps the current
        /// UCR.
        /// </summary>
        public event EventHandler<CustomCancelEventArgs> ShouldUpdateDucr;

        internal GenerateDucr(SadHeader sadHeader)
        {
            SadHeader = sadHeader;
        }

        /// <summary>
        /// Writes to the training declaration the original UCR's prefix up to and including '-',
        /// then "MODE", a timestamp and one random character. The original UCR needs a '-': with
        /// none, IndexOf gives -1 and the Substring calls throw.
        /// </summary>
        internal static void GenerateTrainingModeDucr(Declaration originalDeclaration, Declaration trainingModeDeclaration)
        {
            var originalDucr = originalDeclaration.SadHeader.DeclarationUcr;
            var endOfEori = originalDucr.IndexOf('-');
            StringBuilder dd = null;
            // A '-' at index 15 means the prefix is kept as is; otherwise the part between the
            // first character and the '-' is replaced by a trader identity number.
            if (DoesDeclarationUcrContainValidEori(originalDucr, endOfEori)) dd = new StringBuilder(originalDucr.Substring(0, endOfEori + 1));
            else dd = FormatTrainingModeDucrFromAppropriateTraderIdentifier(originalDeclaration, originalDucr, endOfEori);

            dd.Append("MODE");
            var t = DateTime.Now;
            // Timestamp is the four-digit year, then month, day, hour, minute and second, each
            // padded to two digits (7 becomes "07"), from local time.
            dd.Append(t.Year);
            dd.Append(t.Month.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
            dd.Append(t.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
            dd.Append(t.Hour.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
            dd.Append(t.Minute.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
            dd.Append(t.Second.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
            var rand = new Random();
            var chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // Random.Next excludes its upper bound, so the index runs from 0 to 34 of the
            // character table.
            var randomIndex = rand.Next(0, 35);
            dd.Append(chars[randomIndex]);
            trainingModeDeclaration.SadHeader.DeclarationUcr = dd.ToString();

        }

        private static StringBuilder FormatTrainingModeDucrFromAppropriateTraderIdentifier(Declaration originalDeclaration, string originalDucr,
                                                                                    int endofEori)
        {
            // Keeps the original first character and '-': Remove cuts everything between index 1
            // and the first '-'. Insert then puts the identifier there, giving first character +
            // identifier + "-".
            var dd = new StringBuilder(originalDucr.Substring(0, endofEori + 1));
            dd.Remove(1, dd.ToString().IndexOf("-", StringComparison.Ordinal) - 1);
            // Uses the declarant's TraderIdentityNumber, falling back to the consignee's when the
            // declarant's is null or empty.
            string identifierToUseInDucr = String.IsNullOrEmpty(originalDeclaration.SadHeader.DeclarantParty.TraderIdentityNumber)
                                                   ? originalDeclaration.SadHeader.ConsigneeParty.TraderIdentityNumber
                                                   : originalDeclaration.SadHeader.DeclarantParty.TraderIdentityNumber;
            dd.Insert(1, identifierToUseInDucr);
            return dd;
        }

        private static bool DoesDeclarationUcrContainValidEori(string originalDeclarationUcr, int endOfEori)
        {
            // Substring(1, endOfEori) has length endOfEori, so this is true only when '-' sits at
            // index 15. That is one leading character plus a 14-character identifier.
            return originalDeclarationUcr.Substring(1, endOfEori).Length == 15;
        }

        /// <summary>
        /// Does nothing unless CanGenerateDucr allows it; otherwise it writes DeclarationUcr and,
        /// within a job, a part number.
        /// </summary>
        internal void CheckAndGenerateDucr()
        {
            if (CanGenerateDucr() == false)
            {
                return;
            }

            // "yy" formatted and cut to its second character gives the last digit of the year,
            // e.g. "5" for a year ending in 25, followed by the identifier, '-' and trimmed
            // reference.
            _LastCreatedDeclarationUcr = DateTime.Now.ToString("yy").Substring(1, 1) + GetEoriToUseInDucr() + "-" + SadHeader.TraderReference.Trim();

            // Picks the earliest-created declaration in the job that has a SadHeader or an
            // OfflineImport, so declarations in one job share that first declaration's UCR.
            var glastDeclaration = ( from declaration in
                SadHeader.Declaration.JobHeader.Declarations
                where !declaration.SadHeader.IsBusinessObjectNull() || !declaration.OfflineImport.IsBusinessObjectNull()
                orderby declaration.CreatedOn
                select declaration).FirstOrDefault();

            // The first declaration's own UCR is reused only when it is a different SadHeader.
            // When this header is the earliest, the freshly built value stands.
            if ((glastDeclaration.IsBusinessObjectNotNull()) && (glastDeclaration.SadHeader.IsBusinessObjectNotNull()) && 
                (glastDeclaration.SadHeader != SadHeader))
            {
                _LastCreatedDeclarationUcr = glastDeclaration.SadHeader.DeclarationUcr;
            }
            // Checked after the SadHeader case, so an offline import UCR on the earliest
            // declaration takes precedence.
            if ((glastDeclaration.IsBusinessObjectNotNull()) && (glastDeclaration.OfflineImport.IsBusinessObjectNotNull()))
            {
                _LastCreatedDeclarationUcr = glastDeclaration.OfflineImport.DeclarationUcr;
            }
            SadHeader.DeclarationUcr = _LastCreatedDeclarationUcr;
            if (!SadHeader.Declaration.JobHeader.IsBusinessObjectNull())
            {
                PopulatePartNumber();
            }
        }

        /// <summary>
        /// Numbers declarations in the job that share this UCR: with zero or one match there is no
        /// part number. Otherwise the highest existing three-digit prefix plus one is used.
        /// Existing part numbers must start with three digits, or Substring or Convert.ToInt32
        /// throw.
        /// </summary>
        private void PopulatePartNumber()
        {
            var listOfDeclarations = SadHeader.Declaration.JobHeader.Declarations.Where(
                    declaration => declaration.SadHeader.DeclarationUcr == SadHeader.DeclarationUcr ||
                                                       declaration.OfflineImport.DeclarationUcr == SadHeader.DeclarationUcr).
                    ToList();

            if (listOfDeclarations.Count <= 1)
                return;

            var partNoList = listOfDeclarations
                .Where(declaration => (!string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber)))
                .Select(declaration => Convert.ToInt32(declaration.SadHeader.DeclartionUcrPartNumber.Substring(0, 3))).ToList();

            // Union merges part numbers from SadHeaders and offline imports and drops duplicates,
            // which matters only for the count check; the max is the same.
            partNoList = partNoList.Union(listOfDeclarations.Where(
                    declaration => (!string.IsNullOrEmpty(declaration.OfflineImport.DeclarationUcrPartNumber)))
                    .Select(
                    declaration => Convert.ToInt32(declaration.OfflineImport.DeclarationUcrPartNumber.Substring(0, 3))).ToList()).ToList();

            if (partNoList.Count == 0)
            {
                SadHeader.DeclartionUcrPartNumber = "001";
                return;
            }

            int maxPartNumer = partNoList.Max();

            // Example: highest existing "007" gives "008". At 999 or above, the part number is
            // left unchanged.
            if (maxPartNumer < 999)
            {
                SadHeader.DeclartionUcrPartNumber = (maxPartNumer + 1).ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            }
        }

        /// <summary>
        /// Order of checks matters: a 16-character UCR with a reference is always regenerated
        /// first. Status-based regeneration comes next, then manual-edit detection, and the final
        /// rule needs a declarant identity number and a trader reference.
        /// </summary>
        private bool CanGenerateDucr()
        {
            if (SadHeader.IsBusinessObjectNull() || SadHeader.Declaration.IsBusinessObjectNull())
            {
                return false;
            }

            if (_StopUpdatingDucr)
            {
                return false;
            }

            // Length 16 matches year digit + 14-character identifier + '-' with no reference yet,
            // so appending the newly entered reference is allowed.
            if ((!string.IsNullOrEmpty(SadHeader.DeclarationUcr)) && (SadHeader.DeclarationUcr.Length == 16)
                && (!string.IsNullOrEmpty(SadHeader.TraderReference)))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(SadHeader.DeclarationUcr))
            {
                if (!string.IsNullOrEmpty(SadHeader.TraderReference))
                {
                    if ((SadHeader.Declaration.DeclarationStatus == DeclarationStatusDataRow.ErrorsReported(SadHeader.PersistenceManager))
                        || (SadHeader.Declaration.DeclarationStatus == DeclarationStatusDataRow.Created(SadHeader.PersistenceManager)))
                    {
                        return RaiseBeforeDeclarationUcrUpdate();
                    }
                }

                // A non-empty UCR that this instance never generated is treated as set elsewhere
                // and left alone.
                if (string.IsNullOrEmpty(_LastCreatedDeclarationUcr))
                {
                    return false;
                }

                // The UCR differs from what was last generated, so it was edited; the latch makes
                // every later call return false.
                if (_LastCreatedDeclarationUcr != SadHeader.DeclarationUcr)
                {
                    _StopUpdatingDucr = true;
                    return false;
                }
            }

            if (SadHeader.DeclarantParty.IsBusinessObjectNull() || string.IsNullOrEmpty(SadHeader.DeclarantParty.TradersIdentityNumber)
                || string.IsNullOrEmpty(SadHeader.TraderReference))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when nobody subscribes. Otherwise all handlers share one args object, and
        /// any of them setting Cancel to true (unless a later handler resets it) blocks the update.
        /// </summary>
        private bool RaiseBeforeDeclarationUcrUpdate()
        {
            if (ShouldUpdateDucr == null)
            {
                return true;
            }

            var eventArgs = new CustomCancelEventArgs { Cancel = false };
            ShouldUpdateDucr(this, eventArgs);
            return !eventArgs.Cancel;
        }

        /// <summary>
        /// For a 16-character UCR, takes the 14 characters after the year digit, dropping the
        /// trailing '-', so regeneration keeps the same identifier.
        /// </summary>
        private string GetEoriToUseInDucr()
        {
            if (!string.IsNullOrEmpty(SadHeader.DeclarationUcr) && SadHeader.DeclarationUcr.Length == 16)
            {
                return SadHeader.DeclarationUcr.Substring(1, 14);
            }

            // A linked declarant account that is not single-use supplies its Eori; otherwise the
            // declarant's TradersIdentityNumber is used.
            if (!SadHeader.DeclarantParty.Account.IsBusinessObjectNull() && !SadHeader.DeclarantParty.Account.IsSingleUse)
            {
                return SadHeader.DeclarantParty.Account.Eori;
            }

            return SadHeader.DeclarantParty.TradersIdentityNumber;
        }

        /// <summary>
        /// UseReference with a null or empty reference, and any other DucrConstruction value, leave
        /// the UCR untouched.
        /// </summary>
        public void UpdateDucr(DucrConstruction ducrConstruction, string reference)
        {
            if (ducrConstruction == DucrConstruction.UseDeclarantEori)
            {
                UpdateDeclarationUcrFromDeclarantsEori();
                return;
            }

            if ((ducrConstruction == DucrConstruction.UseReference) && (!string.IsNullOrEmpty(reference)))
            {
                UpdateDeclarationUcr(reference);
                return;
            }

            if (ducrConstruction == DucrConstruction.UseBox7Reference)
            {
                UpdateDeclarationUcrFromTraderReference();
                return;
            }
        }

        private void UpdateDeclarationUcrFromDeclarantsEori()
        {
            GenerateUcr(SadHeader.DeclarantParty.TradersIdentityNumber, SadHeader.TraderReference);
        }

        /// <summary>
        /// Leaves the UCR unchanged when no identifier is available. Example: identifier "GB123"
        /// and reference " AB " give year digit + "GB123-AB"; with no reference the value ends at
        /// '-'.
        /// </summary>
        private void GenerateUcr(string eori, string traderReference)
        {
            if (string.IsNullOrEmpty(eori))
            {
                return;
            }

            var year = DateTime.Now.ToString("yy").Substring(1, 1);
            SadHeader.DeclarationUcr = (!string.IsNullOrEmpty(traderReference)) ? year + eori + "-" + traderReference.Trim() : year + eori + "-";
        }

        private void UpdateDeclarationUcr(string reference)
        {
            if (SadHeader.Declaration.DeclarationType.IsImport)
            {
                UpdateImportDeclarationUcr(reference);
                return;
            }

            UpdateExportDeclarationUcr(reference);
        }

        private void UpdateExportDeclarationUcr(string reference)
        {
            // The consignor account's Eori is used only when the account exists, is not single-use
            // and its defaults opt in for exports. Otherwise the declarant's identity number is
            // used.
            if (!SadHeader.ConsignorParty.Account.IsBusinessObjectNull() && !SadHeader.ConsignorParty.Account.IsSingleUse && SadHeader.ConsignorParty.Account.DeclarationDefaults.UseEoriOnExportDeclarations)
            {
                GenerateUcr(SadHeader.ConsignorParty.Account.Eori, reference);
                return;
            }

            GenerateUcr(SadHeader.DeclarantParty.TradersIdentityNumber, reference);
        }

        private void UpdateImportDeclarationUcr(string reference)
        {
            // Same rule as for exports, but with the consignee's account and the import opt-in
            // flag.
            if (!SadHeader.ConsigneeParty.Account.IsBusinessObjectNull() && !SadHeader.ConsigneeParty.Account.IsSingleUse && SadHeader.ConsigneeParty.Account.DeclarationDefaults.UseEoriOnImportDeclarations)
            {
                GenerateUcr(SadHeader.ConsigneeParty.Account.Eori, reference);
                return;
            }

            GenerateUcr(SadHeader.DeclarantParty.TradersIdentityNumber, reference);
        }

        private void UpdateDeclarationUcrFromTraderReference()
        {
            if (SadHeader.Declaration.DeclarationType.IsImport)
            {
                UpdateImportDeclarationUcrFromTraderReference();
                return;
            }

            UpdateExportDeclarationUcrFromTraderReference();
        }

        private void UpdateExportDeclarationUcrFromTraderReference()
        {
            // Unlike the UseReference path, no DeclarationDefaults flag is checked: any
            // non-single-use consignor account supplies the Eori.
            if (!SadHeader.ConsignorParty.Account.IsBusinessObjectNull() && !SadHeader.ConsignorParty.Account.IsSingleUse)
            {
                GenerateUcr(SadHeader.ConsignorParty.Account.Eori, SadHeader.TraderReference);
                return;
            }

            GenerateUcr(SadHeader.DeclarantParty.TradersIdentityNumber, SadHeader.TraderReference);
        }

        private void UpdateImportDeclarationUcrFromTraderReference()
        {
            // Any non-single-use consignee account supplies the Eori, paired with the header's
            // TraderReference.
            if (!SadHeader.ConsigneeParty.Account.IsBusinessObjectNull() && !SadHeader.ConsigneeParty.Account.IsSingleUse)
            {
                GenerateUcr(SadHeader.ConsigneeParty.Account.Eori, SadHeader.TraderReference);
                return;
            }
            GenerateUcr(SadHeader.DeclarantParty.TradersIdentityNumber, SadHeader.TraderReference);
        }
    }

    /// <summary>
    /// Passed to ShouldUpdateDucr handlers; Cancel starts false and a handler sets it true to veto
    /// regeneration.
    /// </summary>
    public class CustomCancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
