using System;

namespace MteLib
{
    /// <summary>
    /// Represents errors that occur within the MTE library.
    /// </summary>
    public class MteException : Exception
    {
        public MteException() { }
        public MteException(string message)
            : base(message) { }
        public MteException(string message, Exception inner)
            : base(message, inner) { }
    }
}
