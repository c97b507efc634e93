/*
 * Three choices for how far a delete reaches over splits; None, declared first, is the default
 * value of 0.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public enum DeleteSplits
    {
        None,
        Current,
        All
    }
}
