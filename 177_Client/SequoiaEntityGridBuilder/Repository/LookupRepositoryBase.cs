/*
 * Supplies grid cells with a plain DevExpress text editor whose '?' key publishes a lookup request
 * through the event aggregator instead of opening a dialog itself. GetRepository builds the editor
 * and hooks Enter. Each Enter re-attaches the key handler and copies length and mask settings from
 * the base properties. On '?', the handler finds the row object behind the grid through
 * reflection. If that object is an ILookupUnboundEntity, it publishes a LookupUnboundEntityEvent
 * carrying the entity's ids, the subclass's LookupPropertyName and the typed text.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Composite.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public abstract class LookupRepositoryBase : RepositoryHandlerBase
    {
        /// <summary>
        /// Supplied by the subclass; the key handler publishes through it, so it must be set before
        /// '?' is pressed.
        /// </summary>
        protected abstract IEventAggregator EventAggregator { get; }

        /// <summary>
        /// Sent as LookupIdentifier so subscribers can tell which lookup raised the request.
        /// </summary>
        protected abstract string LookupPropertyName { get; }

        /// <summary>
        /// Replaces the base version: a plain RepositoryItemTextEdit is built, the passed services
        /// are not stored, and none of the base Enter/Leave or dialog wiring is attached.
        /// </summary>
        public override RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            var repo = new RepositoryItemTextEdit();

            repo.Enter += RepositoryOnEnter;

            return repo;
        }

        private void RepositoryOnEnter(object sender, EventArgs eventArgs)
        {
            var entityTextBox = sender as TextEdit;

            if (entityTextBox == null)
            {
                return;
            }

            // Removing before adding keeps a single subscription when the same in-place editor is
            // entered repeatedly.
            entityTextBox.KeyPress -= TextEditOnKeyPress;
            entityTextBox.KeyPress += TextEditOnKeyPress;

            // A null MaxLength leaves the editor's own limit untouched.
            if (MaxLength != null)
            {
                entityTextBox.Properties.MaxLength = MaxLength.Value;
            }

            entityTextBox.Properties.Mask.ShowPlaceHolders = ShowPlaceHolders;
            entityTextBox.Properties.Mask.UseMaskAsDisplayFormat = UseMaskAsDisplayFormat;
            entityTextBox.Properties.Mask.MaskType = MaskType;

            if (!string.IsNullOrEmpty(EditMask))
            {
                entityTextBox.Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(EditMask);
            }
        }

        private void TextEditOnKeyPress(object sender, KeyPressEventArgs keyPressEventArgs)
        {
            // Only '?' is consumed, and only when HandleQuestionMark is set; all other keys type
            // normally.
            if (keyPressEventArgs.KeyChar != '?' || !HandleQuestionMark)
            {
                return;
            }

            // Marked handled before the entity is fetched, so the '?' never reaches the text, even
            // when no entity is found.
            keyPressEventArgs.Handled = true;

            var lookableEntity = GetLookupableEntity((TextEdit)sender);

            if (lookableEntity == null)
            {
                return;
            }

            EventAggregator.GetEvent<LookupUnboundEntityEvent>().Publish(new LookupUnboundEntityEventArgs
            {
                EntityIdentifier = new LookupUnboundEntityDetail
                {
                    EntityId = lookableEntity.EntityId,
                    ParentId = lookableEntity.ParentId
                },
                LookupIdentifier = LookupPropertyName,
                LookupData = ((TextEdit)sender).Text
            });
        }

        /// <summary>
        /// Reads the DataSource property of the text box's grandparent by reflection, casts it to
        /// BindingSource and takes Current. Any failure along that chain is logged at Debug level
        /// and yields null. A current object that is not an ILookupUnboundEntity also yields null.
        /// </summary>
        private ILookupUnboundEntity GetLookupableEntity(TextEdit textBox)
        {
            object entity = null;

            try
            {
                var editControl = textBox.Parent;
                entity = ((BindingSource)editControl.Parent.GetType().GetProperty("DataSource").GetValue(editControl.Parent, null)).Current;
            }
            catch (Exception ex)
            {
                new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType)
                                   .Debug(x => x
                                       .Message("Failed to retrieve underlying bound entity")
                                       .Exception(ex)
                                   );
            }

            return entity as ILookupUnboundEntity;
        }
    }
}
