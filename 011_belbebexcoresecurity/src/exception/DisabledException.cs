/*
 * Account-status failure for a disabled account. It forwards the message, inner exception and
 * serialization data to AccountStatusException.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.security.exception
{
    public class DisabledException : AccountStatusException
    {
        public DisabledException(string message) : base(message)
        {
        }

        public DisabledException(string message, Exception inner) : base(message, inner)
        {
        }

        protected DisabledException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
