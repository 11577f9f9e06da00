// Stand-in for the Brimeto.Ssi.Interfaces.Utilities.Types namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
namespace Brimeto.Ssi.Interfaces.Utilities.Types
{
    /// <summary>
    /// The kinds of panorama frame.
    /// </summary>
    public enum FrameType
    {
        /// <summary>A rectangle.</summary>
        Rectangular,

        /// <summary>All but a rectangle.</summary>
        RectangularComplementary,

        /// <summary>A polygon.</summary>
        Polygonal,

        /// <summary>The full sphere.</summary>
        Full,

        /// <summary>A ring around the horizon.</summary>
        Ring,

        /// <summary>The upper part of the sphere.</summary>
        Dome,

        /// <summary>A plane.</summary>
        Planar,

        /// <summary>An area.</summary>
        Area
    }
}
