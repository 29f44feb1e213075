/*
 * Settable pair of an int Ma and a string TenLoaiKyNang, with no logic.
 */
namespace DTO
{
    public class LOAI_KY_NANG_DTO
    {
        public int Ma { get; set; }
        public string TenLoaiKyNang { get; set; }
    }
}
