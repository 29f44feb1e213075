/*
 * Settable pair of an int Ma and a string TenNganhNghe, with no logic.
 */
namespace DTO
{
    public class NGANH_NGHE_DTO
    {
        public int Ma { get; set; }
        public string TenNganhNghe { get; set; }
    }
}
