/*
 * Settable holder of three ints and three strings whose setters accept any value, leaving ints at
 * 0 and strings at null until set.
 */
namespace DTO
{
    public class APPLY_CV_DTO
    {
        public int MaCV { get; set; }
        public int Mathongtintuyendung { get; set; }
        public int Duocduyet { get; set; }
        public string Mucluongmongmuon { get; set; }
        public string Muctieucongviec { get; set; }
        public string Vitrimongmuon { get; set; }
    }
}
