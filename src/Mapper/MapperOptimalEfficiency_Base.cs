using System.Collections.Generic;

namespace Mapper
{
    /// <summary>
    /// Holds the canvas and the settings of MapperOptimalEfficiency, and places images into one
    /// canvas of restricted size.
    /// </summary>
    /// <typeparam name="S">The type of object that is being mapped. Must implement ISprite.</typeparam>
    public abstract class MapperOptimalEfficiency_Base<S> : IMapperReturningStats<S> where S : class, ISprite, new()
    {
        private ICanvas _canvas;
        private float _cutoffEfficiency;
        private int _maxNbrCandidateSprites;

        protected ICanvas Canvas { get { return _canvas; } }

        /// <summary>
        /// Share of the sprite covered by images at which the search stops.
        /// </summary>
        public float CutoffEfficiency { get { return _cutoffEfficiency; } set { _cutoffEfficiency = value; } }

        /// <summary>
        /// Number of successful candidate sprites after which the search stops.
        /// </summary>
        public int MaxNbrCandidateSprites { get { return _maxNbrCandidateSprites; } set { _maxNbrCandidateSprites = value; } }

        protected MapperOptimalEfficiency_Base(ICanvas canvas)
            : this(canvas, 0.9f, 20)
        {
        }

        protected MapperOptimalEfficiency_Base(ICanvas canvas, float cutoffEfficiency, int maxNbrCandidateSprites)
        {
            _canvas = canvas;
            _cutoffEfficiency = cutoffEfficiency;
            _maxNbrCandidateSprites = maxNbrCandidateSprites;
        }

        public S Mapping(IEnumerable<IImageInfo> images)
        {
            return Mapping(images, null);
        }

        public abstract S Mapping(IEnumerable<IImageInfo> images, IMapperStats mapperStats);

        /// <summary>
        /// Places the images, in the order given, first-fit into a canvas of maxWidth by maxHeight.
        /// </summary>
        /// <returns>A sprite holding every image at its place, or null when one does not fit.</returns>
        protected S MappingRestrictedBox(IEnumerable<IImageInfo> images, int maxWidth, int maxHeight, ICanvasStats canvasStats, out int lowestFreeHeightDeficit)
        {
            _canvas.SetCanvasDimensions(maxWidth, maxHeight, canvasStats);
            S sprite = new S();
            lowestFreeHeightDeficit = int.MaxValue;
            foreach (IImageInfo image in images)
            {
                int x, y;
                if (!_canvas.AddRectangle(image.Width, image.Height, out x, out y))
                {
                    lowestFreeHeightDeficit = canvasStats.LowestFreeHeightDeficit;
                    return null;
                }
                sprite.AddMappedImage(new MappedImageInfo(x, y, image));
            }
            return sprite;
        }
    }
}
