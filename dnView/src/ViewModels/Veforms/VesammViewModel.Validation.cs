/*
 * Keeps the settings controls of the view model consistent with each other and moves their values
 * to and from XML. The Validate methods look up controls by number with FindVeModel and, depending
 * on one control's value, enable, lock or reset others. Several of them touch the same numbers
 * (586, 695, 706, 598, 1068), so the final state depends on which one ran last. SetValue loads a
 * control's Value and BackupValue from a document with a root element, and
 * CheckXmlDocumentAndAddValue writes the value back by updating or adding that element.
 * ConvertStringInXml encrypts or decrypts one tag's text inside raw XML, and the remaining helpers
 * locate controls in the VeMenues tree.
 */
using pelveRel.DDFactory;
using fenvoBex.Models;
using garraTro;
using dnI18n;
using dnI18n.Properties;
using zaldeTra;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml.Linq;
using VFPToolkit;
// ReSharper disable PossiblyMistakenUseOfParamsMethod

namespace dnView.ViewModels.Veforms
{
    #region Validators

    sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        #region Validate methods

        /// <summary>
        /// Only a boxed true enables control 1068. False, null or any non-bool value locks it and
        /// sets it to false, so the value never stays set while the control is locked.
        /// </summary>
        private void ValidateApGewichtAutomatischAusStammdatenErmitteln(object value)
        {
            var aginkasGewicht = FindVeModel(1068);
            if (value is bool && (bool)value)
                aginkasGewicht.IsDisabled = false;
            else
            {
                aginkasGewicht.IsDisabled = true;
                aginkasGewicht.Value = false;
            }
            
        }

        /// <summary>
        /// The same three controls (586, 695, 706) are also locked in Validate_Abwicklung_2, but
        /// only this method re-enables them.
        /// </summary>
        private void ValidateApEingabemoeglichkeitPaletteAktiv(object value)
        {
            var palettenNummerScannbar = FindVeModel(586);
            var anzahlPalettenErhoehen = FindVeModel(695);
            var paletteNummerScannbarUmbuchungskommissionerung = FindVeModel(706);
            if (value is bool && (bool)value)
            {
                palettenNummerScannbar.IsDisabled = false;
                anzahlPalettenErhoehen.IsDisabled = false;
                paletteNummerScannbarUmbuchungskommissionerung.IsDisabled = false;
            }
            else
            {
                // On switch-off each dependent control is locked and reset to its neutral value:
                // false for the two check-style controls and 0 for the numeric control 695.
                palettenNummerScannbar.IsDisabled = true;
                palettenNummerScannbar.Value = false;
                anzahlPalettenErhoehen.IsDisabled = true;
                anzahlPalettenErhoehen.Value = 0;
                paletteNummerScannbarUmbuchungskommissionerung.IsDisabled = true;
                paletteNummerScannbarUmbuchungskommissionerung.Value = false;
            }
        }

        /// <summary>
        /// True forces control 598 on and locks it. Any other value only unlocks it and keeps its
        /// current value, so the user must clear it by hand.
        /// </summary>
        private void ValidateApackenDruckPacklisteSofortNachEingabePaketdaten(object value)
        {
            var apackenDruckPacklisteSofortNachEingabePaketdaten = FindVeModel(598);
            if (value is bool && (bool)value)
            {
                // Because 598 ends up true here, Convert.ToInt32 in Validate_Abwicklung_2 yields
                // 1, and control 599 is left alone there.
                apackenDruckPacklisteSofortNachEingabePaketdaten.Value = true;
                apackenDruckPacklisteSofortNachEingabePaketdaten.IsDisabled = true;
            }
            else
                apackenDruckPacklisteSofortNachEingabePaketdaten.IsDisabled = false;

        }

