/*
 * Abstracts the remote storage calls: folder listing, creation and info, user info, file creation
 * and versioning, upload (plain, or resumable with cancellation), download and delete. All but
 * ResumeUploadFile return tasks; listings and info come back as XElement, creations as a Uri.
 */
using System;
using System.Threading.Tasks;
using Spring.Social;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace QuaneRio.Social.SugarSync.Api
{
  public interface ISugarSync : IApiBinding
  {
    Task<XElement> GetFolderCollectionSync(string parentFolder);
    Task<Uri> CreateFolderSync(string parentFolder, string name, CancellationToken token);
    Task<XElement> GetFolderInfoSync(string folder);
    Task<XElement> GetUserInfoSync(string user);
    Task<Uri> CreateFileSync(string parentFolder, string name);
    Task<Uri> CreateFileVersionSync(string file);
    void ResumeUploadFile(Stream fileStream, string file, CancellationToken token);
    Task UploadFileSync(Stream fileStream, string file);
    Task<byte[]> DownloadFileSync(string file);
    Task DeleteSync(string file);
  }
}
