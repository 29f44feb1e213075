/*
 * Settable holder of ints, strings and one DateTime with no checks; unset strings stay null and
 * unset ints read 0.
 */
using System;

namespace DTO
{
    public class JOBSEEKER_DTO
    {
        public int Ma { get; set; }
        public int QuocTich { get; set; }
        public string HoVaTenLot { get; set; }
        public string Ten { get; set; }
        /// <summary>
        /// NgaySinh is a non-nullable DateTime, so an unset one reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime NgaySinh { get; set; }
        public string GioiTinh { get; set; }
        public string Email { get; set; }
        public string HinhAnhCaNhan { get; set; }
        public string DiaChi { get; set; }
        public string DienThoai_1 { get; set; }
        public string DienThoai_2 { get; set; }
        public string TinhTrangHonNhan { get; set; }
        public int MaAccount { get; set; }
    }
}
