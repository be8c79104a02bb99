/*
 * Exposes ProduktAuswahlViewModel unchanged under the name ffproduktg.
 */
namespace dnView.ViewModels.Dialogs.Forms
{
    sealed class ffproduktg : ProduktAuswahlViewModel
    {
    }
}
