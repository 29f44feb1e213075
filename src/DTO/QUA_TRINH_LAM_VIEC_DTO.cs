/*
 * Settable holder of five ints, three strings and two DateTime values, with no logic.
 */
using System;

namespace DTO
{
    public class QUA_TRINH_LAM_VIEC_DTO
    {
        public int MaQuaTrinh { get; set; }
        public int MaThanhPho { get; set; }
        public int MaCapBac { get; set; }
        public int MaNganhNghe { get; set; }
        public int MaCV { get; set; }
        public string ChucDanh { get; set; }
        public string TenCongTy { get; set; }
        /// <summary>
        /// Unset dates read as DateTime.MinValue, and nothing here keeps NgayBatDau at or before
        /// NgayKetThuc.
        /// </summary>
        public DateTime NgayBatDau { get; set; }
        public DateTime NgayKetThuc { get; set; }
        public string NhiemVuChinh_ThanhTichNoiBac { get; set; }
    }
}
