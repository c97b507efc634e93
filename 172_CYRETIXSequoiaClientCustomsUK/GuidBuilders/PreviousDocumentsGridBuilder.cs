/*
 * Defines the editable grid of previous documents, with three columns keyed by PreviousDocument
 * property names. The class and type columns each use a repository handler built without a Unity
 * container, and the reference column is free text limited by a regular-expression mask. No
 * lookup-edit settings are read, so the builder needs no setup before ConfigureColumns runs.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class PreviousDocumentsGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var item = EntityPropertyDescriptors.PreviousDocument;

            // The class column takes its handler with no arguments and sits first at position 0.
            GridViewAdapter.AddColumn(Resources.PreviousDocumentsClassColumnCaption, item.PreviousDocumentClass.Name, 50)
                .DefaultPosition(0)
                .ReadOnly(false)
                .Repository(new PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            // The type column uses its own handler with no arguments, at position 10.
            GridViewAdapter.AddColumn(Resources.PreviousDocumentsTypeColumnCaption, item.PreviousDocumentType.Name, 50)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Repository(new PreviousDocumentTypeRepositoryHandler())
                .CreateColumn();

            // The reference allows 1 to 35 uppercase letters, digits, spaces or listed
            // punctuation. "X-123/2" passes, while "x-123" and an empty cell fail.
            GridViewAdapter.AddColumn(Resources.PreviousDocumentsReferenceColumnCaption, item.Reference.Name, 210)
               .DefaultPosition(20)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$")
               .CreateColumn();
        }

        /// <summary>
        /// Cells stay editable, but sorting, grouping, filtering, customisation, multi-select and
        /// best-fit are off. AllowNewRowOnDownArrow is on.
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
