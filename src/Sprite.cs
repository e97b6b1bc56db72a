/*
 * Collects placed images into a sprite whose size is the bounding box of everything added. Width
 * and Height start at zero and only grow, and Area is their product.
 */
using System.Collections.Generic;
using Mapper;

public class Sprite : ISprite
{
    private List<IMappedImageInfo> _mappedImages;
    private int _width;
    private int _height;

    public List<IMappedImageInfo> MappedImages { get { return _mappedImages; } }

    public int Width { get { return _width; } }

    public int Height { get { return _height; } }

    public int Area { get { return _width * _height; } }

    public Sprite()
    {
        _mappedImages = new List<IMappedImageInfo>();
        _width = 0;
        _height = 0;
    }

    public void AddMappedImage(IMappedImageInfo imageLocation)
    {
        _mappedImages.Add(imageLocation);
        var image = imageLocation.ImageInfo;
        // Each image pushes the bounds out to its far edges: for example, an image 10 high placed
        // at Y 20 lifts the height to at least 30.
        var imageYMax = imageLocation.Y + image.Height;
        var imageXMax = imageLocation.X + image.Width;
        if (_height < imageYMax)
        {
            _height = imageYMax;
        }

        if (_width < imageXMax)
        {
            _width = imageXMax;
        }
    }
}
