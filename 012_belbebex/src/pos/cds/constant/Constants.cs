/*
 * Fixed defaults: loopback server address, server port, and the process name required of the
 * master.
 */
using System;

namespace belbebex.pos.cds.constant
{
    internal static class Constants
    {
        public const String DEFAULT_SERVER_IP = "127.0.0.1";

        public const Int32 DEFAULT_SERVER_PORT = 61106;

        public const String MASTER_APPLICATION_NAME = "belbebex-app-wpos";
    }
}
