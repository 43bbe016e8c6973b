/*
 * Progress counts for a batch of uploads: the total and the current one.
 */
namespace GarveVik.Messges
{
    public class UploadProgress
    {
        public int TotalUploads { get; set; }
        public int CurrentUpload { get; set; }
    }
}
