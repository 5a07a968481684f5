/*
 * Authentication failure with only a message constructor and a serialization constructor. No inner
 * exception can be attached through its public constructors.
 */
using System.Runtime.Serialization;
using System.Security.Authentication;

namespace belbebex.core.security.exception
{
    public class ProviderNotFoundException : AuthenticationException
    {
        public ProviderNotFoundException(string message) : base(message)
        {
        }

        protected ProviderNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
