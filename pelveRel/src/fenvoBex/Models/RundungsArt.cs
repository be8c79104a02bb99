/*
 * NettoRundung equals Aufrundung (1), and BruttoRundung equals Abrundung (2).
 */
using System.Security.Principal;

namespace fenvoBex.Models
{
    public enum RundungsArt
    {
        KeineRundung = 0,
        Aufrundung = 1,
        Abrundung = 2,
        NettoRundung = 1,
        BruttoRundung = 2,
    }
}
