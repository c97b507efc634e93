/*
 * Makes the interface-level category name constants available in the core namespace, adding
 * nothing.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Core
{
	internal class CategoryNames : CYRETIX.Sequoia.Client.Interface.Constants.CategoryNames
	{
	}
}
