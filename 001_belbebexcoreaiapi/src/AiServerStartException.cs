/*
 * Exception for a server that could not start; its constructors pass straight through to
 * AiErrorException and add no state of their own.
 */
namespace belbebex.core.ai.api
{
    using System;

    [Serializable]
    public class AiServerStartException : AiErrorException
    {
        public AiServerStartException()
        {
        }

        public AiServerStartException(string message) : base(message)
        {
        }

        public AiServerStartException(string code, string message) : base(code, message)
        {
        }
    }
}
