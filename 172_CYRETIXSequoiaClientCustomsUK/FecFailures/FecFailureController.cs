/*
 * Lets the user tick which FEC instructions have failed for a SAD header or a declaration item,
 * then creates or deletes FecFailure records to match. Rows combine the existing failures with the
 * instructions tied to the declaration type and are shown in FecConfirmationDialog. After any
 * result but Cancel, each row's Confirmed flag is compared with whether it already has a record.
 * Nothing is saved here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK.FecFailures
{
    public class FecFailureController
    {
        public static void ConfirmFecFailures(DeclarationItem declarationItem)
        {
            var displayRows = GetDisplayRows(declarationItem);

            // Cancel leaves the existing failure records untouched; any other dialog result
            // applies the ticks.
            if (ShowFecConfirmationDialog(displayRows) == DialogResult.Cancel)
                return;

            AddAndRemoveFecFailureRecords(displayRows, fecInstruction => FecFailure.Create(fecInstruction, declarationItem));
        }

        public static void ConfirmFecFailures(SadHeader sadHeader)
        {
            var displayRows = GetDisplayRows(sadHeader);

            if (ShowFecConfirmationDialog(displayRows) == DialogResult.Cancel)
                return;

            AddAndRemoveFecFailureRecords(displayRows, fecInstruction => FecFailure.Create(fecInstruction, sadHeader));
        }

        /// <summary>
        /// Only rows whose tick differs from their stored state change. A ticked row with no record
        /// calls confirmAction to create one, an unticked row with a record deletes it, and rows
        /// that already match are skipped.
        /// </summary>
        private static void AddAndRemoveFecFailureRecords(List<FecFailureDialogRow> displayRows, Action<FecInstruction> confirmAction)
        {
            foreach (var fecFailureDialogRow in displayRows)
            {
                if (fecFailureDialogRow.Confirmed)
                {
                    if (fecFailureDialogRow.FecFailure.IsBusinessObjectNull())
                        confirmAction(fecFailureDialogRow.FecInstruction);
                }
                else
                {
                    if (!fecFailureDialogRow.FecFailure.IsBusinessObjectNull())
                        fecFailureDialogRow.FecFailure.Delete();
                }
            }
        }

        private static DialogResult ShowFecConfirmationDialog(List<FecFailureDialogRow> displayRows)
        {
            var fecConfirmationDialog = new FecConfirmationDialog();
            // The displayRows list itself becomes the data source, so ticks made in the dialog
            // land in the same list the callers read afterwards.
            fecConfirmationDialog.DisplayBindingSource.Clear();
            fecConfirmationDialog.DisplayBindingSource.DataSource = displayRows;
            return fecConfirmationDialog.ShowDialog();
        }

        private static List<FecFailureDialogRow> GetDisplayRows(SadHeader sadHeader)
        {
            // Header-level rows ask the declaration type for instructions with true; item-level
            // rows pass false.
            return SetupDisplayRows(sadHeader.FecFailures, sadHeader.Declaration.DeclarationType.GetAssociatedFecInstructions(true));
        }

        private static List<FecFailureDialogRow> GetDisplayRows(DeclarationItem item)
        {
            return SetupDisplayRows(item.FecFailures, item.SadHeader.Declaration.DeclarationType.GetAssociatedFecInstructions(false));
        }

        /// <summary>
        /// Example: an existing failure for instruction A, with associated instructions A and B,
        /// gives row A ticked with its record and row B unticked without one. Instructions are
        /// matched with ==, so A appears only once.
        /// </summary>
        private static List<FecFailureDialogRow> SetupDisplayRows(IList<FecFailure> confirmedFailures, EntityList<FecInstruction> unConfirmedInstructions)
        {
            var displayRows = new List<FecFailureDialogRow>();
            foreach (var fecFailure in confirmedFailures)
            {
                displayRows.Add(new FecFailureDialogRow(fecFailure));
            }
            foreach (var instruction in unConfirmedInstructions)
            {
                if (displayRows.Find(fecFailure => fecFailure.FecInstruction == instruction) == null)
                    displayRows.Add(new FecFailureDialogRow(instruction));
            }
            // Rows are ordered by instruction name with string.Compare, whether they came from
            // failures or from instructions.
            displayRows.Sort((fecFailure1, fecFailure2) => string.Compare(fecFailure1.Name, fecFailure2.Name));

            return displayRows;
        }
    }

    /// <summary>
    /// One grid row. Confirmed is the value the checkbox column edits, and Name reads through to
    /// the instruction.
    /// </summary>
    public class FecFailureDialogRow
    {
        public FecInstruction FecInstruction { get; private set; }
        public FecFailure FecFailure { get; private set; }
        public string Name { get { return FecInstruction.Name; } }
        public bool Confirmed { get; set; }

        public FecFailureDialogRow(FecFailure failure)
        {
            FecFailure = failure;
            Confirmed = true;
            FecInstruction = failure.FecInstruction;
        }

        public FecFailureDialogRow(FecInstruction instruction)
        {
            FecFailure = null;
            Confirmed = false;
            FecInstruction = instruction;
        }
    }
}
