using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    /// <summary>
    /// Get Record From BindingSource
    /// </summary>
    public class GetRecordFromBindingSource
    {
        /// <summary>
        /// Instance of messageboxservice
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Initializes the message box service
        /// </summary>
        public GetRecordFromBindingSource(IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Gets the selected header
        /// </summary>
        /// <param name="bindingSource"></param>
        /// <returns></returns>
        public NctsDeclarationHeader GetHeader(BindingSource bindingSource)
        {
            NctsDeclarationHeader header = GetHeaderFromBindingSource(bindingSource);

            // return header
            return header;
        }

        /// <summary>
        /// Gets the selected item, alerting the user when there is none
        /// </summary>
        /// <param name="bindingSource"></param>
        /// <returns></returns>
        public NctsDeclarationItem GetItem(BindingSource bindingSource)
        {
            NctsDeclarationItem item = GetItemFromBindingSource(bindingSource);

            // check if item is null
            if (BusinessObjectFunctions.IsBusinessObjectNull(item))
            {
                // show message
                MessageBoxService.Alert(Resources.GetRecordFromBindingSourceMessageTitle, Resources.GetRecordFromBindingSourceMessageCaption,
                    Resources.GetRecordFromBindingSourceMessageDescription);
            }

            // return item
            return item;
        }

        private NctsDeclarationItem GetItemFromBindingSource(BindingSource bindingSource)
        {
            // check if datasoure is null 
            if (bindingSource.DataSource == null) return null;

            // check if current is item
            if (bindingSource.Current is NctsDeclarationItem)
            {
                // return current
                return bindingSource.Current as NctsDeclarationItem;
            }

            // check if current is not null
            if (((BindingSource)bindingSource.DataSource).Current == null) return null;

            // return item
            return ((BindingSource)bindingSource.DataSource).Current as NctsDeclarationItem;
        }

        private NctsDeclarationHeader GetHeaderFromBindingSource(BindingSource bindingSource)
        {
            return bindingSource.DataSource == null ? null : bindingSource.DataSource as NctsDeclarationHeader;
        }
    }
}