        /// <summary>
        /// Runs a fixed sequence of independent checks over the current values. Each check reads
        /// controls that earlier checks may have just changed, so moving a block can change the
        /// outcome (see 855 and 856 below).
        /// </summary>
        private void Validate_Abwicklung_2()
        {
            var apackenBarcodeScannbar = FindVeModel(586);
            var apackenZwischenstoppBerechnung = FindVeModel(502);
            var aausgangAbhaengigVomAufpraegen = FindVeModel(854);

            // Only locks the three palette controls and leaves their values as they are.
            // Re-enabling them is done by ValidateApEingabemoeglichkeitPaletteAktiv.
            if (FindVeModel(572).Value is null or false)
            {
                apackenBarcodeScannbar.IsDisabled = true;
                FindVeModel(695).IsDisabled = true;
                FindVeModel(706).IsDisabled = true;
            }

            // Locked exactly when 588 is null or false. Unlike most checks here, it also unlocks
            // again when 588 is true.
            apackenZwischenstoppBerechnung.IsDisabled =
                FindVeModel(588).Value is null or false;

            // An int above 1 (e.g. 2) is replaced by true. The values true and 1 match neither
            // branch and leave everything unchanged.
            if (aausgangAbhaengigVomAufpraegen.Value is int and > 1)
                aausgangAbhaengigVomAufpraegen.Value = true;
            else
            {
                // Null, false and 0 count as off here; the dependent control 1068 is cleared and
                // locked.
                if (aausgangAbhaengigVomAufpraegen.Value is null or false or 0)
                {
                    var avkOhneAgewicht = FindVeModel(1068);
                    avkOhneAgewicht.Value = false;
                    avkOhneAgewicht.IsDisabled = true;
                }
            }

            // Control 598 is converted to a number, so true counts as 1 and null as 0. Below 1,
            // option 599 is cleared and locked.
            if (Convert.ToInt32(FindVeModel(598).Value) < 1)
            {
                var zuordnungTrotzScan = FindVeModel(599);
                zuordnungTrotzScan.Value = false;
                zuordnungTrotzScan.IsDisabled = true;
            }

            var aSammelnVorApackenDrucken = FindVeModel(576);
            var anachPacken_PrintBelegdruckUndPacklisteDruckenModal = FindVeModel(499);
            // The unboxing cast needs Value to hold an int. A positive value only has an effect
            // when 576 is true, forcing 499 on and locking it.
            if ((int)FindVeModel(705).Value > 0)
            {
                if (aSammelnVorApackenDrucken.Value is bool && (bool)aSammelnVorApackenDrucken.Value)
                {
                    anachPacken_PrintBelegdruckUndPacklisteDruckenModal.Value = true;
                    anachPacken_PrintBelegdruckUndPacklisteDruckenModal.IsDisabled = true;
                }
            }
            else
            {
                // At 0 or below, the five dependent options 499, 576, 644, 505 and 553 are all
                // cleared and locked, so none of them can remain set.
                anachPacken_PrintBelegdruckUndPacklisteDruckenModal.Value = false;
                anachPacken_PrintBelegdruckUndPacklisteDruckenModal.IsDisabled = true;

                aSammelnVorApackenDrucken.Value = false;
                aSammelnVorApackenDrucken.IsDisabled = true;

                var filtereowkEinEinzeltrans = FindVeModel(644);
                filtereowkEinEinzeltrans.Value = false;
                filtereowkEinEinzeltrans.IsDisabled = true;

                var aBelegdruckAberPacklistendruckUeber = FindVeModel(505);
                aBelegdruckAberPacklistendruckUeber.Value = false;
                aBelegdruckAberPacklistendruckUeber.IsDisabled = true;

                var aedruckenBelegdruckSofortNachAuftragseingabe = FindVeModel(553);
                aedruckenBelegdruckSofortNachAuftragseingabe.Value = false;
                aedruckenBelegdruckSofortNachAuftragseingabe.IsDisabled = true;
            }

            // Checked before 856 on purpose of order: if 855 is true, 856 is reset to 0 first, so
            // the next block parses "0" and leaves 855 as it is. The two settings therefore cannot
            // both be active, and 855 wins.
            if (FindVeModel(855).Value is true)
            {
                var anzahlAufpraegeVorDem_Packen_Druck_Datum = FindVeModel(856);
                anzahlAufpraegeVorDem_Packen_Druck_Datum.IsDisabled = true;
                anzahlAufpraegeVorDem_Packen_Druck_Datum.Value = 0;
            }

            var control1 = FindVeModel(856);
            // Parses the text form of the value, so an int 3 or a string "3" gives anzahl 3 and
            // locks 855 to false. Non-numeric text such as "False" fails to parse and skips the
            // block.
            if (Int32.TryParse(control1.Value.ToString(), out var anzahl))
            {
                if (anzahl > 0)
                {
                    var control2 = FindVeModel(855);
                    control2.IsDisabled = true;
                    control2.Value = false;
                }
            }

            var zusammenfassenVorPacken = FindVeModel(1062);
            // When 1062 is on, 1226 is turned off and both the value and the extra text of 2034
            // are emptied.
            if (zusammenfassenVorPacken.Value is true)
            {
                FindVeModel(1226).Value = false;
                var nachgebeEtikettenZusammengefasst = FindVeModel(2034);
                nachgebeEtikettenZusammengefasst.Value = string.Empty;
                nachgebeEtikettenZusammengefasst.AdditionalText = string.Empty;
            }

            // 1877 is locked and cleared while 622 is on. Nothing here unlocks it again.
            if (FindVeModel(622).Value is true)
            {
                var fehleraabkommissionierungAlsKorrektgebucht = FindVeModel(1877);
                fehleraabkommissionierungAlsKorrektgebucht.IsDisabled = true;
                fehleraabkommissionierungAlsKorrektgebucht.Value = false;
            }

        }

