/*
 * Settable holder of an int and three strings; nothing here parses GiaTriThamSo.
 */
namespace DTO
{
    public class THAMSO_DTO
    {
        public int MaThamSo { get; set; }
        public string TenThamSo { get; set; }
        public string KieuDuLieuThamSo { get; set; }
        public string GiaTriThamSo { get; set; }
    }
}
