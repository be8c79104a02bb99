/*
 * The settable search state of the classes made by DDFactorySearch: a group state, an indicator
 * and a term, flags for archived records and all clients, and a dictionary of dynamic parameters.
 */
using System.Collections.Generic;
using fenvoBex.Interfaces;

namespace pelveRel.DDFactory
{
    public interface IDDSuInit
    {
        #region Properties
        GroupState GroupMarker { get; set; }
        string SearchIndicator { get; set; }

        string SearchTerm { get; set; }

        bool WithoutArchived { get; set; }

        bool AllClients { get; set; }

        Dictionary<string, dynamic> Parameters { get; set; }
        #endregion

    }
}
