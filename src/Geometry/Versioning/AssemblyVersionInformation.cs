using System.Reflection;

namespace Brimeto.Vce.Geometry.Versioning
{
    /// <summary>
    /// Shared assembly metadata values; as const fields they are copied into each use at build
    /// time.
    /// </summary>
    internal static class AssemblyVersionInformation
    {
        internal const string AssemblyCompany = "Brimeto Inc.";

        internal const string AssemblyProduct = "Brimeto Precision SDK";

        internal const string AssemblyCopyright = "Copyright (c) 2016, Brimeto Inc.";

        internal const string AssemblyVersion = "2018.0.0.0";

        internal const string AssemblyFileVersion = "2018.0.153.16647";
    }
}
