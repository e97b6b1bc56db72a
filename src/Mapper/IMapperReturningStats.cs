/*
 * Mapper whose Mapping overload also writes search counters into a supplied stats object.
 */
using System.Collections.Generic;

namespace Mapper
{
    public interface IMapperReturningStats<S> : IMapper<S> where S : class, ISprite, new()
    {
        S Mapping(IEnumerable<IImageInfo> images, IMapperStats mapperStats);
    }
}
