/*
 * Application exception that AbstractOemConfig throws when the app name or partner id is null.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.oem
{
    [Serializable]
    public class OemErrorException : ApplicationException
    {
        public OemErrorException()
        {

        }

        public OemErrorException(string message) : base(message)
        {
        }

        public OemErrorException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Copies the inner exception's message, or passes null when inner is null.
        /// </summary>
        public OemErrorException(Exception inner) : base(inner?.Message, inner)
        {

        }

        protected OemErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
