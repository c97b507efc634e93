/*
 * One row in the opener grid. JobReference fills the grid column, and OpenEntityAction runs when
 * the row is opened.
 */
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection.Job
{
    public class JobHeaderEntityToOpen :IEntityToOpen
    {
        public string JobReference { get; set; }
        public Action OpenEntityAction { get; }

        public JobHeaderEntityToOpen(string jobReference, Action openEntityAction)
        {
            JobReference = jobReference;
            OpenEntityAction = openEntityAction;
        }
    }
}
