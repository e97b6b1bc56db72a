/*
 * Counters from one canvas placement run, read back by the mapper.
 */
namespace Mapper
{
    public interface ICanvasStats
    {
        int RectangleAddAttempts { get; set; }
        int NbrCellsGenerated { get; set; }
        int LowestFreeHeightDeficit { get; set; }
    }
}
