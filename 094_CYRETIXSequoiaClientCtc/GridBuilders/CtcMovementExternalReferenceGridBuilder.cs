/*
 * Builds an editable grid of external references for a movement. Each row pairs a Code, supplied
 * through a repository handler, with a Reference text of up to 35 characters.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Sequoia.Client.Ctc.GridBuilders.Repository;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcMovementExternalReferenceGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // A new MovementExternalJobReferenceTypeRepositoryHandler is made on each call. The
            // mask ^[A-Z0-9]{1,5}$ accepts one to five uppercase letters or digits: "AB12" passes,
            // while "ABCDEF" fails on length.
            this.GridViewAdapter.AddColumn(Resources.CtcMovementExternalReferenceGridBuilderCodeCaption, "Code", 120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Repository(new MovementExternalJobReferenceTypeRepositoryHandler())
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,5}$")
                .CreateColumn();

            // The interpolated string turns {{0,35}} into {0,35}, giving ^.{0,35}$: up to 35
            // characters, empty allowed, with no newline characters.
            this.GridViewAdapter.AddColumn(Resources.CtcMovementExternalReferenceGridBuilderReferenceeCaption, "Reference", 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, $"^.{{0,35}}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // Of the builders in this set, only this one enables AllowNewRowOnDownArrow.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
