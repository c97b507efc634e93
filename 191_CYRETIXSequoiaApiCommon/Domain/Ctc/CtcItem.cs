/*
 * Declares an empty public class; warning 1591 is suppressed only around it.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System.CodeDom.Compiler;
using System.Xml.Serialization;

public class CtcItem
{
}
#pragma warning restore 1591
