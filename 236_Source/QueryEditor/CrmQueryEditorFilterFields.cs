// Written for the build: the fields the query editor offers on the CRM account main pages (active and inactive), which CrmModule
// adds to the query editor's repository; no file of the commit declares it. Written as the other modules' filter fields are
// (e.g. 160's GoodsOnHandQueryEditorFilterFields), over the columns of the account list view (ListAccountView).
namespace CYRETIX.Sequoia.Client.Crm.QueryEditor
{
    using System;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.XtraEditors.Repository;

    internal class CrmQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal CrmQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, IPersistenceControllerService persistenceControllerService,
                                            ILookupDialogService lookupDialogService, Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            SetSelectableFields();
        }

        private void SetSelectableFields()
        {
            AddText(ListAccountViewDataRow.ShortCodeEntityColumn);
            AddText(ListAccountViewDataRow.NameEntityColumn);
            AddText(ListAccountViewDataRow.AccountNumberEntityColumn);
            AddText(ListAccountViewDataRow.EoriEntityColumn);
            AddText(ListAccountViewDataRow.MainAddressCityEntityColumn);
            AddText(ListAccountViewDataRow.ContactLastNameEntityColumn);
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ListAccountViewDataRow.IsCustomerEntityColumn, EditControlRepository.GetTrueFalseLookup(), FilterColumnClauseClass.Lookup));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ListAccountViewDataRow.IsSupplierEntityColumn, EditControlRepository.GetTrueFalseLookup(), FilterColumnClauseClass.Lookup));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ListAccountViewDataRow.CreatedOnEntityColumn, new RepositoryItemDateEdit(), FilterColumnClauseClass.DateTime));
        }

        private void AddText(FensaFen.Persistence.EntityColumn column)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(column, new RepositoryItemTextEdit(), FilterColumnClauseClass.String));
        }
    }
}
