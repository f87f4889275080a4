using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A cash server call failed.
    /// </summary>
    public class BrarovoServiceException : Exception
    {
        public BrarovoServiceException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The cash server could not be reached.
    /// </summary>
    public class BrarovoServiceConnectionException : BrarovoServiceException
    {
        public BrarovoServiceConnectionException(string message)
            : base(message)
        {
        }
    }
}
