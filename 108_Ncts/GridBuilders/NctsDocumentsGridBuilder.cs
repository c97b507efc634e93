using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for documents within the NCTS declaration concept.
    /// </summary>
    public class NctsDocumentsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Gets the lookup edit column settings.
        /// </summary>
        /// <value>The lookup edit column settings.</value>
        protected Dictionary<string, GridLookupEditColumnSettings> LookupEditColumnSettings
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the <see cref="IUnityContainer"/>.
        /// </summary>
        /// <value>The <see cref="IUnityContainer"/>.</value>
        protected IUnityContainer UnityContainer
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsDocumentsGridBuilder"/> class.
        /// </summary>
        /// <param name="unityContainer">The <see cref="IUnityContainer"/>.</param>
        public NctsDocumentsGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, GridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Adds the lookup edit column setting.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="lookupEditColumnSettings">The lookup edit column settings.</param>
        public void AddLookupEditColumnSetting(string name, GridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsDocumentPropertyDescriptor nctsDocument = EntityPropertyDescriptors.NctsDocument;
            GridViewAdapter.AddColumn(Resources.PreviousDocumentsTypeColumnCaption, nctsDocument.NctsProducedDocumentCode.Name, 50)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Repository(new NctsProducedDocumentCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocumentsReferenceColumnCaption, nctsDocument.Reference.Name, 210)
               .DefaultPosition(20)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, "^.{1,35}$")
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocumentsOtherInformationColumnCaption, nctsDocument.OtherInformation.Name, 210)
               .DefaultPosition(30)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, "^.{1,26}$")
               .CreateColumn();                         
        }
        
        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;            
        }
    }
}
