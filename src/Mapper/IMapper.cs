using System.Collections.Generic;

namespace Mapper
{
    /// <typeparam name="S">Type of object returned.</typeparam>
    public interface IMapper<S> where S : class, ISprite, new()
    {
        /// <returns>The S object power by the class which implements this interface. Maps the images passed in with new X and Y coordinates in the returned object.</returns>
        S Mapping(IEnumerable<IImageInfo> images);
    }
}
