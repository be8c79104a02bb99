/*
 * Locks a customer for data protection. The licence is checked first. Then it checks that the
 * customer exists, is not yet locked, has no running processes or open invoices, and shares no
 * address with another customer. If all pass, it encrypts the personal data of the customer's
 * address, contacts and Anschriften into XML protocols, blanks or deletes the source rows and
 * their history copies, marks customer and addresses as locked, and adds one DsgvoProtokoll row.
 * All helpers work through the one Db context held in an instance property, so they share its
 * change tracker, and nothing reaches the database until the single SaveChanges inside the
 * transaction. Each protocol must be built before the matching clearing step, because it reads the
 * values that the clearing overwrites.
 */
namespace pelveRel
{
    using garraTro.Interfaces;
    using garraTro.Models.Mention;
    using garraTro.Models.Mention.Historien;
    using pelveRel.DSGVOModels;
    using pelveRel.MentionDbContext;
    using zaldeTra;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;
    using dnI18n.Properties;

    /// <summary>
    /// An instance lives only for one KundeSperren call; the private constructor forces callers
    /// through the static entry point.
    /// </summary>
    internal class DSGVO
    {
        private DSGVO()
        {
        }

        /// <summary>
        /// Created in _KundeSperren only after the licence check passes; every helper reads and
        /// changes entities through it, so all of them must run before it is disposed.
        /// </summary>
        private Db Db { get; set; }

        /// <summary>
        /// Mandant used to find the customer and to count duplicate addresses; a 0 argument falls
        /// back to ExeStart.DDman.nKunden.
        /// </summary>
        private int KundenMandant { get; set; }

        /// <summary>
        /// Mandant used by the running-process, invoice and Beleg protocol queries; it can differ
        /// from KundenMandant.
        /// </summary>
        private int AktiverMandant { get; set; }

        /// <summary>
        /// Only written into the protocol row; stays 0 if neither the caller nor a numeric
        /// KOBNUMMER supplies a number.
        /// </summary>
        private int BearbeiterNr { get; set; }

        /// <summary>
        /// Each call builds a fresh instance, so the properties set during one lock never carry
        /// over to the next; 0 or empty arguments mean the application defaults.
        /// </summary>
        internal static DDretBool KundeSperren(int kdNr, int kundenMandant = 0, int aktiverMandant = 0, int bearbeiterNr = 0, string sperrNotiz = "", bool lizenzpruefen = true, string connectionString = null)
        {
            return new DSGVO()._KundeSperren(kdNr, kundenMandant, aktiverMandant, bearbeiterNr, sperrNotiz, lizenzpruefen, connectionString);
        }

