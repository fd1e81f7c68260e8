namespace RetouchHelper
{
    /// <summary>
    /// A photo the search found; IsDownloadLive and IsDownloadOrigi say which copies are still to
    /// be downloaded by this user, LiveUrl and OrigiUrl where to fetch them.
    /// </summary>
    public class Photo
    {
        public string ID { get; set; }
        public string FileName { get; set; }
        public string CreateUserID { get; set; }
        public bool IsDownloadLive { get; set; }
        public bool IsDownloadOrigi { get; set; }
        public string LiveUrl { get; set; }
        public string OrigiUrl { get; set; }
    }

    /// <summary>
    /// One copy (live or original) of a photo waiting in the download queue.
    /// </summary>
    public class PhotoQueue
    {
        public PhotoQueue(Photo photo, string albumId, bool isOrigi)
        {
            PhotoID = photo.ID;
            AlbumID = albumId;
            CreateUserID = photo.CreateUserID;
            FileName = photo.FileName;
            IsOrigi = isOrigi;
            Url = isOrigi ? photo.OrigiUrl : photo.LiveUrl;
        }

        public string PhotoID { get; set; }
        public string AlbumID { get; set; }
        public string CreateUserID { get; set; }
        public string FileName { get; set; }
        public bool IsOrigi { get; set; }
        public string Url { get; set; }
        public int ErrorCount { get; set; }
    }

    /// <summary>
    /// Tells the server one copy of a photo is downloaded, so the next search leaves it out.
    /// </summary>
    public class DownloadCompletedP : BaseParam
    {
        public string PhotoID { get; set; }

        public bool IsOrigi { get; set; }
    }

    public class PhotographerP : BaseParam
    {
        public string PhotographerID { get; set; }
    }
}
