/*
 * Gives GUID string identifiers for the created and printed states of a consignment security
 * declaration.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class ConsignmentSecurityDeclarationStatus
    {
        public const string Created = "C83EDF11-CE73-45D4-8E30-A5A300DA5DFA";
        public const string Printed = "7F465A1C-39B1-4F09-89A3-A5A300DA6B9B";
    }
}
