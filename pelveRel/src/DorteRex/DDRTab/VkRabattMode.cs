/*
 * Three sales discount modes; None is 0, the enum's default value.
 */
namespace pelveRel.DorteRex.DDRTab
{
    internal enum VkRabattMode
    {
        None = 0,
        Infestpreis = 1,
        Invkrabpr = 2
    }
}
