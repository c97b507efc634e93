/*
 * Links a job header to a declaration, with two independent bools, IsCds and IsChief; the
 * interface does not stop both being set.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IFrontierTypeAssociatedToJobData
    {
		 Guid JobHeaderId {get; set;}
		 Guid DeclarationId {get; set;}
		 bool IsCds {get; set;}
		 bool IsChief {get; set;}
    }
}
