// Stand-in for the Brimeto.Ssi.Interfaces.Utilities.Time namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
namespace Brimeto.Ssi.Interfaces.Utilities.Time
{
    /// <summary>
    /// An estimate of the time until something completes.
    /// </summary>
    public interface ITimeEstimate
    {
    }
}
