namespace RetouchHelper
{
    /// <summary>
    /// Every request carries the signed-in user's Token; CommonUtil fills it in before sending.
    /// </summary>
    public class BaseParam
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// Server reply: Code 0 is success, 21, 22 and 23 stop the client, any other code is an error.
    /// </summary>
    public class ApiResult<T>
    {
        public int Code { get; set; }

        public string Msg { get; set; }

        public T Data { get; set; }
    }

    public class HandleResult
    {
        public int Code { get; set; }

        public string Msg { get; set; }
    }

    public class UploadResult : HandleResult
    {
        public string AlbumID { get; set; }
    }

    /// <summary>
    /// Local settings kept in Config.json beside the program.
    /// </summary>
    public class CommonConfig
    {
        public string DownloadPath { get; set; }

        public string UploadPath { get; set; }

        public string AutoLoginToken { get; set; }
    }
}
