// 阿里云OSS SDK的替身（stand-in）：NuGet上取不到该SDK，这里只有修图助手调用到的成员。
// PutObject 把文件用 HTTP PUT 发到 <endpoint>/<bucket>/<key>，存储返回错误时抛出异常。
using System.IO;
using System.Net;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string endpoint;
        private readonly string accessKeyId;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
            this.endpoint = endpoint.TrimEnd('/');
            this.accessKeyId = accessKeyId;
        }

        //上传文件
        public void PutObject(string bucketName, string key, string fileToUpload)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = "OSS " + this.accessKeyId;
                // 存储返回非2xx时 WebClient 抛出 WebException
                client.UploadData(this.endpoint + "/" + bucketName + "/" + key, "PUT", File.ReadAllBytes(fileToUpload));
            }
        }
    }
}
