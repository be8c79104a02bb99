using fenvoBex.Models;
using System.Collections.Generic;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// Preset service contract; a block taken with TryBlockVeID is released with DiscardBlock.
    /// </summary>
    public interface IDDVe
    {
        #region Methods

        /// <summary>
        /// Blockieren
        /// </summary>
        /// <param name="id">Id vom eingefügten Satz</param>
        /// <returns></returns>
        DDretBool TryBlockVeID(int id);

        /// <summary>
        /// Voreinstellungen werden gespeichert
        /// ecPrimKey muss zuvor gesetzt sein
        /// </summary>
        /// <returns>true, wenn erfolgreich</returns>
        DDretBool SaveVe(IEnumerable<PresetChangerModel> presets);

        /// <summary>
        /// Datensatz anhand ecPrimKey wird zurückgegeben
        /// </summary>
        /// <returns>Datarow</returns>
        PresetChangerModel GetVe(int id);

        /// <summary>
        /// Blockade aufheben in dm_mention
        /// </summary>
        void DiscardBlock();

        #endregion Methods
    }
}
