using System.Collections.Generic;

namespace Mapper
{
    /// <summary>
    /// Stacks all images on top of each other in a single column.
    /// </summary>
    /// <typeparam name="S">The type of object that is being mapped, and is returned after the mapping takes place. Must implement ISprite.</typeparam>
    public class MapperVerticalOnly<S> : IMapper<S> where S : class, ISprite, new()
    {
        /// <returns>The final S object with the mapping complete.</returns>
        public S Mapping(IEnumerable<IImageInfo> images)
        {
            var spriteLocation = new S();

            int y = 0;
            foreach (var image in images)
            {
                // Every image sits at x = 0, directly under the previous one, with no padding and
                // in input order. Heights 10 and 20 give y = 0 and y = 10 and a sprite 30 high.
                var imageLocation = new MappedImageInfo(0, y, image);
                spriteLocation.AddMappedImage(imageLocation);
                y += image.Height;
            }

            return spriteLocation;
        }
    }
}
