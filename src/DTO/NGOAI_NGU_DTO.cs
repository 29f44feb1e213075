/*
 * Settable holder of three ints and one string MieuTaTrinhDo, with no logic or checks.
 */
namespace DTO
{
    public class NGOAI_NGU_DTO
    {
        public int Ma { get; set; }
        public int MaLoaiNgonNguThongDung { get; set; }
        public string MieuTaTrinhDo { get; set; }
        public int MaCV { get; set; }
    }
}
