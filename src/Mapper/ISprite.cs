/*
 * Result of a mapping: the placed images plus the overall width, height and area they span.
 */
using System.Collections.Generic;

namespace Mapper
{
    public interface ISprite
    {
        int Width { get; }
        int Height { get; }
        int Area { get; }
        List<IMappedImageInfo> MappedImages { get; }
        void AddMappedImage(IMappedImageInfo mappedImage);
    }
}
