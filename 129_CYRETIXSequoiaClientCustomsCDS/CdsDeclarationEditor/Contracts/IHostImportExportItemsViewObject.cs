namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Provides the contract for a type that contains Imports or Exports to be displayed in a Grid and the curresponding grid management
    /// </summary>
    public interface IHostImportExportItemsViewObject: INotifyPropertyChanged
    {
        /// <summary>
        /// If True the hosted items are Imports if False the hosted items are Exports
        /// </summary>
        bool IsImport { get; }

        /// <summary>
        /// The Hosted Binding Source
        /// </summary>
        BindingSource ItemsBindingSource { get; }

        /// <summary>
        /// Refect if the objects have been changed by the user
        /// </summary>
        bool IsDirty { get; set; }
    }
}
