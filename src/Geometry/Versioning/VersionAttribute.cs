namespace Brimeto.Vce.Geometry.Versioning
{
    using System;
    /// <summary>
    /// The client of some service/API <em>requires</em> that the element have a version attribute of some form. Each implementation must check for the presence and data-type of this attribute, and throw an appropriately descriptive exception if either check fails
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    internal class VersionAttribute : Attribute
    {
        private string version;
        /// <summary>
        /// The versioning string for the thing this attribute
        /// is attached to
        /// </summary>
        public string Version
        {
            get
            {
                return this.version;
            }
            // The private setter fixes the value after construction; only the constructor assigns
            // it.
            private set
            {
                this.version = value;
            }
        }
        /// <summary>
        /// Constructs the Attribute
        /// </summary>
        /// <param name="version"> the versioning string to store in the attribute</param>
        public VersionAttribute(string version)
        {
            // Null is rejected here, so Version is never null once the attribute exists; an empty
            // string is still accepted.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            this.Version = version;
        }
    }
}
