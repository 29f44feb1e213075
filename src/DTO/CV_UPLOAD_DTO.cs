/*
 * Settable holder of two ints and a string TenFile, with no logic.
 */
namespace DTO
{
    public class CV_UPLOAD_DTO
    {
        public int Ma { get; set; }
        public int MaJobSeeker { get; set; }
        public string TenFile { get; set; }
    }
}
