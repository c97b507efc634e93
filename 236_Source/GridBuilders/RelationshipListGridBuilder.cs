/*
 * Lays out a read-only, single-selection grid of account relationships, showing the customer,
 * consignor and consignee names at positions 10, 20 and 30. Grouping and filter editing are
 * disabled.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    public class RelationshipListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var accountRelationshipPropertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.AccountRelationship;

            // Each column binds through a related property to its Name_ field, so the three
            // columns differ only in which related party they read.
            GridViewAdapter.AddColumn(Resources.AccountRelationshipEditorViewCustomerCaption, accountRelationshipPropertyDescriptor.Customer.Name_.Name, 150)
                .DefaultPosition(10)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountRelationshipEditorViewConsignorCaption, accountRelationshipPropertyDescriptor.Consignor.Name_.Name, 150)
                .DefaultPosition(20)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountRelationshipEditorViewConsigneeCaption, accountRelationshipPropertyDescriptor.Consignee.Name_.Name, 150)
                .DefaultPosition(30)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
        }
    }
}
