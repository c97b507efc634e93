/*
 * Configures the editable grid of supporting documents on an export header. Each column binds to a
 * Document property name from the entity descriptors. Document code uses a lookup built for
 * export-header level, and its settings are read from the dictionary under "DocumentCode". Status
 * uses a header status handler built without arguments. Reference, part, quantity and reason are
 * free-entry columns limited by regular-expression masks. As in the tax lines builder, the
 * settings dictionary is public here, while the item and statement builders keep it protected.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportHeaderDocumentGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ExportHeaderDocumentGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// A second Add with the same name throws ArgumentException, so each key is registered
        /// once.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.DocumentPropertyDescriptor documentDescriptor = EntityPropertyDescriptors.Document;
            
            // add colums
            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, documentDescriptor.DocumentCode.Name, (int)ColumnSize.width_50).DefaultPosition(100).Repository(new DocumentCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ExportHeader)).SetLookupEditColumnSettings(LookupEditColumnSettings["DocumentCode"]).ReadOnly(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, documentDescriptor.DocumentStatus.Name, (int)ColumnSize.width_40).DefaultPosition(200).Repository(new DocumentStatusCodeHeaderRepositoryHandler()).ReadOnly(false).CreateColumn();
            // Reference allows 1 to 35 characters from uppercase letters, digits, space and the
            // listed punctuation; the doubled quote in the verbatim string is one quote character.
            // "INV-77/A" passes, while "inv-77" fails.
            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, documentDescriptor.Reference.Name, (int)ColumnSize.width_150).DefaultPosition(300).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();
            // Part allows 1 to 5 letters or digits and, unlike reference, accepts lowercase, so
            // "a1" passes and "A-1" fails.
            GridViewAdapter.AddColumn(Resources.DocumentPartColumnCaption, documentDescriptor.Part.Name, (int)ColumnSize.width_40).DefaultPosition(400).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[A-Za-z0-9]{1,5}$").CreateColumn();
            // Quantity uses the mass-style mask: up to 11 integer digits and up to 3 decimals.
            GridViewAdapter.AddColumn(Resources.DocumentQuantityColumnCaption, documentDescriptor.Quantity.Name, (int)ColumnSize.width_90).DefaultPosition(500).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").ReadOnly(false).CreateColumn();
            // Reason uses the same character set as reference but allows up to 70 characters.
            GridViewAdapter.AddColumn(Resources.DocumentReasonColumnCaption, documentDescriptor.Reason.Name, (int)ColumnSize.width_120).DefaultPosition(600).ReadOnly(false).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            //gridview settings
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
