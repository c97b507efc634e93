/*
 * Adds a boolean Validate to the asynchronous data view contract.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    public interface IRegimeManageableView: IBaseAsynchronousDataView
    {
        bool Validate();
    }
}
