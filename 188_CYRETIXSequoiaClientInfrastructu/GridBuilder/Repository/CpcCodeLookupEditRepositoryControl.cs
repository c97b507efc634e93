/*
 * Lookup editor control for CPC codes. It resolves typed text by querying Cpc entities whose Code
 * equals the trimmed text, going through an injected persistence controller rather than the bound
 * entity's manager. The Delete key empties the editor, and the base class's one-match validation
 * still applies.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.XtraEditors;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    internal class CpcCodeLookupEditRepositoryControl : LookupEditRepositoryControlBase, IQueryingRepositoryControl
    {
        public IPersistenceController PersistenceController { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            PreviewKeyDown += PreviewKeyDownEventHandler;
        }

        private void PreviewKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Delete is handled. Both EditValue and Text are cleared, so the next validation
            // sees blank text and treats the value as cleared.
            if (e.KeyData != Keys.Delete) return;

            EditValue = string.Empty;
            Text = string.Empty;
        }

        protected override Entity[] QueryForMatchingRecord()
        {
            // The column is fixed to "Code" on Cpc, independent of MatchColumn.
            var q = new RdbQuery(typeof(Cpc), "Code", EntityQueryOp.EQ, this.Text.Trim());
            return this.PersistenceController.FetchEntities<Cpc>(q).ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the key handler and drops the controller reference when disposing.
            if (disposing)
            {
                PreviewKeyDown -= PreviewKeyDownEventHandler;
                PersistenceController = null;
            }
            base.Dispose(disposing);
        }
    }
}
