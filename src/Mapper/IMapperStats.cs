namespace Mapper
{
    /// <summary>
    /// Counters that a mapper fills in for one Mapping call.
    /// </summary>
    public interface IMapperStats
    {
        int CandidateSpriteFails { get; set; }
        int CandidateSpritesGenerated { get; set; }
        int CanvasNbrCellsGenerated { get; set; }
        int CanvasRectangleAddAttempts { get; set; }
    }
}
