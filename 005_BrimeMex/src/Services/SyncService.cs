/*
 * Pulls cloud backups and tenant images from an IBackUpApi down to local disk. UpdateFiles walks
 * the facility list given to the two-argument constructor, so it needs that constructor. It
 * fetches image records for every facility and the full backup list once. For each facility it
 * overwrites the database file when the newest cloud backup is newer than the file, then hands
 * that facility's images to ImportImages. ImportImages downloads only images missing under an
 * Images subfolder and reports progress through the MvvmLight default messenger. UpdateImages runs
 * the image step for one facility and needs no facility list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using BrimeMex.Messages;
using BrimeMex.Models;
using BrimeMex.Models.APIResults;

namespace BrimeMex.Services
{
    public class SyncService
    {
        private readonly IBackUpApi _backUpApi;
        private IEnumerable<Facility> _facilities;

        public SyncService(IBackUpApi backUpApi, IEnumerable<Facility> facilities)
        {
            _facilities = facilities;
            _backUpApi = backUpApi;
        }

        public SyncService(IBackUpApi backUpApi)
        {
            _backUpApi = backUpApi;
        }

        public void UpdateImages(string token, Guid facilityGuid, string imageRelPath)
        {
            var imageResult = _backUpApi.GetTenantImages(new List<Guid> { facilityGuid }, token);
            ImportImages(imageResult.Result.Images, token, facilityGuid, imageRelPath);
        }

        public int UpdateFiles(string token, string imageRelPath)
        {
            var imageResult = _backUpApi.GetTenantImages(_facilities.Select(f => f.FacilityGuid), token);
            if (!imageResult.Success) throw new Exception("Error getting backups");
            // Materialized once because it is filtered again for every facility below.
            var images = imageResult.Result.Images.ToList();
            var count = 0;
            var backUps = _backUpApi.GetAllBackups(token).Result.BackUps;
            foreach (var facility in _facilities)
            {
                // get the latest backup from the api and compare dates to see if it's more recent
                var fi = new FileInfo(facility.DatabasePath);
                // Sorting all backups newest first and taking the first match yields this
                // facility's latest backup; with backups at 10:00 and 12:00, the 12:00 one wins.
                var backup = backUps.OrderByDescending(d => d.BackUpDate.ToLocalTime()).FirstOrDefault(b => b.FacilityGuid == facility.FacilityGuid);

                // A positive difference means the cloud copy is newer: a 12:00 backup against a
                // file last written at 11:30 gives +30 minutes and triggers a download. A missing
                // file reports a very early write time, so any backup counts as newer.
                if (backup != null && (backup.BackUpDate.ToLocalTime() - fi.LastWriteTime).TotalMinutes > 0)
                {
                    var blobResult = _backUpApi.GetBlob(token, backup.BlobName, facility.FacilityGuid);
                    if (blobResult.Success)
                    {
                        if (blobResult.Result.BackUp.Any())
                        {
                            // FileMode.Create truncates an existing database file before the blob
                            // is written.
                            var fileStream = new FileStream(facility.DatabasePath, FileMode.Create, FileAccess.ReadWrite);
                            fileStream.Write(blobResult.Result.BackUp, 0, blobResult.Result.BackUp.Length);
                            fileStream.Flush();
                            fileStream.Close();
                        }
                    }
                    // Counts each facility with a newer cloud backup, whether or not the blob came
                    // back with bytes.
                    count++;
                }
                ImportImages(images.OrderByDescending(b => b.BackupDate).Where(b => b.FacilityGuid == facility.FacilityGuid).ToList(), token, facility.FacilityGuid, imageRelPath);
            }
            return count;
        }

        private void ImportImages(IEnumerable<TenantImage> imageBackup, string token, Guid facilityGuid, string imageRelPath)
        {
            if (!Directory.Exists(imageRelPath))
            {
                Directory.CreateDirectory(imageRelPath);
            }
            var imagePath = Path.Combine(imageRelPath, "Images");
            if (!Directory.Exists(imagePath))
            {
                Directory.CreateDirectory(imagePath);
            }

            var images = imageBackup as IList<TenantImage> ?? imageBackup.ToList();

            if (images.Any())
            {
                // The total covers every image, including ones already on disk. With five images
                // where only the third is missing, one 3-of-5 message is sent before the final
                // 5-of-5.
                var total = images.Count();
                var idx = 0;
                foreach (var image in images.OrderBy(i => i.BackupDate))
                {
                    idx++;
                    var path = Path.Combine(imagePath, image.FileName);
                    // Skips records whose file name resolves outside the Images folder, such as
                    // names with parent segments or rooted paths.
                    if (!IsWithinFolder(imagePath, path)) continue;
                    var fi = new FileInfo(path);
                    // Images already on disk are not downloaded again, whatever their backup date.
                    if (!fi.Exists)
                    {
                        Messenger.Default.Send(new DownloadProgress { CurrentDownload = idx, TotalDownloads = total });

                        var blobResult = _backUpApi.GetBlob(token, image.FileName, facilityGuid);
                        if (blobResult.Success)
                        {
                            if (blobResult.Result.BackUp.Any())
                            {
                                var fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                                fileStream.Write(blobResult.Result.BackUp, 0, blobResult.Result.BackUp.Length);
                                fileStream.Flush();
                                fileStream.Close();
                                // Stamps the file with the backup date rather than the download
                                // time.
                                File.SetLastWriteTime(path, image.BackupDate);
                            }
                        }
                    }
                }
                Messenger.Default.Send(new DownloadProgress { CurrentDownload = total, TotalDownloads = total });
            }
        }

        private static bool IsWithinFolder(string folder, string path)
        {
            var root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops a sibling such as C:\data\ImagesOld from passing
                // the prefix test for C:\data\Images.
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
