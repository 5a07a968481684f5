/*
 * Exception raised when pre-learning fails; only the code-and-message constructor sets Code, so
 * the other two leave it null.
 */
namespace belbebex.core.ai.api
{
    using System;

    [Serializable]
    public class AiPreLearnFailedException : AiErrorException
    {
        public AiPreLearnFailedException()
        {
        }

        public AiPreLearnFailedException(string message) : base(message)
        {
        }

        public AiPreLearnFailedException(string code, string message) : base(code, message)
        {
        }
    }
}
