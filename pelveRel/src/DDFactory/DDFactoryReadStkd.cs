using System;
using System.ComponentModel.Design;
using System.Reflection;
using priteTor;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// Creates the customer read session from the separate pelveRelStamm assembly and not from
    /// pelveRel.
    /// </summary>
    public static class DDFactoryReadStkd
    {
        public static IDDReadStKd fCreate()
        {
            Assembly dll = Assembly.Load("pelveRelStamm");
            string cStamm = "pelveRelStamm.DorteRex.DDRstkdDataSession";
            // throwOnError is true, so a missing type throws and never returns null.
            System.Type stkdRead = dll.GetType(cStamm, true, true);
            var oStkdRead = (IDDReadStKd)Activator.CreateInstance(stkdRead);
            return oStkdRead;
        }
    }
}
