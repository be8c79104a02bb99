/*
 * Finds the program configured to open or edit a file, based on its extension and the current
 * workstation, and returns it in a DDretString. The dokerw table is queried for rows that match
 * this workstation or a blank one, and the exact extension or '*'. Only the first row of the
 * ordered result is used. For reading, a missing program is not an error, and the result carries
 * just the file name. For editing, it sets a message and elOk false.
 */
using pelveRel.DDFactory;
using garraTro;
using dnI18n.Properties;
using ExeStart;
using dr = System.Data.DataRow;

namespace pelveRel
{
  partial class Bf
  {
    internal sealed class Datei_Anzeigen : IDDDatei_Anzeigen
    {
      DDretString IDDDatei_Anzeigen.GetProgramm(string dateiName, bool lesenProgramm, string erweiterungOhnePruefung)
      {
        var doRV = new DDretString("", "", "");

        // With no explicit extension, "report.pdf" yields "pdf"; dateiName then needs at least
        // three characters.
        string _dmaske = (string.IsNullOrWhiteSpace(erweiterungOhnePruefung)) ? dateiName.Substring(dateiName.Length - 3) : erweiterungOhnePruefung;

        // The four match cases run from workstation plus extension down to a blank workstation
        // with '*'. Sorting by dewsname descending puts workstation rows ahead of blank ones, and
        // among rows for the same workstation the exact extension comes before '*'.
        string strWhere =
          " SELECT delesen, deaendern FROM dokerw WITH(NOLOCK)" +
          $"\n WHERE ( dewsname = {DDdspath._dWorkStation.CharExp(false)} AND deerw = {_dmaske.CharExp(false)})" +
          $"\n OR ( dewsname = {DDdspath._dWorkStation.CharExp(false)} AND deerw = '*' )" +
          $"\n OR ( dewsname = SPACE(10) AND deerw = {_dmaske.CharExp(false)})" +
          $"\n OR ( dewsname = SPACE(10) AND deerw  = '*')\n" +
          $" order by dewsname desc, CASE WHEN deerw = '*' THEN 1 ELSE 0 END\n";

        var dataRows = DDRFreeSelect.bSuchToDataTable(strWhere);

        // A failed query and an empty result are treated alike: no row, so no program.
        var drDeskprog = dataRows.elOk && dataRows.fGetTopOne() is dr datarowDeskProgramm ? datarowDeskProgramm : null;

        string _strDmProgramm = string.Empty;

        if (drDeskprog != null)
        {
          if (lesenProgramm)
          {
            _strDmProgramm = drDeskprog.GetStringAllTrimmed("delesen");
          }
          else
          {
            _strDmProgramm = drDeskprog.GetStringAllTrimmed("deaendern");
          }
        }

        // Reading with no program configured still succeeds with message id 1, but ecZusatzText
        // stays empty.
        if (string.IsNullOrWhiteSpace(_strDmProgramm) & lesenProgramm)
        {
          doRV.ecString = dateiName;
          doRV.enMessageId = 1;
        }
        else
        {
          if (string.IsNullOrWhiteSpace(_strDmProgramm))
          {
            doRV.ecMessage = mellaVio.Properties.Resources._t0353_kein_programm_viewer;
            doRV.elOk = false;
          }
          else
          {
            doRV.ecString = dateiName;
            // ecString holds the file and ecZusatzText the program; enMessageId 1 marks both
            // successful paths.
            doRV.ecZusatzText = _strDmProgramm;
            doRV.enMessageId = 1;
          }
        }
        return doRV;
      }
    }
  }
}
