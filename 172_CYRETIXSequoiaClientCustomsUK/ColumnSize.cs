// Written for the build: the grid column widths (in pixels) that the module's grid builders pass to AddColumn as (int)ColumnSize.width_N;
// no file of the first commit declares the enum.
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public enum ColumnSize
    {
        width_30 = 30,
        width_40 = 40,
        width_45 = 45,
        width_50 = 50,
        width_70 = 70,
        width_75 = 75,
        width_80 = 80,
        width_90 = 90,
        width_95 = 95,
        width_100 = 100,
        width_120 = 120,
        width_150 = 150,
        width_200 = 200,
        width_300 = 300,
        width_340 = 340
    }
}
