namespace Mapper
{
    /// <summary>
    /// A rectangular area of restricted size into which rectangles are placed one by one.
    /// </summary>
    public interface ICanvas
    {
        /// <summary>
        /// A width or height so large that it never restricts a placement.
        /// </summary>
        int UnlimitedSize { get; }

        /// <summary>
        /// Empties the canvas and gives it a new size. The canvas records its counters in
        /// canvasStats from here on.
        /// </summary>
        void SetCanvasDimensions(int canvasMaximumWidth, int canvasMaximumHeight, ICanvasStats canvasStats);

        /// <summary>
        /// Places a rectangle at the highest, then leftmost free position where it fits.
        /// </summary>
        /// <returns>false when the rectangle fits nowhere.</returns>
        bool AddRectangle(int rectangleWidth, int rectangleHeight, out int rectangleXOffset, out int rectangleYOffset);
    }
}
