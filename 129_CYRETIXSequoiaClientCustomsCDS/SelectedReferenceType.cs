/// <summary>
/// Integer constants 0, 1 and 2 that name a selected reference kind.
/// </summary>
internal class SelectedReferenceType
{
    internal const int ConsignorConsigneeReference = 0;
    internal const int Box7Reference = 1;
    internal const int DeclarantsEori = 2;
}
