/*
 * Carries a count of downloads and which download is current.
 */
namespace BrimeMex.Messages
{
    public class DownloadProgress
    {
        public int TotalDownloads { get; set; }

        public int CurrentDownload { get; set; }
    }
}
