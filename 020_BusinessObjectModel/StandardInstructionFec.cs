/*
 * Represents a failure attached to an FecInstruction and tied to either a SadHeader or a
 * DeclarationItem through a separate link row for each kind. The public Create overloads build the
 * base row and then relate it to its target. Relating to one kind of target detaches the other
 * link, so at most one link points anywhere. The navigation properties return the null entity when
 * no link row exists, and Delete flags both link rows as deleted.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using FensaFen.Persistence;
using System.Data;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class FecFailure : FecFailureDataRow {
        private FecFailure() : this(null) { }

        public FecFailure(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Reads through the SadHeaderFecFailure link row, so callers get the null entity rather
        /// than null when no header is linked; setting it re-links and raises the change
        /// notification.
        /// </summary>
        public SadHeader SadHeader {
            get {
                if (SadHeaderFecFailure.IsNullEntity)
                    return PersistenceManager.GetNullEntity<SadHeader>();
                return SadHeaderFecFailure.SadHeader;
            }
            set {
                RelateToSadHeader(value);
                OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
            }
        }

        public DeclarationItem DeclarationItem {
            get {
                if (DeclarationItemFecFailure.IsNullEntity)
                    return PersistenceManager.GetNullEntity<DeclarationItem>();
                return DeclarationItemFecFailure.DeclarationItem;
            }
            set {
                RelateToDeclarationItem(value);
                OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
            }
        }

        /// <summary>
        /// Relates after the private Create, so the new row already has its instruction and the
        /// PersistenceManager that RelateToSadHeader uses.
        /// </summary>
        public static FecFailure Create(FecInstruction instruction, SadHeader sadHeader) {
            FecFailure fec = Create(instruction);
            fec.RelateToSadHeader(sadHeader);
            return fec;
        }

        public static FecFailure Create(FecInstruction instruction, DeclarationItem item) {
            FecFailure fec = Create(instruction);
            fec.RelateToDeclarationItem(item);
            return fec;
        }

        /// <summary>
        /// Clears any DeclarationItem link first; a link row is created only when none exists, so
        /// repeated calls retarget the same row.
        /// </summary>
        internal void RelateToSadHeader(SadHeader sadHeader) {
            if (!DeclarationItemFecFailure.IsNullEntity) {
                DeclarationItemFecFailure.DeclarationItem = PersistenceManager.GetNullEntity<DeclarationItem>();
                DeclarationItemFecFailure.FecFailure = PersistenceManager.GetNullEntity<FecFailure>();
            }


            if (SadHeaderFecFailure.IsNullEntity)
                Create<SadHeaderFecFailure>(PersistenceManager).FecFailure = this;

            SadHeaderFecFailure.SadHeader = sadHeader;
        }

        /// <summary>
        /// Mirror of RelateToSadHeader: detaches the header link, then creates or reuses the item
        /// link row.
        /// </summary>
        internal void RelateToDeclarationItem(DeclarationItem declarationItem) {
            if (!SadHeaderFecFailure.IsNullEntity) {
                SadHeaderFecFailure.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderFecFailure.FecFailure = PersistenceManager.GetNullEntity<FecFailure>();
            }


            if (DeclarationItemFecFailure.IsNullEntity)
                Create<DeclarationItemFecFailure>(PersistenceManager).FecFailure = this;

            DeclarationItemFecFailure.DeclarationItem = declarationItem;
        }

        /// <summary>
        /// Uses the instruction's PersistenceManager, so instruction must not be null; RowVersion
        /// starts at 0 for the new row.
        /// </summary>
        private static FecFailure Create(FecInstruction instruction) {
            FecFailure fec = Create<FecFailure>(instruction.PersistenceManager);

            fec.FecInstruction = instruction;
            fec.RowVersion = 0;
            return fec;
        }

        /// <summary>
        /// Each existing link row is flagged deleted and its target reset to the null entity.
        /// </summary>
        public override void Delete() {
            if (!SadHeaderFecFailure.IsNullEntity) {
                SadHeaderFecFailure.IsDeleted = true;
                SadHeaderFecFailure.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
            }

            if (!DeclarationItemFecFailure.IsNullEntity) {
                DeclarationItemFecFailure.IsDeleted = true;
                DeclarationItemFecFailure.DeclarationItem = PersistenceManager.GetNullEntity<DeclarationItem>();
            }

        }
    }
}
