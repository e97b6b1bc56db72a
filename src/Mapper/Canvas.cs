using System.Collections.Generic;

namespace Mapper
{
    /// <summary>
    /// Keeps the free areas of the canvas as a list of maximal free rectangles, so its cost
    /// depends on the number of rectangles placed and not on the canvas size in pixels.
    /// </summary>
    public class Canvas : ICanvas
    {
        private struct FreeArea
        {
            public int X, Y, Width, Height;

            public FreeArea(int x, int y, int width, int height)
            {
                X = x; Y = y; Width = width; Height = height;
            }

            public int Right { get { return X + Width; } }
            public int Bottom { get { return Y + Height; } }

            public bool Contains(FreeArea other)
            {
                return other.X >= X && other.Y >= Y && other.Right <= Right && other.Bottom <= Bottom;
            }
        }

        private List<FreeArea> _freeAreas = new List<FreeArea>();
        private int _canvasWidth;
        private int _canvasHeight;
        private ICanvasStats _canvasStats = new CanvasStats();

        public int UnlimitedSize { get { return int.MaxValue / 2; } }

        public void SetCanvasDimensions(int canvasMaximumWidth, int canvasMaximumHeight, ICanvasStats canvasStats)
        {
            _canvasWidth = canvasMaximumWidth;
            _canvasHeight = canvasMaximumHeight;
            _canvasStats = canvasStats;
            _canvasStats.RectangleAddAttempts = 0;
            _canvasStats.NbrCellsGenerated = 1;
            _canvasStats.LowestFreeHeightDeficit = int.MaxValue;
            _freeAreas.Clear();
            _freeAreas.Add(new FreeArea(0, 0, canvasMaximumWidth, canvasMaximumHeight));
        }

        public bool AddRectangle(int rectangleWidth, int rectangleHeight, out int rectangleXOffset, out int rectangleYOffset)
        {
            _canvasStats.RectangleAddAttempts++;
            rectangleXOffset = 0;
            rectangleYOffset = 0;

            int best = -1;
            for (int i = 0; i < _freeAreas.Count; i++)
            {
                FreeArea area = _freeAreas[i];
                if (area.Width >= rectangleWidth && area.Height >= rectangleHeight &&
                    (best == -1 || area.Y < _freeAreas[best].Y || (area.Y == _freeAreas[best].Y && area.X < _freeAreas[best].X)))
                {
                    best = i;
                }
            }

            if (best == -1)
            {
                RecordHeightDeficit(rectangleWidth, rectangleHeight);
                return false;
            }

            rectangleXOffset = _freeAreas[best].X;
            rectangleYOffset = _freeAreas[best].Y;
            Occupy(new FreeArea(rectangleXOffset, rectangleYOffset, rectangleWidth, rectangleHeight));
            return true;
        }

        /// <summary>
        /// The least extra canvas height that would have let the rectangle fit: a free area wide
        /// enough that reaches the bottom grows with the canvas, and below a full bottom edge a
        /// new strip as high as the rectangle always fits.
        /// </summary>
        private void RecordHeightDeficit(int rectangleWidth, int rectangleHeight)
        {
            if (rectangleWidth > _canvasWidth)
            {
                return;
            }
            int deficit = rectangleHeight;
            foreach (FreeArea area in _freeAreas)
            {
                if (area.Width >= rectangleWidth && area.Bottom == _canvasHeight && rectangleHeight - area.Height < deficit)
                {
                    deficit = rectangleHeight - area.Height;
                }
            }
            if (deficit < _canvasStats.LowestFreeHeightDeficit)
            {
                _canvasStats.LowestFreeHeightDeficit = deficit;
            }
        }

        /// <summary>
        /// Cuts the placed rectangle out of every free area it overlaps, keeping the maximal
        /// leftovers on each side, then drops the areas that lie inside another.
        /// </summary>
        private void Occupy(FreeArea placed)
        {
            List<FreeArea> next = new List<FreeArea>();
            foreach (FreeArea area in _freeAreas)
            {
                if (placed.X >= area.Right || placed.Right <= area.X || placed.Y >= area.Bottom || placed.Bottom <= area.Y)
                {
                    next.Add(area);
                    continue;
                }
                if (placed.X > area.X) next.Add(new FreeArea(area.X, area.Y, placed.X - area.X, area.Height));
                if (placed.Right < area.Right) next.Add(new FreeArea(placed.Right, area.Y, area.Right - placed.Right, area.Height));
                if (placed.Y > area.Y) next.Add(new FreeArea(area.X, area.Y, area.Width, placed.Y - area.Y));
                if (placed.Bottom < area.Bottom) next.Add(new FreeArea(area.X, placed.Bottom, area.Width, area.Bottom - placed.Bottom));
            }

            _freeAreas.Clear();
            for (int i = 0; i < next.Count; i++)
            {
                bool inside = false;
                for (int j = 0; j < next.Count && !inside; j++)
                {
                    // Of two equal areas only the first is kept.
                    inside = i != j && next[j].Contains(next[i]) && (!next[i].Contains(next[j]) || j < i);
                }
                if (!inside)
                {
                    _freeAreas.Add(next[i]);
                }
            }
            _canvasStats.NbrCellsGenerated += _freeAreas.Count;
        }
    }
}
