/*
 * Settable holder where SoNgay is an int but SoTien is a string, which nothing here parses.
 */
namespace DTO
{
    public class PHAN_LOAI_NHA_TUYEN_DUNG_DTO
    {
        public int MaLoaiNhaTuyenDung { get; set; }
        public string TenLoaiNhaTuyenDung { get; set; }
        public int SoNgay { get; set; }
        public string SoTien { get; set; }
    }
}
