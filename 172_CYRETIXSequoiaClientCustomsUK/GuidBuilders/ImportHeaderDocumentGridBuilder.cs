/*
 * Builds an editable grid of import header document rows with six columns: a document code lookup,
 * a status lookup, and four masked text or number fields. Lookup editor settings come from outside
 * through AddLookupEditColumnSetting and are held in a dictionary keyed by name. ConfigureColumns
 * reads the "DocumentCode" entry, so that entry must be registered before the columns are
 * configured. Column order comes from DefaultPosition values spaced by 100, so a new column can go
 * between two others without renumbering.
 */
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
    public class ImportHeaderDocumentGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        #region Properties 

        protected IUnityContainer UnityContainer { get; private set; }
        /// <summary>
        /// Keyed by the name a column asks for. ConfigureColumns reads "DocumentCode" with the
        /// indexer, which throws KeyNotFoundException if that key was never added.
        /// </summary>
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        #endregion

        //-------------------------------------------------------------------------------

        #region Constructors 

        public ImportHeaderDocumentGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        #endregion

        //-------------------------------------------------------------------------------

        #region Public Methods 

        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // Dictionary.Add throws ArgumentException if the name is already present, so each
            // setting name can be added only once per builder instance.
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        #endregion

        //-------------------------------------------------------------------------------

        #region Configure GridViewAdapter Methods

        protected override void ConfigureColumns()
        {
            var td = EntityPropertyDescriptors.Document;

            // Document codes come from a repository handler built for the ImportHeader declaration
            // level. Its lookup editor uses the "DocumentCode" settings registered from outside.
            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, td.DocumentCode.Name, 50)
                .DefaultPosition(100)
                .Repository(new DocumentCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ImportHeader))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["DocumentCode"])
                .ReadOnly(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, td.DocumentStatus.Name, 40)
                .DefaultPosition(200)
                .Repository(new DocumentStatusCodeHeaderRepositoryHandler())
                .ReadOnly(false)
                .CreateColumn();

            // Accepts 1 to 35 upper-case letters, digits, spaces and the listed punctuation. For
            // example "INV 123/A" matches, while "inv 123" fails on its lower-case letters.
            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, td.Reference.Name, 150)
                .DefaultPosition(300)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$")
                .CreateColumn();

            // Unlike the other text masks, this one allows lower-case letters but no spaces or
            // punctuation, up to five characters. So "ab12" matches and "AB-1" does not.
            GridViewAdapter.AddColumn(Resources.DocumentPartColumnCaption, td.Part.Name, 40)
                .DefaultPosition(400)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Za-z0-9]{1,5}$")
                .CreateColumn();

            // Allows up to eleven integer digits with an optional one to three decimal places:
            // "1234.567" matches, while "1.2345" and ".5" do not.
            GridViewAdapter.AddColumn(Resources.DocumentQuantityColumnCaption, td.Quantity.Name, 90)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .ReadOnly(false)
                .CreateColumn();

            // Uses the same character set as the reference mask but allows up to 70 characters.
            GridViewAdapter.AddColumn(Resources.DocumentReasonColumnCaption, td.Reason.Name, 120)
                .DefaultPosition(600)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$")
                .CreateColumn();
        }

        /// <summary>
        /// Fixes the layout by turning off sorting, grouping, column filtering, customisation,
        /// best-fit options and multi-row selection, while ReadOnly false leaves cells editable.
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

        #endregion
    }
}
