namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    public interface ITransitionalDataController
    {
        /// <summary>
        /// Saves any changes.
        /// </summary>
        /// <returns>Whether valid and the save was attempted. Check the persistence controller for handling outcome specifics.</returns>
        bool Save();

        /// <summary>
        /// Imports transitional worksheet data into the declaration.
        /// </summary>
        void ImportIntoDeclaration(Declaration declaration, IPersistenceController persistenceController);

        /// <summary>
        /// Imports transitional worksheet data into the declaration item.
        /// </summary>
        void ImportIntoDeclarationItem(DeclarationItem item, IPersistenceController persistenceController);

        /// <summary>
        /// Shows declaration transitional data.
        /// </summary>
        void ShowDeclarationTransitionalData(Declaration declaration);

        /// <summary>
        /// Shows declaration item transitional data.
        /// </summary>
        void ShowDeclarationItemTransitionalData(DeclarationItem item);

        IList<IWorksheetRow> ImportToStockHeader(string customerShortCode);
    }
}