        /// <summary>
        /// The unboxing cast needs 2203 to hold an int. The value 2 locks the scan-query controls
        /// and resets them; any other value unlocks them without restoring values.
        /// </summary>
        private void Validate_Kommissionierung()
        {
            if ((int)FindVeModel(2203).Value == 2)
            {
                var aKommissionierAnzahlArtikelScanabfrage = FindVeModel(1856);
                aKommissionierAnzahlArtikelScanabfrage.Value = 0;
                aKommissionierAnzahlArtikelScanabfrage.IsDisabled = true;

                var aArtikelScannenAbfrage = FindVeModel(1353);
                aArtikelScannenAbfrage.Value = 0;
                aArtikelScannenAbfrage.IsDisabled = true;

                var aRegalplatzBeiAbfrageLoeschen = FindVeModel(1550);
                aRegalplatzBeiAbfrageLoeschen.Value = string.Empty;
                aRegalplatzBeiAbfrageLoeschen.IsDisabled = true;

                // 1467 is locked without a value reset, unlike its neighbours.
                var teilmengeFehlenderArtikel = FindVeModel(1467);
                teilmengeFehlenderArtikel.IsDisabled = true;

                var bisAnzahl = FindVeModel(1468);
                bisAnzahl.Value = 0;
                bisAnzahl.IsDisabled = true;
            }
            else
            {
                FindVeModel(1856).IsDisabled = false;

                var aArtikelScannenAbfrage = FindVeModel(1353);
                aArtikelScannenAbfrage.IsDisabled = false;

                var aRegalplatzBeiAbfrageLoeschen = FindVeModel(1550);
                aRegalplatzBeiAbfrageLoeschen.IsDisabled = false;

                var teilmengeFehlenderArtikel = FindVeModel(1467);
                teilmengeFehlenderArtikel.IsDisabled = false;

                var bisAnzahl = FindVeModel(1468);
                bisAnzahl.IsDisabled = false;

                // 1551 is only ever unlocked here; the value-2 branch does not touch it.
                var alsFehlmengeAbbuchen = FindVeModel(1551);
                alsFehlmengeAbbuchen.IsDisabled = false;
            }

        }

