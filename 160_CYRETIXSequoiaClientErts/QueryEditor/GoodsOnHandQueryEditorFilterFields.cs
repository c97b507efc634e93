/*
 * Builds the filter fields for ErtsGoodsOnHand queries. After the base constructor takes the
 * services, SetSelectableFields appends just two definitions: a numeric Available field and a
 * warehouse location lookup.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.QueryEditor
{
    internal class GoodsOnHandQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal GoodsOnHandQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, IPersistenceControllerService persistenceControllerService,
                                            ILookupDialogService lookupDialogService, Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            SetSelectableFields();
        }

        private void SetSelectableFields()
        {
            // Available is numeric, so it gets a spin editor and the Generic clause class.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsGoodsOnHandDataRow.AvailableEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));

            // The warehouse location lookup comes from the shared EditControlRepository. It is
            // keyed by the same grid builder name that the ErtsInventory origin and destination
            // dialogs use.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsGoodsOnHandDataRow.ErtsWarehouseLocationIDEntityColumn,
                                                                 EditControlRepository.GetUnLocationLookup("grid://UnLocationLookupCodeGrid"),
                                                                 FilterColumnClauseClass.Lookup));
        }
    }
}
