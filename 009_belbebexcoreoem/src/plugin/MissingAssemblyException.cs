/*
 * Raised when a plugin DLL cannot be loaded, or when OemConfigProxy finds no class matching a
 * partner id.
 */
using System;
using System.Runtime.Serialization;

namespace belbebex.core.oem.plugin
{
public class MissingAssemblyException : ApplicationException
{
    public MissingAssemblyException()
    {

    }

    public MissingAssemblyException(string message) : base(message)
    {
    }

    public MissingAssemblyException(string message, Exception inner) : base(message, inner)
    {
    }

    /// <summary>
    /// Takes its message from inner, or null when inner is null.
    /// </summary>
    public MissingAssemblyException(Exception inner) : base(inner?.Message, inner)
    {

    }

    protected MissingAssemblyException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
}
