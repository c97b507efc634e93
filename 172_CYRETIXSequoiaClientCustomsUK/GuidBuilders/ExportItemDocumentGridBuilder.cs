/*
 * Builds an editable six-column grid of item-level documents: code, status, reference, part,
 * quantity and reason. The document code column uses DocumentCodeRepositoryHandler, given the
 * Unity container and the ExportItem declaration level. Its lookup settings come from the
 * "DocumentCode" entry that callers must add through AddLookupEditColumnSetting before
 * ConfigureColumns indexes it. Unlike the C21 document grid, there is no level column, and
 * reference, part and reason carry input patterns. ConfigureGridSettings also turns sorting off.
 */
#region

using System.Collections.Generic;

using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

using Microsoft.Practices.Unity;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportItemDocumentGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }


        public ExportItemDocumentGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Names are unique keys, so registering "DocumentCode" twice throws ArgumentException.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            DocumentPropertyDescriptor document = EntityPropertyDescriptors.Document;

                // Passing ExportItem ties the code list to the item declaration level rather than
                // the flag used by the C21 code handler.
                GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, document.DocumentCode.Name, 50)
                      .DefaultPosition(100)
                      .Repository(new DocumentCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ExportItem))
                      .SetLookupEditColumnSettings(LookupEditColumnSettings["DocumentCode"])
                      .ReadOnly(false)
                      .CreateColumn();

            // Status draws on DocumentStatusCodeHeaderRepositoryHandler without a container and
            // with no lookup settings.
            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, document.DocumentStatus.Name, 40)
                  .DefaultPosition(200)
                  .Repository(new DocumentStatusCodeHeaderRepositoryHandler())
                  .ReadOnly(false)
                  .CreateColumn();


            // Reference accepts 1 to 35 characters of uppercase letters, digits, space and the
            // listed punctuation. "INV 123/A" passes, while "inv123" fails because it is
            // lowercase.
            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, document.Reference.Name, 155)
                  .DefaultPosition(300)
                  .ReadOnly(false)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$")
                  .CreateColumn();

            // Part allows 1 to 5 letters or digits in either case, with no punctuation. "A1b"
            // passes, and "ABCDEF" or "A-1" fail.
            GridViewAdapter.AddColumn(Resources.DocumentPartColumnCaption, document.Part.Name, 40)
                  .DefaultPosition(400)
                  .ReadOnly(false)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[A-Za-z0-9]{1,5}$")
                  .CreateColumn();

            // Quantity allows up to 11 integer digits and an optional 1- to 3-digit fraction.
            // "250.5" passes, and "250." fails.
            GridViewAdapter.AddColumn(Resources.DocumentQuantityColumnCaption, document.Quantity.Name, 90)
                  .DefaultPosition(500)
                  .ReadOnly(false)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                  .CreateColumn();

            // Reason uses the same uppercase character set as reference but allows up to 70
            // characters.
            GridViewAdapter.AddColumn(Resources.DocumentReasonColumnCaption, document.Reason.Name, 140)
                  .DefaultPosition(600)
                  .ReadOnly(false)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$")
                  .CreateColumn();
        }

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
        }
    }
}
