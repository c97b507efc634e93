/*
 * Copies a status lookup's code and description into an immutable row for the drop-down; ToString
 * returns the description, so the row shows as text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput
{
    public class CtcMovementStatusInputViewObject
    {


        public string Description { get; }
        public int Code { get; }

        public CtcMovementStatusInputViewObject(ICtcStatusLookup ctcStatusLookup)
        {
            Code = ctcStatusLookup.Code;
            Description = ctcStatusLookup.Description;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
