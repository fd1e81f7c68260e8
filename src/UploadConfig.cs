/*
 * Turns the server's upload settings (OssUploadConfig) into an UploadConfig. The relative Expire
 * minutes become an absolute expiry time at the moment of conversion, and the other fields are
 * copied unchanged. The parameterless constructor leaves every property at its default, so Expire
 * is DateTime.MinValue.
 */
using System;

namespace RetouchHelper
{
    public class UploadConfig
    {
        public UploadConfig()
        {
        }

        /// <summary>
        /// config must not be null. Expiry counts from DateTime.Now when this constructor runs, so
        /// convert as soon as the settings are received.
        /// </summary>
        public UploadConfig(OssUploadConfig config)
        {
            Bucket = config.Bucket;
            AccessKeyID = config.AccessKeyID;
            AccessKeySecret = config.AccessKeySecret;
            Endpoint = config.Endpoint;
            IsCname = config.IsCname;
            RootPath = config.RootPath;
            // A zero or negative Expire falls back to two days. For example, Expire 30 gives now
            // plus 30 minutes, while Expire 0 gives now plus 48 hours.
            if (config.Expire > 0)
            {
                Expire = DateTime.Now.AddMinutes(config.Expire);
            }
            else
            {
                Expire = DateTime.Now.AddDays(2);
            }
            FileExts = config.FileExts;
            MaxFileSize = config.MaxFileSize;
            MaxFileSizeText = config.MaxFileSizeText;
            MinFileSize = config.MinFileSize;
            FileNameRegex = config.FileNameRegex;
        }

        public string Bucket { get; set; }
        public string AccessKeyID { get; set; }
        public string AccessKeySecret { get; set; }
        public string Endpoint { get; set; }
        public bool IsCname { get; set; }
        public string RootPath { get; set; }
        /// <summary>
        /// This is local wall-clock time rather than UTC, so compare it against DateTime.Now.
        /// </summary>
        public DateTime Expire { get; set; }
        public string FileExts { get; set; }
        /// <summary>
        /// Sizes stay in the server's unit and are not converted to bytes.
        /// </summary>
        public int MaxFileSize { get; set; }
        public string MaxFileSizeText { get; set; }
        public int MinFileSize { get; set; }
        public string FileNameRegex { get; set; }
    }
}

namespace RetouchHelper
{
    /// <summary>
    /// Upload settings as the server sends them; Expire is in minutes, sizes in KB.
    /// </summary>
    public class OssUploadConfig
    {
        public string Bucket { get; set; }
        public string AccessKeyID { get; set; }
        public string AccessKeySecret { get; set; }
        public string Endpoint { get; set; }
        public bool IsCname { get; set; }
        public string RootPath { get; set; }
        public int Expire { get; set; }
        public string FileExts { get; set; }
        public int MaxFileSize { get; set; }
        public string MaxFileSizeText { get; set; }
        public int MinFileSize { get; set; }
        public string FileNameRegex { get; set; }
    }
}
