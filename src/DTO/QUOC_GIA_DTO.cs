/*
 * Settable pair of an int MaQuocGia and a string TenQuocGia, with no logic.
 */
namespace DTO
{
    public class QUOC_GIA_DTO
    {
        public int MaQuocGia { get; set; }
        public string TenQuocGia { get; set; }
    }
}
