/*
 * Pairs an image with the X, Y offset it was placed at.
 */
namespace Mapper
{
    public interface IMappedImageInfo
    {
        int X { get; }
        int Y { get; }
        IImageInfo ImageInfo { get; }
    }
}
