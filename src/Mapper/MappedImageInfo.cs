/*
 * Pairs an image with the top-left position where it was placed; the constructor sets the fields
 * once, and afterwards they are only read.
 */
namespace Mapper
{
    public class MappedImageInfo : IMappedImageInfo
    {
        private int _x;
        private int _y;
        private IImageInfo _imageInfo;

        public int X { get { return _x; } }
        public int Y { get { return _y; } }
        public IImageInfo ImageInfo { get { return _imageInfo; } }

        public MappedImageInfo(int x, int y, IImageInfo imageInfo)
        {
            _x = x;
            _y = y;
            _imageInfo = imageInfo;
        }
    }
}
