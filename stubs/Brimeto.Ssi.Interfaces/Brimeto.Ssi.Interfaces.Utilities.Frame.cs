// Stand-in for the Brimeto.Ssi.Interfaces.Utilities.Frame namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
namespace Brimeto.Ssi.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The frame of a panorama: the part of the sphere it covers.
    /// </summary>
    public interface IFrame
    {
    }
}
