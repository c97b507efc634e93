/*
 * Defines the fields a user can filter text messages by: sender, recipient, message status and
 * creation time. The constructor passes its services to the base class and then adds the four
 * definitions in order. Sender and recipient share one builder method that makes a fresh user
 * lookup per call, and the status field has its own lookup builder.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryEditor
{
    internal class TextMessageQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal TextMessageQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, 
            IPersistenceControllerService persistenceControllerService, 
            ILookupDialogService lookupDialogService,
            Type validationType)
            : base(editControlRepository,persistenceControllerService,lookupDialogService,validationType)
        {
            // Runs after the base constructor, so PersistenceController is reached only after the
            // base class has received its arguments.
            SetSelectableFields();
        }

        private void SetSelectableFields()
        {
            // GetTextMessageUserLookup is called once for sender and again for recipient, so each
            // field gets a separate editor instance, data source and query binding.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(TextMessageDataRow.SenderIDEntityColumn,
                                                                 GetTextMessageUserLookup(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(TextMessageDataRow.RecipientIDEntityColumn,
                                                                 GetTextMessageUserLookup(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(TextMessageDataRow.MessageStatusIDEntityColumn,
                                                                 GetTextMessageStatusLookup(),
                                                                 FilterColumnClauseClass.Generic));
            // Creation time uses a plain date editor with the Generic clause class.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(TextMessageDataRow.CreatedOnEntityColumn,
                                                                 new RepositoryItemDateEdit(),
                                                                 FilterColumnClauseClass.Generic));
        }

        /// <summary>
        /// Shows the status description while storing TextMessageStatusID as the value. The list
        /// starts with only the null status entity, typing is disabled, and the editor is then
        /// handed a query over every TextMessageStatus.
        /// </summary>
        private RepositoryItem GetTextMessageStatusLookup()
        {
            var rilEdit = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.TextMessageStatus.Description_.Name,
                ValueMember = EntityPropertyDescriptors.TextMessageStatus.TextMessageStatusID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new BindableList<TextMessageStatus>{PersistenceController.GetNullEntity<TextMessageStatus>()}
            };
            // Unlike the inventory status lookup, this column has a resource caption as well as
            // its 500 width.
            rilEdit.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.TextMessageStatus.Description_.Name, Resources.Description, 500) { SortOrder = ColumnSortOrder.Ascending });
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<TextMessageStatus>(rilEdit, 
                new RdbQuery(typeof(TextMessageStatus)), 
                PersistenceController);
            return rilEdit;
        }

        /// <summary>
        /// Displays the user's Code in the box but filters on TextMessageUserID; as with the status
        /// lookup, the list starts with the null user entity and typing is disabled.
        /// </summary>
        private RepositoryItem GetTextMessageUserLookup()
        {
            var rilEdit = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.TextMessageUser.Code.Name,
                ValueMember =EntityPropertyDescriptors.TextMessageUser.TextMessageUserID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new BindableList<TextMessageUser>{PersistenceController.GetNullEntity<TextMessageUser>()}
            };
            // Three popup columns: Code and Port are 150 wide and UserName 1000, each with an
            // ascending sort order, so the long name column gets most of the width.
            rilEdit.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.TextMessageUser.Code.Name, Resources.Code, 150) { SortOrder = ColumnSortOrder.Ascending });
            rilEdit.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.TextMessageUser.Port.Name, Resources.Port, 150) { SortOrder = ColumnSortOrder.Ascending });
            rilEdit.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.TextMessageUser.UserName.Name, Resources.UserName, 1000) { SortOrder = ColumnSortOrder.Ascending });
            // Gives the editor a query over all TextMessageUser rows; nothing limits which users
            // the query returns.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<TextMessageUser>(rilEdit, 
                new RdbQuery(typeof(TextMessageUser)), 
                PersistenceController);
            return rilEdit;
        }
    }
}
