using System;

namespace GoogleMap
{
    /// <summary>
    /// Thrown by Form1 when the QuickTime player can't be created.
    /// </summary>
    public class NoQTException : Exception
    {
        public NoQTException(String message, Exception inner) : base(message, inner)
        {
        }
    }
}
