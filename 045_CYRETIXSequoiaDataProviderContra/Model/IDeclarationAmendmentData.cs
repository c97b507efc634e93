/*
 * One amendment entry: a Reason string and a required Time value.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationAmendmentData
    {
        string Reason { get; set; }
        DateTime Time { get; set; }
    }
}
