/*
 * Settable pair of an int Ma and a string TenLoaiHinhCV, with no logic.
 */
namespace DTO
{
    public class LOAI_HINH_CONG_VIEC_DTO
    {
        public int Ma { get; set; }
        public string TenLoaiHinhCV { get; set; }
    }
}
