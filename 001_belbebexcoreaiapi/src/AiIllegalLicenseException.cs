/*
 * Exception for licence problems; only the code-and-message constructor fills Code and puts the
 * bracketed code in front of the message.
 */
namespace belbebex.core.ai.api
{
    using System;

    [Serializable]
    public class AiIllegalLicenseException : AiErrorException
    {
        public AiIllegalLicenseException()
        {
        }

        public AiIllegalLicenseException(string message) : base(message)
        {
        }

        public AiIllegalLicenseException(string code, string message) : base(code, message)
        {
        }
    }
}