        private DDretBool _KundeSperren(int kdNr, int kundenMandant = 0, int aktiverMandant = 0, int bearbeiterNr = 0, string sperrNotiz = "", bool lizenzpruefen = true, string connectionString = null)
        {
            // With lizenzpruefen false the licence check is skipped and the result starts as
            // success.
            var result = lizenzpruefen ? IsLizenzGueltig() : new DDretBool(true);
            KundenMandant = kundenMandant == 0 ? ExeStart.DDman.nKunden : kundenMandant;
            AktiverMandant = aktiverMandant == 0 ? ExeStart.DDman.nAktiverMandant : aktiverMandant;
            BearbeiterNr = bearbeiterNr;

            // KOBNUMMER is only used when the caller passed 0 and it parses as an int; a
            // non-numeric value leaves BearbeiterNr at 0.
            if (bearbeiterNr == 0 && int.TryParse(ExeStart.DDbea.KOBNUMMER, out bearbeiterNr))
            {
                BearbeiterNr = bearbeiterNr;
            }

            // Every later step is guarded by result, so the first failing check skips the rest and
            // its message is what the caller gets back.
            if (result)
            {
                connectionString = string.IsNullOrWhiteSpace(connectionString) ?
                    ExeStart.AppGlob.ConnectionString : connectionString;
                // The context is only created when the licence check passed, so a missing licence
                // never touches the database.
                Db = new Db(connectionString, true);

                var kunde = Db.Kunden.FirstOrDefault(x => x.KundenNr == kdNr && x.MandantenNr == KundenMandant);

                if (kunde is null)
                {
                    result = new DDretBool(false, "Kunde nicht vorhanden");
                }

                // When kunde is null, result is already false, so the short-circuit keeps
                // kunde.IsLocked from being evaluated.
                if (result && kunde.IsLocked)
                {
                    result = new DDretBool(false, "Kunde bereits gesperrt");
                }

                if (result)
                {
                    // The duplicate-address checks use the customer's AdressNr, so they can only
                    // run after the customer row has been loaded.
                    result = PruefenObSperreMoeglichIst(kdNr, kunde.AdressNr);
                }

                if (result)
                {
                    // Everything from the row locks to SaveChanges runs inside this transaction;
                    // the using disposes it when the block ends, also when Commit was not reached
                    // because of a caught exception.
                    using var transaction = Db.Database.BeginTransaction(IsolationLevel.ReadUncommitted);

                    // Both the customer row and its address row are passed to LockTable, with a
                    // condition on their numbers, before any protocol is built.
                    Db.LockTable<Kunde>($"kdnummer = {SqlFuncString.CharExp(kdNr)}", true);
                    Db.LockTable<Adresse>($"adnummer = {SqlFuncString.CharExp(kunde.AdressNr)}", true);

                    // Order matters here: each protocol step encrypts values before clearing them,
                    // and UpdateKunde and the protocol row follow. The three results are passed in
                    // this order into the params array of DsgvoProtokollSpeichern.
                    var ansprechpartnerProtkoll = AnsprechpartnerLoeschen(kunde.AdressNr);
                    var adressProtokoll = AdresseVerschluesseln(kunde);
                    var belegeProtokoll = BelegeProtokollieren(kunde.KundenNr);

                    UpdateKunde(kunde);
                    DsgvoProtokollSpeichern(kunde, sperrNotiz, ansprechpartnerProtkoll, adressProtokoll, belegeProtokoll);
                    int retVal;
                    try
                    {
                        // This single SaveChanges flushes every change the helpers tracked,
                        // including the new protocol row.
                        retVal = Db.SaveChanges();
                        transaction.Commit();
                    }
                    catch (DataException ex)
                    {
                        result = DbExtensions.HandleExecutionException(ex, executionName: "dsgvo_sperren");
                    }
                }

                // Reached both after a failed check and after the save path, whenever the context
                // was created.
                Db.Dispose();
            }

            return result;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first hit, so only one reason is
        /// reported: running processes, then a duplicate address in KundenMandant, then one in
        /// other Mandanten.
        /// </summary>
        private DDretBool PruefenObSperreMoeglichIst(int kdNr, int adressNr)
        {
            var result = new DDretBool(true);

            if (PruefeAufLaufendeVorgaenge(kdNr))
            {
                result = new DDretBool(false, "Laufende Vorgaenge vorhanden");
            }
            else if (PruefeObAdresseMehrmalsInEigenenMandantenExistiert(adressNr))
            {
                result = new DDretBool(false, "Adresse liegt mehrmals in eigenen Mandanten");
            }
            else if (PruefeObAdresseMehrmalsInAndereMandatenExistiert(adressNr))
            {
                result = new DDretBool(false, "Adresse liegt mehrmals in anderen Mandanten");
            }

            return result;
        }

        private bool PruefeAufLaufendeVorgaenge(int kdNr)
        {
            // A running process is an uncancelled (BearbeiterStorno == 0) document of type "J", or
            // of type "B" whose maintenance-contract EndTermin lies in the future. A missing
            // EndTermin is treated as 2049-01-01, so it always counts as running.
            var laufendeVorgaenge = Db.LaufendeKundenVorgaenge.Any(x =>
                                                                x.KundenNr == kdNr
                                                                && x.MandantenNr == AktiverMandant
                                                                && x.BearbeiterStorno == 0
                                                                && new[] { "B", "J" }.Contains(x.BelegTyp)
                                                                && (x.BelegTyp == "J"
                                                                    || (x.BelegTyp == "B"
                                                                        && (Db.Wartungsvertraege.FirstOrDefault(y=>y.BelegId == x.BelegId).EndTermin
                                                                            == null ?
                                                                            new DateTime(2049, 1, 1) :
                                                                            Db.Wartungsvertraege.FirstOrDefault(y=>y.BelegId == x.BelegId).EndTermin.Value) > DateTime.Now
                                                                      )
                                                                   )
                                                               );

            // Besides running processes, any uncancelled invoice of the customer in AktiverMandant
            // with OffenKz "R" also blocks the lock.
            var rest = Db.Rechnungen.Any(x => x.KundenNr == kdNr && x.MandantenNr == AktiverMandant && x.BearbeiterStorno == 0 && x.OffenKz == "R");

            return laufendeVorgaenge || rest;
        }

        private bool PruefeObAdresseMehrmalsInEigenenMandantenExistiert(int adressNr)
        {
            // The count includes the customer itself. A value of 1 means only this customer uses
            // the address, while 2 or more blocks the lock.
            var anzahlKunden = Db.Kunden.Count(x => x.AdressNr == adressNr && x.MandantenNr == KundenMandant);

            return anzahlKunden > 1;
        }

        private bool PruefeObAdresseMehrmalsInAndereMandatenExistiert(int adressNr)
        {
            // Counts only unlocked customers (SperrId == 0) in other Mandanten. The lock is
            // refused as soon as there is at least one.
            var anzahlKunden = Db.Kunden.Count(x => x.AdressNr == adressNr && x.MandantenNr != KundenMandant && x.SperrId == 0);

            return anzahlKunden > 0;
        }

        /// <summary>
        /// Valid only if Mo49Dat has not passed and Mo49Liz is at least MainLiz; for example,
        /// Mo49Liz 3 against MainLiz 5 fails even with a future date.
        /// </summary>
        private static DDretBool IsLizenzGueltig()
        {
            var result = ExeStart.DDlizenz.Mo49Dat >= DateTime.Now && ExeStart.DDlizenz.Mo49Liz >= ExeStart.DDlizenz.MainLiz ?
                                new DDretBool(true) : new DDretBool(false, Resources._t1811_keinelizenzfuermodulvorhanden);

            return result;
        }

        /// <summary>
        /// Encrypts the contacts of the customer's own address into XmlProtokoll and then blanks
        /// them. Their history copies go the same way, with their XML in HistorienXmlProtokoll.
        /// </summary>
        private LoeschProtkoll AnsprechpartnerLoeschen(int adressNr)
        {
            var ansprechpartners = Db.Ansprechpartner.Where(x => x.AdressNr == adressNr);
            // ConvertToEncryptedAnsprechpartner is lazy, and the ToList in the next line forces it
            // before the clearing loop. If the list were built after the loop, the blanked tracked
            // values would be encrypted instead.
            var encryptedAnsprecpartners = ConvertToEncryptedAnsprechpartner(ansprechpartners);
            var encryptedAnsprechpartnerXml = XmlDeSerializer.Serialize(encryptedAnsprecpartners.ToList(), "cdsvXml") + Environment.NewLine;

            foreach (var ansprechpartner in ansprechpartners)
            {
                ClearAnsprechpartner(ansprechpartner);
            }

            var histAnsprechpartner = Db.Historien.Ansprechpartner.Where(x => x.AdressNr == adressNr);
            var histAnsprechpartnerXml = GetHistorienAnsperchpartnerEncryptedAsXml(histAnsprechpartner);

            foreach (var ansprechpartner in histAnsprechpartner)
            {
                ClearAnsprechpartner(ansprechpartner);
            }

            var ldResult = new LoeschProtkoll
            {
                XmlProtokoll = encryptedAnsprechpartnerXml,
                HistorienXmlProtokoll = histAnsprechpartnerXml
            };

            return ldResult;
        }

        /// <summary>
        /// Builds a blank TEntry holding only the key fields, the resource text in Name2 and an
        /// empty Kennwort. SetValues copies it onto the tracked entity, so every other scalar
        /// property takes the value of a freshly constructed TEntry.
        /// </summary>
        private void ClearAnsprechpartner<TEntry>(TEntry ansprechpartner) where TEntry : class, IAnsprechpartner, new()
        {
            var clearedAnsprechpartner = new TEntry()
            {
                Name2 = Resources._tsg_3843,
                Kennwort = Cryptography.StringToByteArray(string.Empty),
                AdressNr = ansprechpartner.AdressNr,
                LfdNr = ansprechpartner.LfdNr,
                PrimaerSchluessel = ansprechpartner.PrimaerSchluessel
            };

            // For history rows SatzId is carried over, so the SetValues copy keeps it instead of
            // resetting it.
            if (ansprechpartner is XAnsprechpartner)
            {
                (clearedAnsprechpartner as XAnsprechpartner).SatzId = (ansprechpartner as XAnsprechpartner).SatzId;
            }

            Db.Entry(ansprechpartner).CurrentValues.SetValues(clearedAnsprechpartner);
        }

        /// <summary>
        /// Yields lazily, so encryption happens only when the sequence is enumerated; the contact's
        /// LfdNr is stored in LieferantenNr.
        /// </summary>
        private static IEnumerable<EncryptedAnsprechpartner> ConvertToEncryptedAnsprechpartner(IEnumerable<Ansprechpartner> ansprechpartners)
        {
            foreach (var ansprechpartner in ansprechpartners)
            {
                yield return new EncryptedAnsprechpartner
                {
                    Name1 = Cryptography.DsEncryptToString(ansprechpartner.Name1),
                    Name2 = Cryptography.DsEncryptToString(ansprechpartner.Name2),
                    Name3 = Cryptography.DsEncryptToString(ansprechpartner.Name3),
                    LieferantenNr = ansprechpartner.LfdNr,
                };
            }
        }

        /// <summary>
        /// Builds the list eagerly, so the caller may clear the history rows right after this
        /// returns.
        /// </summary>
        private static string GetHistorienAnsperchpartnerEncryptedAsXml(IEnumerable<XAnsprechpartner> histAnsprechpartner)
        {
            var HistEncryptedAnsprechpartners = new List<EncryptedHistorienAnsprechPartner>();

            foreach (var ansprechpartner in histAnsprechpartner)
            {
                var encryptedAnsprechpartner = new EncryptedHistorienAnsprechPartner
                {
                    HistorienId = ansprechpartner.HistorienId,
                    Name1 = Cryptography.DsEncryptToString(ansprechpartner.Name1),
                    Name2 = Cryptography.DsEncryptToString(ansprechpartner.Name2),
                    Name3 = Cryptography.DsEncryptToString(ansprechpartner.Name3),
                    LieferantenNr = ansprechpartner.LfdNr,
                    Primaerschluessel = ansprechpartner.PrimaerSchluessel
                };

                HistEncryptedAnsprechpartners.Add(encryptedAnsprechpartner);
            }

            return XmlDeSerializer.Serialize(HistEncryptedAnsprechpartners, "cXmlHist");
        }

        /// <summary>
        /// The protocol list starts with the customer's own address, and
        /// AnschriftenUndRelationsUpdaten then appends one entry per Anschrift that has an address.
        /// The main address is blanked only after the XML is built.
        /// </summary>
        private LoeschProtkoll AdresseVerschluesseln(Kunde kunde)
        {
            var protokollierung = new List<AdressSperrungProtokollierung>
            {
                ConvertAdresseToAdressProtokollierung(kunde.Adresse),
            };

            // The contacts for all the customer's Anschriften are encrypted here, before
            // AnschriftenUndRelationsUpdaten clears them.
            var protokollApAndBanken = PruefUndErstelleXmlAusApUndBankenfuerAnschriften(kunde);

            AnschriftenUndRelationsUpdaten(kunde, protokollierung);

            var xmlProtokollierung = ParseAdressSperrungProtokollierungToXml(protokollierung);

            AdresseLeeren(kunde.Adresse);

            var result = new LoeschProtkoll()
            {
                XmlProtokoll = string.Join(Environment.NewLine, protokollApAndBanken, xmlProtokollierung)
            };

            return result;
        }

        private string PruefUndErstelleXmlAusApUndBankenfuerAnschriften(Kunde kunde)
        {
            // Group-joins every contact with the Anschriften sharing its address number, reached
            // through the contact's Adresse navigation. The filter below keeps a contact when at
            // least one of those Anschriften belongs to this customer and Mandant.
            var apUndAnschriftenQuery = from anspr in Db.Ansprechpartner
                                        join anschriften in Db.KundenAnschriften on anspr.Adresse.AdressNr equals anschriften.AdressNr into erg
                                        select new
                                        {
                                            anspr,
                                            anschriften = erg
                                        };

            var result = (from apUndAnrItem in apUndAnschriftenQuery
                         where apUndAnrItem.anschriften.Any(x => x.KundenNr == kunde.KundenNr && x.MandantenNr == kunde.MandantenNr)
                         select new ApUndBankenResult
                         {
                             Nummer = apUndAnrItem.anspr.AdressNr,
                             LfdNr = apUndAnrItem.anspr.LfdNr,
                             Name1 = apUndAnrItem.anspr.Name1,
                             Name2 = apUndAnrItem.anspr.Name2,
                             Name3 = apUndAnrItem.anspr.Name3
                         }).ToList();

            // Encryption runs in memory after the query has been materialised by ToList.
            foreach (var item in result)
            {
                item.Name1 = Cryptography.DsEncryptToString(item.Name1);
                item.Name2 = Cryptography.DsEncryptToString(item.Name2);
                item.Name3 = Cryptography.DsEncryptToString(item.Name3);
            }

            var protokollApAndBankenXml = XmlDeSerializer.Serialize(result.ToList(), "cdsvXmlApBan");
            return protokollApAndBankenXml;
        }

        private void AnschriftenUndRelationsUpdaten(Kunde kunde, IList<AdressSperrungProtokollierung> protokollierung)
        {
            // Each Anschrift of the customer in its own Mandant is first protocolled and blanked,
            // then its tax fields are cleared.
            var kundenAnschriften = Db.KundenAnschriften.Where(x => x.KundenNr == kunde.KundenNr && x.MandantenNr == kunde.MandantenNr);
            foreach (var kundenanschrift in kundenAnschriften)
            {
                KundenanschriftAdressenLeeren(kundenanschrift, protokollierung);
                KundenanschriftWichtigeFelderLeeren(kundenanschrift);
            }
        }

        private void KundenanschriftWichtigeFelderLeeren(Kundenanschrift kundenanschrift)
        {
            KundenanschriftSteuerIDUndMwstLeeren(kundenanschrift);

            // Every call clears the tax fields of all history Anschriften of the customer, so with
            // several Anschriften the same history rows are cleared more than once; the values end
            // up the same.
            var histAnschriften = Db.Historien.Kundenanschriften.Where(x => x.KundenNr == kundenanschrift.KundenNr && x.MandantenNr == kundenanschrift.MandantenNr);
            foreach (var histAnschrift in histAnschriften)
            {
                KundenanschriftSteuerIDUndMwstLeeren(histAnschrift);
            }
        }

        private static void KundenanschriftSteuerIDUndMwstLeeren(IKundenanschrift kundenanschrift)
        {
            kundenanschrift.UmsatzsteuerID = string.Empty;
            kundenanschrift.MwSt = 0;

        }

        /// <summary>
        /// A missing Adresse skips protocol and blanking, but the contacts and bank links under the
        /// Anschrift's AdressNr are still cleared.
        /// </summary>
        private void KundenanschriftAdressenLeeren(Kundenanschrift kundenanschrift,
                                                   IList<AdressSperrungProtokollierung> protokollierung)
        {
            var adresse = kundenanschrift.Adresse;
            if (adresse is not null)
            {
                // Anschrift addresses leave the URL out of the protocol and store the Anschrift's
                // LieferantenNr as LfdNr.
                protokollierung.Add(ConvertAdresseToAdressProtokollierung(adresse, kundenanschrift.LieferantenNr, false));
                AdresseLeeren(adresse);

                // History copies of the address are blanked too, but they are not protocolled.
                var histAdressen = Db.Historien.Adressen.Where(x => x.AdressNr == kundenanschrift.AdressNr);
                foreach (var histAdresse in histAdressen)
                {
                    AdresseLeeren(histAdresse);
                }
            }

            KundenanschriftAnsprechpartnerLeeren(kundenanschrift.AdressNr);

            BankkontoAdressenLoeschen(kundenanschrift.AdressNr);
        }

        private void KundenanschriftAnsprechpartnerLeeren(int adressNr)
        {
            var ansprechpartners = Db.Ansprechpartner.Where(x => x.AdressNr == adressNr);

            foreach (var ansprechpartner in ansprechpartners)
            {
                ClearAnsprechpartner(ansprechpartner);
            }

            var histAnsprechpartner = Db.Historien.Ansprechpartner.Where(x => x.AdressNr == adressNr);

            foreach (var ansprechpartner in histAnsprechpartner)
            {
                ClearAnsprechpartner(ansprechpartner);
            }
        }

        /// <summary>
        /// Unlike contacts, bank account links are removed outright, in both the live and the
        /// history table.
        /// </summary>
        private void BankkontoAdressenLoeschen(int adressNr)
        {
            Db.BankkontoAdressen.RemoveRange(Db.BankkontoAdressen.Where(x => x.AdressNr == adressNr));

            Db.Historien.BankkontoAdressen.RemoveRange(Db.Historien.BankkontoAdressen.Where(x => x.AdressNr == adressNr));
        }

        /// <summary>
        /// DsgvoSperrId 1 flags the address as locked, and Name2 gets the resource text.
        /// Breitengrad and Laengengrad drop to 0, and Aktualisiert takes the current time.
        /// </summary>
        private static void AdresseLeeren(IAdresse adresse)
        {
            adresse.Name1 = string.Empty;
            adresse.Name2 = Resources._tsg_3843;
            adresse.Name3 = string.Empty;
            adresse.Strasse = string.Empty;
            adresse.LandKz = string.Empty;
            adresse.PLZ = string.Empty;
            adresse.Ort = string.Empty;
            adresse.URL = string.Empty;
            adresse.Geodaten = string.Empty;
            adresse.Ortsteil = string.Empty;
            adresse.Breitengrad = 0M;
            adresse.Laengengrad = 0M;
            adresse.ILN = string.Empty;
            adresse.DsgvoSperrId = 1;
            adresse.Aktualisiert = DateTime.Now;
            adresse.HausNr = string.Empty;
        }

        /// <summary>
        /// Clears the history copies first, then the live row, removes Kunden2 rows and the bank
        /// links of the main address, and sets SperrId to 1. From then on the other-Mandant check
        /// no longer counts this customer.
        /// </summary>
        private void UpdateKunde(Kunde kunde)
        {
            var histKunden = Db.Historien.Kunden.Where(x => x.MandantenNr == kunde.MandantenNr && x.KundenNr == kunde.KundenNr);

            foreach (var histKunde in histKunden)
            {
                KundenInfoLeeren(histKunde);
            }

            KundenInfoLeeren(kunde);
            DeleteKunden2(kunde.KundenNr, kunde.MandantenNr);
            BankkontoAdressenLoeschen(kunde.AdressNr);
            kunde.SperrId = 1;
        }

        /// <summary>
        /// Works for both the live and the history customer type through IKunde; LieferantenNr is
        /// reset to the string "0", not to an empty string.
        /// </summary>
        private static void KundenInfoLeeren<TEntity>(TEntity kunde) where TEntity : class, IKunde, new()
        {
            kunde.Bemerkung = string.Empty;
            kunde.Hinweis = string.Empty;
            kunde.NeueNummer = 0;
            kunde.ILNLieferant = string.Empty;
            kunde.LieferantenNr = "0";
            kunde.WerberNrBemerkung = string.Empty;
            kunde.WerberNr = 0;
            kunde.EDIFACTPartner = string.Empty;
            kunde.VerkaueferNr = 0;
        }

        private void DeleteKunden2(int kundenNr, int mandantenNr)
        {
            Db.Kunden2.RemoveRange(Db.Kunden2.Where(x => x.KundenNr == kundenNr && x.MandantenNr == mandantenNr));
            Db.Historien.Kunden2.RemoveRange(Db.Historien.Kunden2.Where(x => x.KundenNr == kundenNr && x.MandantenNr == mandantenNr));
        }

        /// <summary>
        /// Records only the number and type of each Beleg of the customer in AktiverMandant. With
        /// no Belege the protocol is an empty string.
        /// </summary>
        private LoeschProtkoll BelegeProtokollieren(int kundenNr)
        {
            var belege = from beleg in Db.Rechnungen
                         where beleg.KundenNr == kundenNr && beleg.MandantenNr == AktiverMandant
                         select new BelegProtokoll
                         {
                             BelegNr = beleg.BelegNr,
                             BelegTyp = beleg.BelegTyp
                         };

            var result = new LoeschProtkoll
            {
                XmlProtokoll = belege.Any() ? XmlDeSerializer.Serialize(belege, "cdsvXmlRech") : string.Empty
            };

            return result;
        }

        /// <summary>
        /// params collects the three protocols. Only the contact step sets HistorienXmlProtokoll;
        /// string.Join treats the other two null entries as empty, so HistorienXml can end in
        /// separator spaces with nothing between them.
        /// </summary>
        private void DsgvoProtokollSpeichern(Kunde kunde, string notiz, params LoeschProtkoll[] protokolle)
        {
            var workstation = ExeStart.DDdspath._dWorkStation;

            if (string.IsNullOrWhiteSpace(workstation))
            {
                workstation = $"{Environment.UserDomainName}\\{Environment.UserName}";
            }

            // The row is only added to the context here and is written by the SaveChanges in
            // _KundeSperren, together with all the clearing changes.
            Db.DsgvoProtokolle.Add(new DsgvoProtokoll
            {
                ArbeitsplatzName = workstation,
                Kennzeichen = "K",
                AdressNr = kunde.AdressNr,
                KundenNr = kunde.KundenNr,
                BearbeiterNr = BearbeiterNr,
                Datum = DateTime.Now,
                Kategorie = string.Empty,
                Aktualisiert = DateTime.Now,
                Notiz = notiz,
                MandantenNr = kunde.MandantenNr,
                EncryptedXml = string.Join(" ", protokolle.Select(x => x.XmlProtokoll)),
                HistorienXml = string.Join(" ", protokolle.Select(x => x.HistorienXmlProtokoll))
            });
        }

        /// <summary>
        /// Every text field is encrypted before it is stored in the protocol. The default lfdNr of
        /// 0 is what the customer's main address gets, and with includeUrl false an empty string is
        /// encrypted in place of the URL.
        /// </summary>
        private static AdressSperrungProtokollierung ConvertAdresseToAdressProtokollierung(Adresse adresse, int lfdNr = 0, bool includeUrl = true)
        {
            return new AdressSperrungProtokollierung
            {
                Name1 = Cryptography.DsEncryptToString(adresse.Name1),
                Name2 = Cryptography.DsEncryptToString(adresse.Name2),
                Name3 = Cryptography.DsEncryptToString(adresse.Name3),
                LfdNr = lfdNr,
                Strasse = Cryptography.DsEncryptToString(adresse.Strasse),
                LandKz = Cryptography.DsEncryptToString(adresse.LandKz),
                PLZ = Cryptography.DsEncryptToString(adresse.PLZ),
                Ort = Cryptography.DsEncryptToString(adresse.Ort),
                Land = Cryptography.DsEncryptToString(adresse.Land),
                URL = Cryptography.DsEncryptToString(includeUrl ? adresse.URL : string.Empty)
            };
        }

        private static string ParseAdressSperrungProtokollierungToXml(IList<AdressSperrungProtokollierung> protokollierung)
        {
            return XmlDeSerializer.Serialize(protokollierung, "cdsvXml");
        }

        /// <summary>
        /// Holds one step's encrypted XML; HistorienXmlProtokoll stays null unless a step sets it.
        /// </summary>
        private class LoeschProtkoll
        {
            public string XmlProtokoll { get; set; }

            public string HistorienXmlProtokoll { get; set; }
        }
    }
}
