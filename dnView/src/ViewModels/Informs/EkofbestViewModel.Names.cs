namespace dnView.ViewModels.Informs
{
    internal sealed partial class EkofbestViewModel
    {
        /// <summary>
        /// The columns the read DDRVekofbest adds to the open purchase orders.
        /// </summary>
        private enum Column { XEKNAME, XKOHTEXT }

        /// <summary>
        /// The footer buttons; each name is also the command its button sends.
        /// </summary>
        private enum ButtonId { DRUCKEN, EXPORTIEREN }
    }
}
