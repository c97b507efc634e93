/*
 * Lists the GUID strings that identify six CDS declaration types. Because each value is const, it
 * is copied into calling code at compile time, so changing one needs those callers rebuilt.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class CdsDeclarationTypes
    {
        public const string ImdDeclarationType = "75001CAF-4E3D-47CB-A2CF-A91900882914";
        public const string FsdDeclarationType = "11367E5D-F9DF-4C9A-A746-FCAA1FFA059F";
        public const string CoKDeclarationType = "298E313A-8C84-4D9E-94EB-CFA7493788A8";
        public const string CojDeclarationType = "C304CD36-E375-4DB4-9883-CE11D2710AA0";
        public const string ImjDeclarationType = "ECA06267-CDA7-469E-9894-A9190088296F";
        public const string ImkDeclarationType = "9F4CEA4F-2378-4139-B084-A9190088298D";
    }
}