        /// <summary>
        /// One flag, computed from 1745 == 1 (which needs an int in Value), drives the lock state
        /// of every control below, so they are locked or unlocked together.
        /// </summary>
        private void Validate_Ups_Worldship()
        {
            var aimportVersandartAusschl = FindVeModel(1064);
            var disableControl = (int)FindVeModel(1745).Value == 1;


            // Only 1064 is cleared when locking; the other controls keep their values while
            // locked.
            if (disableControl)
            {
                aimportVersandartAusschl.Value = false;
            }

            aimportVersandartAusschl.IsDisabled = disableControl;

            var alpUploadOederWorldshipVersandanmeldung = FindVeModel(1749);
            alpUploadOederWorldshipVersandanmeldung.IsDisabled = disableControl;

            var ademOrdnerKannEineUpsNummerSeinVornullen = FindVeModel(1750);
            ademOrdnerKannEineUpsNummerSeinVornullen.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichPositionStart = FindVeModel(1751);
            aworldshipImportConveyorBereichPositionStart.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichPositionEnde = FindVeModel(1752);
            aworldshipImportConveyorBereichPositionEnde.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichAdressendatenAnzeige = FindVeModel(1753);
            aworldshipImportConveyorBereichAdressendatenAnzeige.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichAdressendatenAnzeigeAnzahlZeichen = FindVeModel(1754);
            aworldshipImportConveyorBereichAdressendatenAnzeigeAnzahlZeichen.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichAbmasseAnzeige = FindVeModel(1755);
            aworldshipImportConveyorBereichAbmasseAnzeige.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichAbmasseAnzeigePositionX = FindVeModel(1756);
            aworldshipImportConveyorBereichAbmasseAnzeigePositionX.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichAbmasseAnzeigePositionY = FindVeModel(1757);
            aworldshipImportConveyorBereichAbmasseAnzeigePositionY.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichAbmasseAnzeigePositionZ = FindVeModel(1758);
            aworldshipImportConveyorBereichAbmasseAnzeigePositionZ.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz1 = FindVeModel(1759);
            aworldshipImportConveyorBereichKundenreferenz1.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz1Inhalt = FindVeModel(1786);
            aworldshipImportConveyorBereichKundenreferenz1Inhalt.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz1Titel = FindVeModel(1787);
            aworldshipImportConveyorBereichKundenreferenz1Titel.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz1AnzahlZeichen = FindVeModel(1788);
            aworldshipImportConveyorBereichKundenreferenz1AnzahlZeichen.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz2 = FindVeModel(1789);
            aworldshipImportConveyorBereichKundenreferenz2.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz2Inhalt = FindVeModel(1790);
            aworldshipImportConveyorBereichKundenreferenz2Inhalt.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz2Titel = FindVeModel(1791);
            aworldshipImportConveyorBereichKundenreferenz2Titel.IsDisabled = disableControl;

            var aworldshipImportConveyorBereichKundenreferenz2AnzahlZeichen = FindVeModel(1792);
            aworldshipImportConveyorBereichKundenreferenz2AnzahlZeichen.IsDisabled = disableControl;

        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Copies the preset value of the given id into both Value and BackupValue, so the control
        /// starts unchanged. It then sets the control to decimal input with the mask "999.99".
        /// </summary>
        private void SetValuesForStandardMass(VEControlModel veModel, int id)
        {
            var presetMass = _voreinstellungStandardMasse.GetVe(id);
            veModel.Value = presetMass.Value;
            veModel.BackupValue = presetMass.Value;
            veModel.ValueType = typeof(decimal);
            veModel.InputMask = "999.99";
        }

        /// <summary>
        /// Value is parsed as a decimal through its text, so "1.5" gives 1.5 and unparsable text
        /// gives 0. A null Value throws at ToString.
        /// </summary>
        private void ValidateBelegdruckMitVersanddatenUndStandardgewicht(VEControlModel veModel)
        {
            // Belegdruck mit Versanddaten und Standardgewicht
            Decimal.TryParse(veModel.Value.ToString(), out var belegdruckMitVersanddaten);
            var labelNeuDrucken = FindVeModel(753);
            var logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben = FindVeModel(767);
            var aDerNeueBelegWirdErstAbgedruckt = FindVeModel(794);
            var zeigeLaenderfeldIn2Zeilen = FindVeModel(702);

            // A positive amount unlocks the three print-related controls and locks 702.
            if (belegdruckMitVersanddaten > 0)
            {
                zeigeLaenderfeldIn2Zeilen.IsDisabled = true;
                labelNeuDrucken.IsDisabled = false;
                logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben.IsDisabled = false;
                aDerNeueBelegWirdErstAbgedruckt.IsDisabled = false;
            } 
            else
            {
                // At 0 the three dependents are cleared and locked and 702 is unlocked and reset.
                // The control itself is reset to 0.000 in both Value and BackupValue, which
                // normalises unparsable input to zero.
                zeigeLaenderfeldIn2Zeilen.IsDisabled = false;
                zeigeLaenderfeldIn2Zeilen.Value = 0;
                labelNeuDrucken.IsDisabled = true;
                labelNeuDrucken.Value = false;
                logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben.IsDisabled = true;
                logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben.Value = false;
                aDerNeueBelegWirdErstAbgedruckt.IsDisabled = true;
                aDerNeueBelegWirdErstAbgedruckt.Value = false;
                veModel.Value = 0.000M;
                veModel.BackupValue = 0.000M;

            }
        }

        /// <summary>
        /// Only the exact int 1 counts as on; 0, 2 or unparsable text take the else branch. The
        /// same three controls as in the previous method are driven here, with 1257 in place of
        /// 702.
        /// </summary>
        private void ValidateAuftraegeSammelnOhnePAckvorgang(VEControlModel veModel)
        {
            // Aufträge sammeln ohne Packvorgang
            int.TryParse(veModel.Value.ToString(), out var auftraegeSammelnOhne);
            var labelNeuDrucken = FindVeModel(753);
            var logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben = FindVeModel(767);
            var aDerNeueBelegWirdErstAbgedruckt = FindVeModel(794);
            var zeigeLaenderfeldIn2Zeilen = FindVeModel(1257);

            if (auftraegeSammelnOhne == 1)
            {
                zeigeLaenderfeldIn2Zeilen.IsDisabled = true;
                labelNeuDrucken.IsDisabled = false;
                logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben.IsDisabled = false;
                aDerNeueBelegWirdErstAbgedruckt.IsDisabled = false;
            }
            else
            {
                zeigeLaenderfeldIn2Zeilen.IsDisabled = false;
                // 1257 is reset with a decimal zero, while the previous method resets 702 with an
                // int zero.
                zeigeLaenderfeldIn2Zeilen.Value = 0.000M;
                labelNeuDrucken.IsDisabled = true;
                labelNeuDrucken.Value = false;
                logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben.IsDisabled = true;
                logistikdatenInArtikelMitBelegdruckDruckmappeSchreiben.Value = false;
                aDerNeueBelegWirdErstAbgedruckt.IsDisabled = true;
                aDerNeueBelegWirdErstAbgedruckt.Value = false;
            }


        }

        /// <summary>
        /// Only a boxed int above 0 counts as on; a decimal, string or null takes the else branch.
        /// The two branches keep 1793 and the pair 602/613 in opposite lock states.
        /// </summary>
        private void ValidateAuswahlZwangLagerOrt(VEControlModel veModel)
        {
            // Auswahl zwangsweise Lagerort/Zollwort
            var lagerNrTestModus = FindVeModel(602);
            var aRegalplatzInDerZollbuchung = FindVeModel(1793);
            var regalplatzangabeMitrichtigemPruefCode = FindVeModel(613);

            if (veModel.Value is int && Convert.ToInt32(veModel.Value) > 0)
            {
                lagerNrTestModus.IsDisabled = false;
                aRegalplatzInDerZollbuchung.Value = false;
                aRegalplatzInDerZollbuchung.IsDisabled = true;
                regalplatzangabeMitrichtigemPruefCode.IsDisabled = false;
            }
            else
            {
                aRegalplatzInDerZollbuchung.IsDisabled = false;
                lagerNrTestModus.IsDisabled = true;
                lagerNrTestModus.Value = false;
                regalplatzangabeMitrichtigemPruefCode.Value = false;
                regalplatzangabeMitrichtigemPruefCode.IsDisabled = true;
            }
        }

        /// <summary>
        /// The overload for a raw value only acts on an int equal to 0, where it locks and clears
        /// 602 and 613. Any other value, including non-int types, unlocks 1793 and sets it to
        /// false.
        /// </summary>
        private void ValidateAuswahlZwangLagerOrt(object value)
        {
            // Auswahl zwangsweise Lagerort/Zollwort
            if (value is int && Convert.ToInt32(value) == 0)
            {
                var lagerNrTestModus = FindVeModel(602);
                lagerNrTestModus.IsDisabled = true;
                lagerNrTestModus.Value = false;
                var regalplatzangabeMitrichtigemPruefCode = FindVeModel(613);
                regalplatzangabeMitrichtigemPruefCode.IsDisabled = true;
                regalplatzangabeMitrichtigemPruefCode.Value = false;
            }
            else
            {
                var aRegalplatzInDerZollbuchung = FindVeModel(1793);
                aRegalplatzInDerZollbuchung.IsDisabled = false;
                aRegalplatzInDerZollbuchung.Value = false;
            }
        }

        /// <summary>
        /// A boxed true turns off automatic refresh: 620 is set to 0 and locked. Otherwise 620 is
        /// reset to 120 and unlocked, which overwrites any interval the user had entered.
        /// </summary>
        private void ValidateManuellRefresh(VEControlModel veModel)
        {
            if (veModel.Value is bool && (bool)veModel.Value == true)
            {
                var refreshIntervalMin = FindVeModel(620);
                refreshIntervalMin.Value = 0;
                refreshIntervalMin.IsDisabled = true;
            }
            else
            {
                var refreshIntervalMin = FindVeModel(620);
                refreshIntervalMin.Value = 120;
                refreshIntervalMin.IsDisabled = false;
            }
        }

        /// <summary>
        /// Reads the text of root/&lt;control name&gt; and converts it to pcType. A null document
        /// or a missing element leaves the text empty, which yields 0, false or "" depending on the
        /// type.
        /// </summary>
        private void SetValue(VEControlModel vEControl, Type pcType, XDocument dokument)
        {
            var value = string.Empty;
            if (dokument != null && dokument.Elements("root").Elements().Any(x => x.Name == vEControl.Name))
                value = dokument.Element("root").Element(vEControl.Name).Value;

            if (pcType == typeof(int))
            {
                // Unparsable text leaves intValue at 0 because TryParse always sets its out value.
                Int32.TryParse(value, out var intValue);
                if (vEControl.ControlType == ControlTypeCode.ComboBox && vEControl.FoxProStartIndex)
                {
                    // With FoxProStartIndex, stored indexes are shifted down by one for the
                    // ComboBox: 3 becomes 2, while 0 stays 0.
                    intValue = intValue > 0 ? intValue - 1 : intValue;
                }

                vEControl.Value = intValue;
            }
            else if (pcType == typeof(bool))
            {
                // Booleans are stored as numbers, so only "1" gives true; "true" or "2" give
                // false.
                Int32.TryParse(value, out var intValue);
                vEControl.Value = intValue == 1;
            }
            else if (pcType == typeof(string))
                vEControl.Value = value;

            // For the control with this caption, an empty value (null or 0) is filled from control
            // 503. The (int) cast requires an int in Value when it is not null.
            if (vEControl.Caption == Resources._ttx_rechnung_drittland && (vEControl.Value == null || (int )vEControl.Value == 0))
            {
                VEControlModel control = FindVeModel(503);
                vEControl.Value = control.Value;

            }

            // BackupValue is taken after all conversions and the 503 copy, so it matches what the
            // control shows.
            vEControl.BackupValue = vEControl.Value;
            vEControl.ValueType = pcType;

        }

        /// <summary>
        /// Setzt die Variablen <paramref name="xml"/> bei <paramref name="decrypt"/> == true
        /// </summary>
        /// <param name="xml">Übergeben Werte werden in der xml Variable gesetzt</param>
        /// <param name="tag">Ausgelesener Tag aus xml</param>
        /// <param name="decrypt">Entscheidet ob der Wert in der <paramref name="xml"/> entschlüsselt wird.</param>
        private void CheckAndReplaceEncryptedValues(ref string xml, string tag = "", bool decrypt = false, object value = null)
        {
            // decrypt takes precedence over value. Without decrypt, only a non-blank string value
            // is encrypted; otherwise xml is returned unchanged.
            if (decrypt)
                ConvertStringInXml(ref xml, tag);
            else if (value is string str && !string.IsNullOrWhiteSpace(str))
                ConvertStringInXml(ref xml, tag, str, true);
        }

        /// <summary>
        /// Works on raw text, not parsed XML. In both directions every exact occurrence of
        /// "&lt;tag&gt;old&lt;/tag&gt;" is replaced, so text written with other spacing or escaping
        /// is not found.
        /// </summary>
        private void ConvertStringInXml(ref string xml, string tag, string value = "", bool encode = false)
        {
            if (encode)
            {
                // The encrypted bytes become a string through Encoding.Default, and the decode
                // branch turns them back into bytes with the same encoding.
                byte[] encrypted = Cryptography.DsEncryptToByteArray(value);
                string encryptedString = Encoding.Default.GetString(encrypted);
                xml = xml.Replace($"<{tag}>{value}</{tag}>", $"<{tag}>{encryptedString}</{tag}>");
            }
            else
            {
                // Takes the text between the first opening and closing tag. A missing tag or blank
                // content skips decryption.
                string valueTag = xml.Contains(tag) ? Strings.StrExtract(xml, "<" + tag + ">", "</" + tag + ">") : String.Empty;
                if (!string.IsNullOrWhiteSpace(valueTag))
                {
                    var data = Encoding.Default.GetBytes(valueTag);
                    string decrypted = Cryptography.DsDecryptFromByteArray(data);
                    xml = xml.Replace($"<{tag}>{valueTag}</{tag}>", $"<{tag}>{decrypted}</{tag}>");
                }
            }
        }

        /// <summary>
        /// Keeps one element per control name under the root: updates it if present, adds it if
        /// absent.
        /// </summary>
        private void CheckXmlDocumentAndAddValue(VEControlModel veModel, ref XDocument document)
        {
            if (TagInXmlExsits(veModel.Name, document))
                UpdateTageValue(veModel, document);
            else
                AddTagWithValueToXml(veModel, document);
        }

        /// <summary>
        /// Looks only at the first menu's group box named _hinweisGroup. FirstOrDefault returns
        /// null when that group is missing, and the following .Controls access then throws.
        /// </summary>
        private bool IsHinweisControl(VEControlModel veModel) => 
            VeMenues.First().Presets.FirstOrDefault(x => x.ControlType == ControlTypeCode.GroupBox 
                                                        && x.Name == _hinweisGroup).Controls.Any(x => x.Name == veModel.Name);

        /// <summary>
        /// Walks from that group to the tab item with the given name and then to the control with
        /// the same name inside it. Each FirstOrDefault step must find a match, or the next member
        /// access throws.
        /// </summary>
        private VEControlModel GetHinweisControl(string name) => (VEControlModel)VeMenues.First()
            .Presets.FirstOrDefault(x => x.ControlType == ControlTypeCode.GroupBox && x.Name == _hinweisGroup)
            .Controls.FirstOrDefault(x => x.ControlType == ControlTypeCode.TabItem && x.Name == name)
            .Controls.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Name) && x.Name == name);

        /// <summary>
        /// Walks the menu with the _tpbversand caption, its first group box and its first tab item,
        /// then picks the control by caption. The final as returns null if that entry is not a
        /// VEControlModel.
        /// </summary>
        private VEControlModel FindMasseVeModel(string caption) => VeMenues
            .FirstOrDefault(x => x.Caption == Resources._tpbversand)
            .Presets.FirstOrDefault(x => x.ControlType == ControlTypeCode.GroupBox)
            .Controls.FirstOrDefault(x => x.ControlType == ControlTypeCode.TabItem)
            .Controls.FirstOrDefault(x => x.Caption == caption) as VEControlModel;

        /// <summary>
        /// Returns up to length characters from start without throwing on short text. For example,
        /// "abc" with start 5 gives "", with start 1 gives "bc", and a 20-character text with start
        /// 2 gives 13 characters.
        /// </summary>
        public static string Substring(string text, int start, int length = 13)
        {
            if (text.Length <= start)
            {
                return "";
            }

            if (text.Length - start <= length)
            {
                return text.Substring(start);
            }

            return text.Substring(start, length);
        }


        /// <summary>
        /// Checkboxes are written as "0" or "1" like in UpdateTageValue; other controls write
        /// Value.ToString() directly, so a null value throws.
        /// </summary>
        private void AddTagWithValueToXml(VEControlModel veModel, XDocument dokument) => dokument.Root.Add(new XElement(veModel.Name) { Value = veModel.ControlType == ControlTypeCode.CheckBox ? (veModel.Value is null or false ? "0" : "1") : veModel.Value.ToString() });

        /// <summary>
        /// Expects the element to exist already; CheckXmlDocumentAndAddValue ensures this through
        /// TagInXmlExsits. Checkboxes are written as "0" or "1", and a null value of any other
        /// control becomes an empty string.
        /// </summary>
        private void UpdateTageValue(VEControlModel veModel, XDocument dokument)
        {
            var xElement = dokument.Root.Element(veModel.Name);
            xElement.Value = veModel.ControlType switch
            {
                ControlTypeCode.CheckBox => veModel.Value is null or false ? 0.ToString() : 1.ToString(),
                _ => veModel.Value == null ? string.Empty : veModel.Value.ToString()
            };
        }

        /// <summary>
        /// For a checkbox whose ValueType is int, only a boxed true gives true and everything else
        /// gives false. All other controls return Value as it is.
        /// </summary>
        private dynamic GetRightBackupValue(VEControlModel veModel) 
            => veModel.ControlType == ControlTypeCode.CheckBox && veModel.ValueType == typeof(int)
                ? veModel.Value is true
                : veModel.Value;

        /// <summary>
        /// Matches only direct children of the root element.
        /// </summary>
        private bool TagInXmlExsits(string name, XDocument dokument) => dokument.Root.Elements(name).Any();

        /// <summary>
        /// True only when the setting read from ExeStart.DDve equals 2 or 6.
        /// </summary>
        private bool KlinkhammerIsVisible() => ExeStart.DDve._ve1334Logistikschnittstelle is 2 or 6;
        /// <summary>
        /// Tests with List.Contains whether veModel is among the controls of the first tab item in
        /// the first group box of the menu captioned _dhl.
        /// </summary>
        private bool Ist_DHL(VEControlModel veModel) => VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x => x.ControlType == ControlTypeCode.GroupBox).Controls.FirstOrDefault(x => x.ControlType == ControlTypeCode.TabItem).Controls.Cast<VEControlModel>().ToList().Contains(veModel);
        /// <summary>
        /// Tests whether veModel is one of the presets of a submenu of the _dhl menu; the submenu
        /// is found by comparing its caption with a resource text.
        /// </summary>
        private bool Ist_DHL_Geschaeftskundenversand(VEControlModel veModel) => VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.ToList().Cast<VEMenuModel>().ToList().FirstOrDefault(x => x.Caption == Resources._tpbdhlgeschaeftskundenversand).Presets.Contains(veModel);


        #endregion
    }
    #endregion
}
