// Stand-in for Brimeto.Contracts.SpatialImaging.LensType of the maker's interfaces assembly,
// which no registry serves. The library uses the type only, so it names no values.
namespace Brimeto.Contracts.SpatialImaging
{
    /// <summary>
    /// The kind of lens that an imaging distortion describes.
    /// </summary>
    public enum LensType
    {
    }
}
