// Stand-in for the Brimeto.Ssi namespace of the maker's Brimeto.Ssi.Interfaces assembly,
// which no registry serves. It holds only what the library calls.
using System;

namespace Brimeto.Ssi
{
    /// <summary>
    /// Base of the exceptions that an SSI sensor reports.
    /// </summary>
    public class SsiException : Exception
    {
        /// <summary>
        /// Creates a new instance of the SsiException class.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public SsiException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when a sensor is asked to do something while it is still busy.
    /// </summary>
    public class SensorBusyException : SsiException
    {
        /// <summary>
        /// Creates a new instance of the SensorBusyException class.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public SensorBusyException(string message)
            : base(message)
        {
        }
    }
}
