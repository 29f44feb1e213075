/*
 * Settable holder of four ints and two strings; no setter checks or converts its value.
 */
namespace DTO
{
    public class KY_NANG_DTO
    {
        public int Ma { get; set; }
        public int MaTrinhDo { get; set; }
        public int MaLoaiKiNang { get; set; }
        public string TenKyNang { get; set; }
        public string MoTaTinhNang { get; set; }
        public int MaCV { get; set; }
    }
}
