/*
 * Settable holder of three ints, each 0 until assigned, with no checks.
 */
namespace DTO
{
    public class APPLY_CV_UPLOAD_DTO
    {
        public int MaCVUpload { get; set; }
        public int Mathongtintuyendung { get; set; }
        public int Duocduyet { get; set; }
    }
}
