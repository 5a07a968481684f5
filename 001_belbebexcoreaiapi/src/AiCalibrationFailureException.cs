/*
 * Exception for calibration failures; each constructor forwards to AiErrorException, and only the
 * two-argument one sets Code and puts the bracketed code in front of the message.
 */
namespace belbebex.core.ai.api
{
    using System;

    [Serializable]
    public class AiCalibrationFailureException : AiErrorException
    {
        public AiCalibrationFailureException()
        {
        }

        public AiCalibrationFailureException(string message) : base(message)
        {
        }

        public AiCalibrationFailureException(string code, string message) : base(code, message)
        {
        }
    }
}
