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
