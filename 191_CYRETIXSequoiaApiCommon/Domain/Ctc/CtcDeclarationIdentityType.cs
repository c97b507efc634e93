/*
 * Declares an empty class; warning 1591 stays disabled to the file's end.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
public class CtcDeclarationIdentityType
{
}
