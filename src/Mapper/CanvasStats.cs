/*
 * Holds the counters of one canvas run, starting LowestFreeHeightDeficit at int.MaxValue, meaning
 * none recorded.
 */
namespace Mapper
{
    public class CanvasStats : ICanvasStats
    {
        public int RectangleAddAttempts { get; set; }
        public int NbrCellsGenerated { get; set; }
        public int LowestFreeHeightDeficit { get; set; }

        public CanvasStats()
        {
            LowestFreeHeightDeficit = int.MaxValue;
        }
    }
}
