namespace PainterGL
{
    /// <summary>
    /// A figure made of poly points: a polyline or a polygon.
    /// </summary>
    public interface IPoly
    {
        int PointsCount { get; set; }

        void ChangePolypointsCount(int newPointsCount, int oldPointsCount);
    }
}
