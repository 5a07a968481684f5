/*
 * Exception for driver-loading problems, with the string constants below as its codes; the
 * one-argument constructor always uses the "missing" code, so its message reads "[missing]"
 * followed by the text.
 */
namespace belbebex.core.ai.api
{
    using System;

    [Serializable]
    public class AiBadDriverException : AiErrorException
    {
        public const string DRIVER_MISSING = "missing";
        public const string DRIVER_REPEATED_LOADING = "repeated loading";
        public const string DRIVER_NOT_LOADED = "not loaded";
        public const string DRIVER_VERSION_WRONG = "version wrong";

        public AiBadDriverException(string message) : base(DRIVER_MISSING, message) { }

        public AiBadDriverException(string code, string message) : base(code, message) { }
    }
}
