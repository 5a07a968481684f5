/*
 * Base exception for the AI layer, which can carry a string code that is also written into the
 * message. Only the code-and-message constructor sets Code; every other constructor leaves it
 * null.
 */
namespace belbebex.core.ai.api
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class AiErrorException : ApplicationException
    {
        private readonly string _code;

        public AiErrorException()
        {
        }

        public AiErrorException(string message) : base(message)
        {
        }

        /// <summary>
        /// With code "missing" and message "x", Message becomes "[missing]x", with no space
        /// between.
        /// </summary>
        public AiErrorException(string code, string message) : base("[" + code + "]" + message)
        {
            this._code = code;
        }

        public AiErrorException(string message, Exception inner) : base(message, inner)
        {
        }

        public AiErrorException(Exception inner) : base(inner != null ? inner.Message : null, inner)
        {
        }

        protected AiErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string Code
        {
            get { return this._code; }
        }
    }
}
