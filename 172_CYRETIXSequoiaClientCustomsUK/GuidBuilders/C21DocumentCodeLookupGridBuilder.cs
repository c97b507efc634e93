/*
 * Builds the lookup grid for DocumentCode entries in the same shape as the AI statement code
 * lookup. It has four read-only columns, and its settings keep the grid read-only with grouping,
 * filtering, best-fit, context menus and multi-row selection switched off.
 */
#region

using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// The class represents the <see cref="DocumentCode"/> lookup grid builder
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class C21DocumentCodeLookupGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// The configure columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The DocumentCode descriptor supplies each bound field name through its Name
            // property. The fourth column binds Description_ rather than a name field.
            DocumentCodePropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.DocumentCode;

            // The IsHeaderLevel and IsItemLevel columns come first at positions 10 and 20, Code
            // sits at 30, and Description_ at 40 has the largest third argument, 300. None of
            // these columns is marked DefaultVisible.
            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupHeaderColumnCaption, propertyDescriptor.IsHeaderLevel.Name, 70)
                .DefaultPosition(10)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupItemColumnCaption, propertyDescriptor.IsItemLevel.Name, 70)
                .DefaultPosition(20)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupCodeColumnCaption, propertyDescriptor.Code.Name, 75)
                .DefaultPosition(30)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupDescriptionColumnCaption, propertyDescriptor.Description_.Name, 300)
                .DefaultPosition(40)
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// The configure grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // These seven settings are the same, and in the same order, as in the AI statement
            // code lookup builder.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
