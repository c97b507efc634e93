/*
 * Holds how many late declarations of one type fall on one tax point date.
 */
using System;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdManagement
{
    public class LateDeclarationInformation
    {
        public string DeclarationType { get; set; }
        public DateTime TaxPointDate { get; set; }
        public int DeclarationCount { get; set; }
    }
}
