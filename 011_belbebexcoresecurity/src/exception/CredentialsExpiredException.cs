/*
 * Account-status failure for expired credentials. It shares AccountStatusException with the
 * expired, disabled and locked cases, so one handler can treat them together.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.security.exception
{
    public class CredentialsExpiredException : AccountStatusException
    {
        public CredentialsExpiredException(string message) : base(message)
        {
        }

        public CredentialsExpiredException(string message, Exception inner) : base(message, inner)
        {
        }

        protected CredentialsExpiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
