using System;
using System.Reflection;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// Creates the customer write class from the pelveRelStamm assembly.
    /// </summary>
    public  class DDFactoryWriteStamm
    {
        public static IDDWriteStkd fCreate()
        {
            Assembly dll = Assembly.Load("pelveRelStamm");
            string cStamm = "pelveRelStamm.DDWrite.DDWstkd";
            // The lookup is case-insensitive and throws when the type is missing.
            System.Type stkdWrite = dll.GetType(cStamm, true, true);
            var oStkdWrite = (IDDWriteStkd)Activator.CreateInstance(stkdWrite);
            return oStkdWrite;
        }
    }
}
