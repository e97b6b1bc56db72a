using System.Collections.Generic;
using System.Linq;

namespace Mapper
{
    /// <summary>
    /// This class finds a minimal area size by iterating over canvas sizes of decreasing width.
    /// </summary>
    /// <typeparam name="S">The type of object that is being mapped, and is returned after the mapping takes place. Must implement ISprite.</typeparam>
    public class MapperOptimalEfficiency<S> : MapperOptimalEfficiency_Base<S> where S : class, ISprite, new()
    {
        public MapperOptimalEfficiency(ICanvas canvas)
            : base(canvas)//uses default settings
        {
        }

        public MapperOptimalEfficiency(ICanvas canvas, float cutoffEfficiency, int maxNbrCandidateSprites)
            : base(canvas, cutoffEfficiency, maxNbrCandidateSprites)
        {
        }

        /// <returns>The final S object with the mapping complete.</returns>
        public override S Mapping(IEnumerable<IImageInfo> images, IMapperStats mapperStats)
        {
            int nbrFails = 0;

            int nbrCandidates = 0;
            int canvasRectangleAddAttempts = 0;
            int canvasNbrCellsGenerated = 0;

            // Sorted tallest first, so First() below is the tallest image. The sort is deferred
            // and runs again each time imageList is enumerated. An empty input makes Max() and
            // First() throw.
            IOrderedEnumerable<IImageInfo> imageList = images.OrderByDescending(p => p.Height);

            //Number of pixels required to store all sprite images with zero padding.
            //Any image mapping much below this value is probably not efficient.
            int totalImagesArea = imageList.Select(i => i.Width * i.Height).Sum();

            //All images must fit into the canvas horizontaly as they can't be chopped up.
            int minCanvasWidth = imageList.Select(a => a.Width).Max();

            // No canvas can be shorter than the tallest image, so the search starts at that
            // height.
            var minHeight = imageList.First().Height;

            S bestLocationSprite = null;
            //Loop over canvas sizes.
            //Start with the maximum canvas width.
            //Inside of that loop use first fit decreasing for this canvas size.
            //Outer loop ends early when a near optimal result is found
            //or when too many candidate sprites have been generated.
            for (int i = this.Canvas.UnlimitedSize; i >= minCanvasWidth; ) //canvas width loop
            {
                CanvasStats stats = new CanvasStats();
                int localBestHeightDeficit;
                S candidateLocationSpriteArrangement = MappingRestrictedBox(imageList, i, minHeight, stats, out localBestHeightDeficit);
                canvasRectangleAddAttempts += stats.RectangleAddAttempts;
                canvasNbrCellsGenerated += stats.NbrCellsGenerated;

                if (candidateLocationSpriteArrangement == null)
                {
                    //sprite size fail
                    nbrFails++;
                    // int.MaxValue means no deficit was recorded, so the height still grows by 1
                    // and the loop cannot repeat the same failed size forever.
                    if (stats.LowestFreeHeightDeficit == int.MaxValue)
                    {
                         minHeight += 1;
                    }
                    else
                    {
                        minHeight += stats.LowestFreeHeightDeficit;
                    }
                }
                else
                {
                    nbrCandidates++;
                    // Only a strictly smaller area replaces the best, so on a tie the earlier,
                    // wider sprite is kept.
                    if (bestLocationSprite == null || bestLocationSprite.Area > candidateLocationSpriteArrangement.Area)
                    {
                        bestLocationSprite = candidateLocationSpriteArrangement;

                        // Share of the sprite covered by images; for example, 9000 image pixels in
                        // a 10000 pixel sprite gives 0.9.
                        var currentEfficiency = (float)totalImagesArea / candidateLocationSpriteArrangement.Area;
                        if (currentEfficiency >= CutoffEfficiency)
                        {
                            //We are done, perfect(enough) allocation.
                            break;
                        }
                    }

                    // Only successful candidates count toward this limit; failed canvas sizes do
                    // not.
                    if (nbrCandidates >= MaxNbrCandidateSprites)
                    {
                        //We are done, too many candidate searches taking place.
                        break;
                    }

                    // A narrower canvas can only win if it yields a smaller area, so widths at or
                    // above the best sprite are not retried.
                    i = bestLocationSprite.Width - 1; //Only canvases narrower than the best sprite are tested next.
                    if (localBestHeightDeficit == int.MaxValue)
                    {
                        minHeight += 1;
                    }
                    else
                    {
                        minHeight += localBestHeightDeficit;
                    }
                }

                //Move outer loop along.
                var bestSpriteArea = bestLocationSprite.Area;
                bool candidateBiggerThanBestSprite;
                bool candidateSmallerThanCombinedImages;
                // Skips canvas sizes that cannot win. If width times height is above the best
                // area, the width shrinks; if it is below the total image area, the height grows.
                // For example, with best 10000, total 8000 and height 90, width 120 (10800) steps
                // down to 111 (9990).
                while(i>=minCanvasWidth && !CandidateCanvasFeasable(canvasMaxWidth: i,
                    canvasMaxHeight: minHeight,
                    bestSpriteArea: bestSpriteArea,
                    totalAreaAllImages: totalImagesArea,
                    candidateBiggerThanBestSprite: out candidateBiggerThanBestSprite,
                    candidateSmallerThanCombinedImages: out candidateSmallerThanCombinedImages))
                {
                    if (candidateBiggerThanBestSprite)
                    {
                        i--;
                    }
                    if (candidateSmallerThanCombinedImages)
                    {
                        minHeight += 1;
                    }
                }
            }


            if (mapperStats != null)
            {
                mapperStats.CandidateSpriteFails = nbrFails;
                mapperStats.CandidateSpritesGenerated = nbrCandidates;
                mapperStats.CanvasNbrCellsGenerated = canvasNbrCellsGenerated;
                mapperStats.CanvasRectangleAddAttempts = canvasRectangleAddAttempts;
            }
            return bestLocationSprite;
        }

        protected virtual bool CandidateCanvasFeasable(int canvasMaxWidth, int canvasMaxHeight, int bestSpriteArea, int totalAreaAllImages,
            out bool candidateBiggerThanBestSprite, out bool candidateSmallerThanCombinedImages)
        {
            var testCanvasArea = canvasMaxWidth * canvasMaxHeight;
            candidateBiggerThanBestSprite = testCanvasArea > bestSpriteArea;
            candidateSmallerThanCombinedImages = testCanvasArea < totalAreaAllImages;
            
            // A candidate is feasible only when its area lies between the total image area and the
            // best sprite area, both inclusive.
            return !candidateBiggerThanBestSprite && !candidateSmallerThanCombinedImages;
        }
    }
}
