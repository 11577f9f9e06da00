namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// Interface for simple vector access.
    /// </summary>
    public interface IVector3D
    {
        /// <summary>
        /// Gets the X component of the vector.
        /// </summary>
        double X { get; }

        /// <summary>
        /// Gets the Y component of the vector.
        /// </summary>
        double Y { get; }

        /// <summary>
        /// Gets the Z component of the vector.
        /// </summary>
        double Z { get; }
    }
}
