/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace Brimeto.Geodetic.Math
{
    public class NamespaceDoc
    {
    }
}
