/*
 * Defines the editable grid of documents attached to an import item, with six columns keyed by
 * Document property names. The document code column uses a repository handler built from the Unity
 * container with DeclarationLevelIndicatorEnum.ImportItem. Its lookup-edit settings are read under
 * "DocumentCode", so that key must be added through AddLookupEditColumnSetting before
 * ConfigureColumns runs. The status column uses its own handler, and reference, part, quantity and
 * reason are free text limited by regular-expression masks. Positions step by 100, from 100 to
 * 600.
 */
using System.Collections.Generic;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportItemDocumentGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Unlike the other builders in this folder, this dictionary has a public getter, so
        /// callers can read it or add to it directly as well as through AddLookupEditColumnSetting.
        /// </summary>
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ImportItemDocumentGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated name.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            var item = EntityPropertyDescriptors.Document;

            // The indexer throws KeyNotFoundException if "DocumentCode" has not been registered.
            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, item.DocumentCode.Name, 50)
                .DefaultPosition(100)
                .Repository(new DocumentCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ImportItem))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["DocumentCode"])
                .ReadOnly(false)
                .CreateColumn();

            // The status handler is built without the container and has no lookup-edit settings.
            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, item.DocumentStatus.Name, 40)
                .DefaultPosition(200)
                .Repository(new DocumentStatusCodeHeaderRepositoryHandler())
                .ReadOnly(false)
                .CreateColumn();

            // The reference allows 1 to 35 uppercase letters, digits, spaces or listed
            // punctuation. A 36-character value fails.
            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, item.Reference.Name, 155)
                .DefaultPosition(300)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$")
                .CreateColumn();

            // The part is the only text column here that accepts lowercase letters, but it allows
            // no spaces or punctuation and at most five characters. "a12" passes, while "A-1" and
            // "ABCDEF" fail.
            GridViewAdapter.AddColumn(Resources.DocumentPartColumnCaption, item.Part.Name, 40)
                .DefaultPosition(400)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Za-z0-9]{1,5}$")
                .CreateColumn();

            // Quantity uses the net-mass pattern of up to eleven whole digits and three decimals.
            // "5.250" passes and "5.2505" fails. It has no footer summary.
            GridViewAdapter.AddColumn(Resources.DocumentQuantityColumnCaption, item.Quantity.Name, 90)
                .DefaultPosition(500)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            // The reason uses the same character class as the reference but allows up to 70
            // characters.
            GridViewAdapter.AddColumn(Resources.DocumentReasonColumnCaption, item.Reason.Name, 140)
               .DefaultPosition(600)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$")
               .CreateColumn();
        }

        /// <summary>
        /// These options match the other editable grids, except that AllowNewRowOnDownArrow is not
        /// set here.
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
        }
    }
}
