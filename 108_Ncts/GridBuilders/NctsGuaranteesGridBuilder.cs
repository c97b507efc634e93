/*
 * Builds the editable guarantees grid of an NCTS declaration, with six columns bound to members of
 * NctsGuaranteeDataRowObject rather than to an entity property descriptor. Column names come from
 * lambda expressions over the row object, so renaming one of its properties without updating these
 * lines fails to compile instead of silently breaking the binding. The guarantee type column uses
 * a lookup repository, and the other five carry regular-expression masks. The grid disables
 * sorting, filtering, grouping, customisation and multi-row selection but allows new rows on the
 * down arrow.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter;
using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for guarantees within the NCTS declaration concept.
    /// </summary>
    public class NctsGuaranteesGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The type is picked through NctsGuaranteeTypeRepositoryHandler instead of a mask.
            // Positions step by 100 from here on.
            GridViewAdapter.AddColumn(Resources.NctsGuaranteeTypeColumnCaption, Utilities.GetMemberName<NctsGuaranteeDataRowObject>(x => x.GuaranteeType), 80)
                .DefaultPosition(100)
                .ReadOnly(false)
                .Repository(new NctsGuaranteeTypeRepositoryHandler())
                .CreateColumn();

            // Reference allows 0 to 24 uppercase letters, digits or spaces, so an empty value
            // passes. OtherReference below uses the same character set with a limit of 35.
            GridViewAdapter.AddColumn(Resources.NctsGuaranteeReferenceColumnCaption, Utilities.GetMemberName<NctsGuaranteeDataRowObject>(x => x.Reference), 200)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 ]{0,24}$")
                .ReadOnly(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NctsGuaranteeOtherReferenceColumnCaption, Utilities.GetMemberName<NctsGuaranteeDataRowObject>(x => x.OtherReference), 200)               
                .DefaultPosition(300)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 ]{0,35}$")
                .ReadOnly(false)
                .CreateColumn();

            // The access code needs 1 to 4 uppercase letters or digits, so unlike the two
            // reference columns it cannot be left empty.
            GridViewAdapter.AddColumn(Resources.NctsGuaranteeAccessCodeColumnCaption, Utilities.GetMemberName<NctsGuaranteeDataRowObject>(x => x.AccessCode), 120)
                .DefaultPosition(400)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$")
                .ReadOnly(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NctsGuaranteeValidityLimitationEcColumnCaption, Utilities.GetMemberName<NctsGuaranteeDataRowObject>(x => x.NotValidForEc), 100)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.RegEx, "^(Y|YES|y|yes|Yes|N|NO|n|no|No| )$") // Y, YES (lowercase, uppercase or mixed) or N, NO (lowercase, uppercase or mixed) or empty          
                .ReadOnly(false)
                .CreateColumn();

            // No spaces are allowed, so "DE, FR" fails, and a sixth code such as
            // "AB,CD,EF,GH,IJ,KL" fails too.
            GridViewAdapter.AddColumn(Resources.NctsGuaranteeValidityLimitationNonEcColumnCaption, Utilities.GetMemberName<NctsGuaranteeDataRowObject>(x => x.NonEcValidityLimitation), 180)
               .DefaultPosition(600)
               .Mask(CYRETIXMaskType.RegEx, "^(([A-Z]{2})|([A-Z]{2},[A-Z]{2})|([A-Z]{2},[A-Z]{2},[A-Z]{2})|([A-Z]{2},[A-Z]{2},[A-Z]{2},[A-Z]{2})|([A-Z]{2},[A-Z]{2},[A-Z]{2},[A-Z]{2},[A-Z]{2}))$") // AB or AB,CD or AB,CD,EF or AB,CD,EF,GH or AB,CD,EF,GH,IJ (insert comma between country codes)
               .ReadOnly(false)
               .CreateColumn();            
        }
        
        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // These are the same options as the other editable NCTS grids: one row selected at a
            // time, columns fixed, and new rows added with the down arrow.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;

            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;

            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
