/*
 * Settable pair of an int Ma and a string TenLoaiNgonNguThongDung, with no logic.
 */
namespace DTO
{
    public class LOAI_NGOAI_NGU_THONG_DUNG_DTO
    {
        public int Ma { get; set; }
        public string TenLoaiNgonNguThongDung { get; set; }
    }
}
