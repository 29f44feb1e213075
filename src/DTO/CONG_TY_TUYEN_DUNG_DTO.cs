/*
 * Settable holder of five ints and seven strings; setters take any value, and unset strings stay
 * null.
 */
namespace DTO
{
    public class CONG_TY_TUYEN_DUNG_DTO
    {
        public int Maaccount { get; set; }
        public int Macongty { get; set; }
        public int Maloainhatuyendung { get; set; }
        /// <summary>
        /// Nothing here keeps Quymocongty_min at or below Quymocongty_max, since the two are set
        /// independently.
        /// </summary>
        public int Quymocongty_max { get; set; }
        public int Quymocongty_min { get; set; }
        public string Logo { get; set; }
        public string Diachi { get; set; }
        public string Sotaikhoan { get; set; }
        public string Tencongty { get; set; }
        public string Tennguoilienhe { get; set; }
        public string Tugioithieu { get; set; }
        public string Website { get; set; }
    }
}
