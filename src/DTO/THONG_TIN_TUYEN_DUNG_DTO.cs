/*
 * Settable holder of seven ints, four strings and a DateTime, with no checks on any value.
 */
using System;

namespace DTO
{
    public class THONG_TIN_TUYEN_DUNG_DTO
    {
        public int MaThongTinTuyenDung { get; set; }
        public int MaCongTy { get; set; }
        public int MaCapBac { get; set; }
        public int MaLoaiHinhCV { get; set; }
        public int MaNganhNghe { get; set; }
        public int MaThanhPho { get; set; }
        public string ChucDanh { get; set; }
        public string MoTaCongViec { get; set; }
        public string YeuCauCongViec { get; set; }
        /// <summary>
        /// NgonNguLaTiengViet is an int, not a bool, so any int value is accepted here.
        /// </summary>
        public int NgonNguLaTiengViet { get; set; }
        public string MucLuong { get; set; }
        /// <summary>
        /// Left unset, NgayDangTin reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime NgayDangTin { get; set; }
    }
}
