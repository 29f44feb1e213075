/*
 * Settable holder of an int MaQuyen and two strings, with no logic.
 */
namespace DTO
{
    public class QUYEN_DTO
    {
        public int MaQuyen { get; set; }
        public string TenQuyen { get; set; }
        public string MoTa { get; set; }
    }
}
