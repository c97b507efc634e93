/*
 * Message detail view contract that adds a binding list of tax message list view objects to bind
 * its list to.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.TaxMessage
{
    using System.ComponentModel;

    public interface ITaxCdsMessageDetailView : ICdsMessageDetailView
    {
        void SetTaxListBindingSource(BindingList<GridBuilders.CdsTaxMessageListViewObject> bindingSource);
    }
}
