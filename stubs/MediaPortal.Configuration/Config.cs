// Stand-in for MediaPortal's Config class, which no registry serves: it gives the folder of the
// running program, where MediaPortal keeps its files.
using System;

namespace MediaPortal.Configuration
{
    public static class Config
    {
        public enum Dir
        {
            Base
        }

        public static string GetFolder(Dir directory)
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        }
    }
}
