/*
 * Album holds one album's identity, local folder name, download filter settings and photo counts
 * as plain values. Clone copies each of the eighteen properties into a new Album. UpdateSetting
 * overwrites only the filter fields, from an AlbumSetting plus a filter text passed separately,
 * and leaves identity, folder and counts as they were.
 */
namespace RetouchHelper
{
    public class Album
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ActivityDate { get; set; }
        public string City { get; set; }
        public string FolderName { get; set; }
        public string CreateTime { get; set; }
        public string ShootTime { get; set; }
        public string PhotographerIDs { get; set; }
        public bool IsOnlySign { get; set; }
        public bool IsHasRetouch { get; set; }
        public bool IsHasDisplay { get; set; }
        public bool IsShootFolder { get; set; }
        public int PhotoStyle { get; set; }
        public string FilterText { get; set; }
        public int UnDownloadQty { get; set; }
        public int DownloadQty { get; set; }
        public int UploadQty { get; set; }
        
        /// <summary>
        /// Every property is a string, bool or int, so changing the clone's properties leaves this
        /// album unchanged. A property added to the class must also be added here, or the clone
        /// will carry its default value.
        /// </summary>
        public Album Clone()
        {
            return new Album()
            {
                ID = ID,
                Code = Code,
                Name = Name,
                ActivityDate = ActivityDate,
                City = City,
                FolderName = FolderName,
                CreateTime = CreateTime,
                ShootTime = ShootTime,
                PhotographerIDs = PhotographerIDs,
                IsOnlySign = IsOnlySign,
                IsHasRetouch = IsHasRetouch,
                IsHasDisplay = IsHasDisplay,
                PhotoStyle = PhotoStyle,
                IsShootFolder = IsShootFolder,
                FilterText = FilterText,
                UnDownloadQty = UnDownloadQty,
                DownloadQty = DownloadQty,
                UploadQty = UploadQty
            };
        }

        /// <summary>
        /// setting.AlbumID is never read, so the caller decides which album receives the setting. A
        /// null setting throws NullReferenceException on the first line. FilterText comes from the
        /// argument because AlbumSetting has no such field.
        /// </summary>
        public void UpdateSetting(AlbumSetting setting, string filterText)
        {
            CreateTime = setting.CreateTime;
            ShootTime = setting.ShootTime;
            PhotographerIDs = setting.PhotographerIDs;
            IsOnlySign = setting.IsOnlySign;
            IsHasRetouch = setting.IsHasRetouch;
            IsHasDisplay = setting.IsHasDisplay;
            PhotoStyle = setting.PhotoStyle;
            IsShootFolder = setting.IsShootFolder;
            FilterText = filterText;
        }
    }
}
