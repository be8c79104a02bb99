/*
 * Returns info tables, their relations and a DDretBool status in one tuple. It is created as
 * DsInfo+InitItab.
 */
using System;
using System.Collections.Generic;
using garraTro.Models.Mention;

namespace pelveRel.DDFactory
{
    public interface IDDCreateItab
    {
        #region Methods

        ValueTuple<List<InfoTable>, List<InfoTableRelation>, DDretBool> Create();
        #endregion
    }
}
