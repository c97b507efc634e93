/*
 * Plain data holder of four settable string properties; its empty constructor leaves every
 * property null until a caller assigns it.
 */
namespace CYRETIX.Sequoia.Mpe.Exports
{
    using System.Reflection.Emit;

    class UkCtlCodes
    {
        public string OriginalOperation { get; set; }
        public string Code { get; set; } 
        public string OverrideOperation { get; set; }
        public string Description { get; set; }
        public UkCtlCodes()
        {
        }
    }
}
