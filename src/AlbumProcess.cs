namespace RetouchHelper
{
    /// <summary>
    /// Request sent once an upload finishes, carrying the album, file name and path.
    /// </summary>
    public class UploadCompletedP : BaseParam
    {
        public string AlbumID { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }
    }

    /// <summary>
    /// Server reply to the upload-completed request.
    /// </summary>
    public class UploadCompletedR
    {
        public string ID { get; set; }

        public string AlbumID { get; set; }
    }
}

namespace RetouchHelper
{
    /// <summary>
    /// Request naming one album: album setting, its photographers, and the photo search.
    /// </summary>
    public class AlbumP : BaseParam
    {
        public string AlbumID { get; set; }
    }

    /// <summary>
    /// An album's download setting, kept by the server per user and album. Times are text, empty
    /// for no limit; PhotographerIDs is comma-joined; PhotoStyle 0 live copy, 1 original, 2 both.
    /// </summary>
    public class AlbumSetting : BaseParam
    {
        public string AlbumID { get; set; }
        public string CreateTime { get; set; }
        public string ShootTime { get; set; }
        public string PhotographerIDs { get; set; }
        public bool IsOnlySign { get; set; }
        public bool IsHasRetouch { get; set; }
        public bool IsHasDisplay { get; set; }
        public int PhotoStyle { get; set; }
        public bool IsShootFolder { get; set; }
    }

    public class Photographer
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
