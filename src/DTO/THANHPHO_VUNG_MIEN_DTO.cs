/*
 * Settable holder of two ints and a string TenThanhPho, with no logic.
 */
namespace DTO
{
    public class THANHPHO_VUNG_MIEN_DTO
    {
        public int MaThanhPho { get; set; }
        public int MaQuocGia { get; set; }
        public string TenThanhPho { get; set; }
    }
}
