/*
 * Request and reply shapes for helper checks: the version check and its answer, plus the local
 * upload folder, download folder and clock time.
 */
using System;

namespace RetouchHelper
{
    public class CheckVersionP : BaseParam
    {
        public string Version { get; set; }
    }

    public class CheckRunP : BaseParam
    {
        public string UploadPath { get; set; }

        public string DownloadPath { get; set; }

        public string LocalTime { get; set; }
    }

    public class VersionInfo
    {
        public bool IsNewest { get; set; }

        public string Version { get; set; }

        public string DownloadUrl { get; set; }
    }
}
