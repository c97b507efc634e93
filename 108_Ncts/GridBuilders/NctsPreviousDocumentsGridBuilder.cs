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
    /// Grid builder for previous documents within the NCTS declaration concept.
    /// </summary>
    public class NctsPreviousDocumentsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        /// <summary>
        /// Gets the lookup edit column settings.
        /// </summary>
        /// <value>The lookup edit column settings.</value>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings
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
        /// Initializes a new instance of the <see cref="NctsPreviousDocumentsGridBuilder"/> class.
        /// </summary>
        /// <param name="unityContainer">The <see cref="IUnityContainer"/>.</param>
        public NctsPreviousDocumentsGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Adds the lookup edit column setting.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="lookupEditColumnSettings">The lookup edit column settings.</param>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsPreviousDocumentPropertyDescriptor nctsPreviousDocument = EntityPropertyDescriptors.NctsPreviousDocument;
            GridViewAdapter.AddColumn(Resources.PreviousDocumentsTypeColumnCaption, nctsPreviousDocument.NctsPreviousDocumentType.Name, 50)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Repository(new NctsPreviousDocumentTypeRepositoryHandler(UnityContainer))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["Code"])
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocumentsReferenceColumnCaption, nctsPreviousDocument.Reference.Name, 210)
               .DefaultPosition(20)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, "^.{1,35}$")
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocumentsOtherInformationColumnCaption, nctsPreviousDocument.OtherInformation.Name, 210)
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
