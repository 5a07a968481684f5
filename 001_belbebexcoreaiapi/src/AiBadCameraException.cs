/*
 * Exception for camera failures that can carry an extra integer besides the code and message; the
 * integer is -1 unless the last constructor sets it.
 */
namespace belbebex.core.ai.api
{
    using System;

    [Serializable]
    public class AiBadCameraException : AiErrorException
    {
        private readonly int _num = -1;

        public AiBadCameraException()
        {
        }

        public AiBadCameraException(string message) : base(message)
        {
        }

        public AiBadCameraException(string code, string message) : base(code, message)
        {
        }

        /// <summary>
        /// A call with only code and message binds to the two-parameter overload above, so Num
        /// stays -1 there as well.
        /// </summary>
        public AiBadCameraException(string code, string message, int num = -1) : base(code, message)
        {
            this._num = num;
        }

        public int Num
        {
            get { return this._num; }
        }
    }
}
