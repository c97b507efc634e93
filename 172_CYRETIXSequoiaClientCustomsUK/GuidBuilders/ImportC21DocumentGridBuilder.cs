/*
 * Builds an editable grid of C21 document rows with level, document code, status, reference, part,
 * quantity and reason columns, each bound through a member name taken from a C21Document lambda.
 * The constructor keeps the Unity container for the document-code repository handler and starts an
 * empty dictionary of lookup-edit settings, which callers fill through AddLookupEditColumnSetting.
 * ConfigureColumns reads the "DocumentCode" entry by indexer, so that entry must be registered
 * first or a KeyNotFoundException is thrown.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportC21DocumentGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public System.Collections.Generic.Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ImportC21DocumentGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new System.Collections.Generic.Dictionary<string, IGridLookupEditColumnSettings>();
        }

        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // A duplicate name makes Dictionary.Add throw ArgumentException, so each key is
            // registered once per builder instance.
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            String levelColumnName = Resources.C21LevelColumnCaption;
            GridViewAdapter.AddColumn(levelColumnName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.Level), 50).DefaultPosition(10).Mask(CYRETIXMaskType.RegularExpression, @"^[H-I]{1}$").ReadOnly(false).CreateColumn();

            String documentCodeName = Resources.DocumentCodeColumnCaption;
            // Only this column uses the injected container and a lookup-edit setting. The status
            // column below builds its handler with no container and no settings.
            GridViewAdapter.AddColumn(documentCodeName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.DocumentCode), 50).DefaultPosition(100).Repository(new C21DocumentCodeRepositoryHandler(UnityContainer, true)).SetLookupEditColumnSettings(LookupEditColumnSettings["DocumentCode"]).ReadOnly(false).CreateColumn();

            String docStatusName = Resources.DocumentStatusColumnCaption;
            GridViewAdapter.AddColumn(docStatusName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.DocumentStatus), 40).DefaultPosition(200).Repository(new DocumentStatusCodeHeaderRepositoryHandler()).ReadOnly(false).CreateColumn();

            String docRefName = Resources.DocumentReferenceColumnCaption;
            // Reference allows 1 to 35 characters from upper-case letters, digits, space and the
            // listed punctuation, so lower-case text is rejected.
            GridViewAdapter.AddColumn(docRefName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.Reference), 150).DefaultPosition(300).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            String docPartName = Resources.DocumentPartColumnCaption;
            // Part is the only column here whose mask admits lower-case letters, but it allows
            // only letters and digits, 1 to 5 of them. "A1b" passes and "A-1" does not.
            GridViewAdapter.AddColumn(docPartName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.Part), 40).DefaultPosition(400).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Za-z0-9]{1,5}$").CreateColumn();

            String docQuantityName = Resources.DocumentQuantityColumnCaption;
            // Quantity allows up to 11 whole digits and an optional 1 to 3 decimals. "12345.678"
            // passes, while "1.2345" fails because the fraction is too long and ".5" fails because
            // the leading digit is missing.
            GridViewAdapter.AddColumn(docQuantityName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.Quantity), 90).DefaultPosition(500).Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{1,11}(\.[0-9]{1,3})?$").ReadOnly(false).CreateColumn();

            String docReasonName = Resources.DocumentReasonColumnCaption;
            GridViewAdapter.AddColumn(docReasonName, CYRETIX.Common.Utilities.GetMemberName<C21Document>(c21Document => c21Document.Reason), 120).DefaultPosition(600).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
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
