// Stand-in for the tree map chart package: only the members that src/Pages/Index.cs uses.
namespace C1.Chart
{
    public enum ChartSelectionMode
    {
        None,
        Point
    }
}
