using System;

namespace HelperLibrary
{
    /// <summary>
    /// An error the program raises itself, usually wrapping the exception that caused it.
    /// </summary>
    public class PException : Exception
    {
        public PException(string message)
            : base(message)
        {
        }

        public PException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A fault in the program's own use of an API, such as invalid arguments.
    /// </summary>
    public class ProgramException : Exception
    {
        public ProgramException(string message)
            : base(message)
        {
        }
    }
}
