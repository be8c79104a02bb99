/*
 * Created as Bf+kennwortfunc. InitKennwortFunc takes nine of fKennwortInit's arguments, and
 * ValidateInput checks a user name and a password and returns a Kennwortfunc_Message.
 */
using priteTor.Enum;

namespace pelveRel.DDFactory
{
    public interface IDDkennwortfunc
    {
        #region Methods

        void InitKennwortFunc(int nBerechtiung, int npfkdnummer, string cpfBelTyp, int npfbelnr, int npfidnr, int npfposnr, int npfprotnr, dynamic cpfval1, dynamic cpfval2);
        Kennwortfunc_Message ValidateInput(string cBenuter, string cKennwort);
        #endregion
    }
}
