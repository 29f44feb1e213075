/*
 * Settable pair of ints, MaloaiACC and Maquyen, with no logic or checks.
 */
namespace DTO
{
    public class CO_CAC_QUYEN_DTO
    {
        public int MaloaiACC { get; set; }
        public int Maquyen { get; set; }
    }
}
