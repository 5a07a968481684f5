/*
 * Holds the settings for a patch run: the main and attached executable names, and the
 * BasicInfor.db path under the application directory.
 */
using System;
using System.IO;

namespace belbebex.pos.update
{
    public class PatchOptions
    {
        public string BasicDbPath { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BasicInfor.db");

        public string MainExeName { get; set; }

        public string[] AttachedExeNames { get; set; }
    }
}
