using System;

namespace MGX.Common
{
    /// <summary>
    /// The code (e.g. "no-solution") is the message.
    /// </summary>
    public class CodedException : Exception
    {
        public CodedException(string code) : base(code)
        {
        }
    }
}
