/*
 * Creates the DDFV view class for a form in CalneRioForView, throws when it cannot be found, and
 * stores the lowercased form name on the instance.
 */
using System;
using System.Runtime.CompilerServices;
using priteTor;

namespace pelveRel.DDFactory
{
    public static class DDFactoryFree
    {

        public static IDDFree Create(string formName)

        {
            IDDFree oClass;
            if ((oClass = ClassFabricator.CreateClass<IDDFree>($"pelveRel.CalneRio.CalneRioForView.DDFV{formName}")) == null)
            {
                throw new EntryPointNotFoundException("konnte die Klasse " + formName + " in DDRV CalneRioForView nicht finden/erstellen!");
            }
            // For the form "Artikel", the type "DDFVArtikel" is resolved and ClassName becomes
            // "artikel".
            oClass.ClassName = formName.ToLower();
            return oClass;

        }
    }
}
