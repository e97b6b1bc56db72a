/*
 * Pixel width and height of one image to place.
 */
namespace Mapper
{
    public interface IImageInfo
    {
        int Width { get; }
        int Height { get; }
    }
}
