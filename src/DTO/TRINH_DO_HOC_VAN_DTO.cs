/*
 * Settable holder of four ints, two strings and two dates; unset dates read as DateTime.MinValue
 * and their order is not checked.
 */
using System;

namespace DTO
{
    public class TRINH_DO_HOC_VAN_DTO
    {
        public int MaHocVan { get; set; }
        public int MaCV { get; set; }
        public int MaBangCap { get; set; }
        public int MaQuocGia { get; set; }
        public string ChuyenNganh { get; set; }
        public DateTime NgayBatDau { get; set; }
        public DateTime NgayKetThuc { get; set; }
        public string ThongTinLienQuan { get; set; }
    }
}
