/*
 * Fills two menu tables with default rows and expands general placeholders in a text.
 * FavoritenStandard and KontextMenuStandard each make a fixed series of calls to FavoritenInsert
 * or KontextMenuInsert. Every row carries a kind code, a sort number, a link and a caption, and
 * the rows are grouped by kind code. The links keep placeholders in braces, and nothing here fills
 * them in. AllgemeineFelderErsetzen separately replaces the date, time, datetime and timestamp
 * placeholders with values taken from the current clock.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using pelveRel;
using pelveRel.Linq;
using dnI18n;
using garraTro;
using zaldeTra;

namespace pelveRel
{
    internal static class mLinkFunc
    {
        /// <summary>
        /// Every replace ignores case and keeps the rest of the text as it is. Placeholders
        /// therefore match in any casing, such as "{DATE()}".
        /// </summary>
        internal static string AllgemeineFelderErsetzen(string text)
        {
            // Regex.Escape is needed because braces and parentheses are regex metacharacters. A
            // MatchEvaluator lambda is used rather than a replacement string, so a "$" in the
            // inserted value is never read as a group reference. The short date follows the
            // current culture.
            text = Regex.Replace(text, Regex.Escape("{date()}"), m => DateTime.Now.ToShortDateString(), RegexOptions.IgnoreCase);
            // "HH" gives the hour on a 24-hour clock, so 2:05 in the afternoon becomes "14:05".
            text = Regex.Replace(text, Regex.Escape("{time()}"), m => DateTime.Now.ToString("HH:mm"), RegexOptions.IgnoreCase);
            // The pattern is a four-digit year, month and day with no separators, then a space and
            // the time with seconds. Invariant culture keeps the ":" separator the same on every
            // machine.
            text = Regex.Replace(text, Regex.Escape("{datetime()}"), m => DateTime.Now.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture), RegexOptions.IgnoreCase);
            // This check ignores case, so "{TimeStamp}" also matches. The inserted block is not
            // lowercased, so its user initials stay uppercase.
            if (text.IndexOf("{timestamp}", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // Builds three initials. If KOBVNAME is not blank, the result is its first letter
                // plus the first two letters of KOBNAME, so "abc" and "Def" give "aDe". Otherwise
                // it is the first letter of KOBNAME plus the first two characters returned by
                // GetWordByIndex(1). Substring throws ArgumentOutOfRangeException when a string is
                // shorter than the length taken.
                var cKobKuerzel = !string.IsNullOrWhiteSpace(ExeStart.DDbea.KOBVNAME) ? ExeStart.DDbea.KOBVNAME.Substring(0, 1) + ExeStart.DDbea.KOBNAME.Substring(0, 2) : ExeStart.DDbea.KOBNAME.Substring(0, 1) + ExeStart.DDbea.KOBNAME.GetWordByIndex(1).Substring(0, 2);
                // Only the initials are uppercased, so "aDe" becomes "ADE". The other text passed
                // in keeps its casing.
                cKobKuerzel = cKobKuerzel.ToUpper();

                // The timestamp block opens with five dashes and a space. A matching run of dashes
                // closes it further down.
                string timestamp = new string('-', 5) + " ";

                // The weekday comes from this switch, not from the culture, so it is always a
                // German two-letter abbreviation. All seven DayOfWeek values are covered, so
                // cWochentag is never null after the switch.
                string cWochentag = null;
                switch (DateTime.Now.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        cWochentag = "Mo";
                        break;
                    case DayOfWeek.Tuesday:
                        cWochentag = "Di";
                        break;
                    case DayOfWeek.Wednesday:
                        cWochentag = "Mi";
                        break;
                    case DayOfWeek.Thursday:
                        cWochentag = "Do";
                        break;
                    case DayOfWeek.Friday:
                        cWochentag = "Fr";
                        break;
                    case DayOfWeek.Saturday:
                        cWochentag = "Sa";
                        break;
                    case DayOfWeek.Sunday:
                        cWochentag = "So";
                        break;
                }

                // On a Monday with initials "ADE" the block is "----- Mo ADE -----" followed by
                // CRLF. The line break means any text after the placeholder starts on a new line.
                timestamp = timestamp + cWochentag + " " + cKobKuerzel + " " + new string('-', 5) + "\r\n";
                // The block is built once, so every occurrence of the placeholder, in any casing,
                // gets the same text.
                text = Regex.Replace(text, Regex.Escape("{timestamp}"), m => timestamp, RegexOptions.IgnoreCase);
            }

            return text;
        }

        /// <summary>
        /// Adds the default favorites for kinds "KD" and "AR". Their sort numbers match the entries
        /// with the same links in KontextMenuStandard. Every call passes an explicit picture path,
        /// so the numbered fallback image in FavoritenInsert is not used for these rows.
        /// </summary>
        internal static void FavoritenStandard(this DataTable menuTable)
        {
            // The kind code is reused for each following insert until it is reassigned. This is
            // what groups the rows.
            string cArt = "KD";
            FavoritenInsert(ref menuTable, cArt, 1, "vfps:KD{kdnummer}", dnI18n.Properties.Resources._twtstkd, "\\dokumente\\stammdatenKunden.jpg");
            FavoritenInsert(ref menuTable, cArt, 6, "vfps:CRM{kdnummer}", dnI18n.Properties.Resources._tpbcrm, "\\dokumente\\CRM.jpg");
            FavoritenInsert(ref menuTable, cArt, 7, "vfps:UM{kdnummer}", dnI18n.Properties.Resources._twtumsaetze, "\\dokumente\\umsätze.jpg");
            FavoritenInsert(ref menuTable, cArt, 31, "vfps:NHD{kdnummer}", dnI18n.Properties.Resources._tcbhelpdesk + " - " + dnI18n.Properties.Resources._tsg_104, "\\dokumente\\helpdesk.jpg");
            FavoritenInsert(ref menuTable, cArt, 33, "vfps:WVK {kdnummer}", dnI18n.Properties.Resources._twtwvor, "\\dokumente\\wiedervorlage.jpg");
            // {adplz}, {adort} and {adstrasse} remain in the link as literal text. This method
            // does not substitute them.
            FavoritenInsert(ref menuTable, cArt, 41, "http://maps.google.de/maps?f=q&hl=de&geocode=&q={adplz}+{adort}+{adstrasse}&ie=UTF8", dnI18n.Properties.Resources._totkarteanzeigen, "\\dokumente\\karte.jpg");
            FavoritenInsert(ref menuTable, cArt, 42, "http://maps.google.de/maps?f=d&saddr={adplz}+{adort}+{adstrasse}&daddr=10115+Berlin+Torstrasse 164", dnI18n.Properties.Resources._totrouteanzeigen, "\\dokumente\\route.jpg");

            // From here on, rows belong to kind "AR", and their sort numbers start at 101.
            cArt = "AR";
            FavoritenInsert(ref menuTable, cArt, 101, "vfps:AR{aranummer}", dnI18n.Properties.Resources._twtstar, "\\dokumente\\artikelstammdaten.jpg");
            FavoritenInsert(ref menuTable, cArt, 102, "vfps:BEW{aranummer}", dnI18n.Properties.Resources._tpbbewe, "\\dokumente\\bewegungen.jpg");
            FavoritenInsert(ref menuTable, cArt, 121, "vfps:ITS{aranummer}", dnI18n.Properties.Resources._tmnvkpitscope, "\\dokumente\\itscope.jpg");
            FavoritenInsert(ref menuTable, cArt, 151, "http://www.amazon.de/s/&field-keywords={arherstnr}", "amazon", "\\dokumente\\amazon_logo_klein.jpg");
            FavoritenInsert(ref menuTable, cArt, 152, "http://shop.ebay.de/i.html?_nkw={arherstnr}&_armrs=1&_from=&_ipg=", "eBay", "\\dokumente\\ebay.jpg");
            FavoritenInsert(ref menuTable, cArt, 153, "http://www.google.de/search?q={arherstnr}", "google", "\\dokumente\\google.jpg");
        }

        /// <summary>
        /// A link of exactly "---" marks a separator row, and its caption is forced to "---"
        /// whatever was passed. When no picture is given, one of five images is chosen by rotation
        /// using the table's current row count. Count 0 gives bild1.png and count 7 gives 7 % 5 +
        /// 1, which is bild3.png. The image path is built from the entry assembly's directory.
        /// </summary>
        internal static void FavoritenInsert(ref DataTable menuTable, string art, int sort, string link, string caption = "", string picture = "", int separator = 0, bool noaktiv = false)
        {
            if (link == ("---"))
            {
                caption = "---";
            }

            if (string.IsNullOrWhiteSpace(picture))
            {
                var cSep = @"\";
                var cLogo = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + cSep + "dokumente" + cSep + "bild" + string.Format("{0}", (menuTable.Rows.Count % 5 + 1)) + ".png";
                picture = cLogo;
            }
            // Underscores are removed first and then "...", so a caption such as "_Suche..." is
            // stored as "Suche".
            caption = new StringBuilder(caption).Replace("_", "").ToString();
            caption = new StringBuilder(caption).Replace("...", "").ToString();
            // The column list and the value list must stay in the same order. Here art, sort,
            // link, caption, noaktiv, picture and separator fill mfvart through mfvsepar one by
            // one. The caption is written into the tooltip column.
            menuTable.Insert("mfvart, mfvsort, mfvlink, mfvtooltip, mfvnoaktiv, mfvpicture, mfvsepar", art, sort, link, caption, noaktiv, picture, separator);
        }

        /// <summary>
        /// Adds the default context menu rows for the kinds KD, AR, VK, LF, EK and XX. The sort
        /// numbers fall in separate blocks: 1–43, 101–158, 201–222, 301–311, 401–414 and 901–913.
        /// Rows with link "---" become separators. Only the entries at sort 2 and 43 pass noaktiv
        /// as true.
        /// </summary>
        internal static void KontextMenuStandard(this DataTable menuTable)
        {
            string cArt = "KD";
            KontextMenuInsert(ref menuTable, cArt, 1, "vfps:KD{kdnummer}", dnI18n.Properties.Resources._twtstkd);
            KontextMenuInsert(ref menuTable, cArt, 2, "vfps:KD{kdnummer} pg=7", dnI18n.Properties.Resources._tpbmerkmale, true);
            KontextMenuInsert(ref menuTable, cArt, 3, "vfps:KD{kdnummer} pg=4", dnI18n.Properties.Resources._tgbansprech);
            KontextMenuInsert(ref menuTable, cArt, 4, "vfps:NT{kdnummer}", dnI18n.Properties.Resources._tgbnotizen);
            KontextMenuInsert(ref menuTable, cArt, 5, "vfps:KZ{kdnummer}", dnI18n.Properties.Resources._tpbkennzahlen);
            KontextMenuInsert(ref menuTable, cArt, 6, "vfps:CRM{kdnummer}", dnI18n.Properties.Resources._tpbcrm);
            KontextMenuInsert(ref menuTable, cArt, 7, "vfps:UM{kdnummer}", dnI18n.Properties.Resources._twtumsaetze);
            // This is a separator row. KontextMenuInsert replaces the empty caption with "---".
            KontextMenuInsert(ref menuTable, cArt, 10, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 11, "vfps:VK{kdnummer}", dnI18n.Properties.Resources._tgbverkauf);
            KontextMenuInsert(ref menuTable, cArt, 12, "vfps:GB{kdnummer}", dnI18n.Properties.Resources._tcbgespeichertebelege);
            KontextMenuInsert(ref menuTable, cArt, 20, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 21, "vfps:KA{kdnummer}", dnI18n.Properties.Resources._tcbkontoauszug);
            KontextMenuInsert(ref menuTable, cArt, 22, "vfps:MA{kdnummer}", dnI18n.Properties.Resources._tcbmahnung);
            KontextMenuInsert(ref menuTable, cArt, 23, "vfps:ZE{kdnummer}", dnI18n.Properties.Resources._twtzaei);
            KontextMenuInsert(ref menuTable, cArt, 30, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 31, "vfps:NHD{kdnummer}", dnI18n.Properties.Resources._tcbhelpdesk + " - " + dnI18n.Properties.Resources._tsg_104);
            KontextMenuInsert(ref menuTable, cArt, 32, "vfps:SHD{kdnummer}", dnI18n.Properties.Resources._twthdsuch);
            KontextMenuInsert(ref menuTable, cArt, 33, "vfps:WVK {kdnummer}", dnI18n.Properties.Resources._twtwvor);
            KontextMenuInsert(ref menuTable, cArt, 40, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 41, "http://maps.google.de/maps?f=q&hl=de&geocode=&q={adplz}+{adort}+{adstrasse}&ie=UTF8", dnI18n.Properties.Resources._totkarteanzeigen);
            KontextMenuInsert(ref menuTable, cArt, 42, "http://maps.google.de/maps?f=d&saddr={adplz}+{adort}+{adstrasse}&daddr=10115+Berlin+Torstrasse 164", dnI18n.Properties.Resources._totrouteanzeigen);
            // This entry passes noaktiv as true, while its neighbours keep the default false.
            KontextMenuInsert(ref menuTable, cArt, 43, "http://www.wetteronline.de/cgi-bin/regframe?3&LANG=de&PLZ={adplz}&PROG=citybild&PRG=citybild", "www.wetteronline.de", true);

            cArt = "AR";
            KontextMenuInsert(ref menuTable, cArt, 101, "vfps:AR{aranummer}", dnI18n.Properties.Resources._twtstar);
            KontextMenuInsert(ref menuTable, cArt, 102, "vfps:AR{aranummer} pg=5", dnI18n.Properties.Resources._tpbpreise);
            KontextMenuInsert(ref menuTable, cArt, 103, "vfps:AR{aranummer} pg=7", dnI18n.Properties.Resources._tpbliefer);
            // The whole link is a single placeholder. The caption takes a shared resource text
            // plus the image number 1, 2 or 3.
            KontextMenuInsert(ref menuTable, cArt, 104, "{arkatbild1}", dnI18n.Properties.Resources._tsg_2889 + " 1");
            KontextMenuInsert(ref menuTable, cArt, 105, "{arkatbild2}", dnI18n.Properties.Resources._tsg_2889 + " 2");
            KontextMenuInsert(ref menuTable, cArt, 106, "{arkatbild3}", dnI18n.Properties.Resources._tsg_2889 + " 3");
            KontextMenuInsert(ref menuTable, cArt, 107, "{arurl}", dnI18n.Properties.Resources._tsg_719);
            KontextMenuInsert(ref menuTable, cArt, 110, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 111, "vfps:ANT{aranummer}", dnI18n.Properties.Resources._tgbnotizen);
            KontextMenuInsert(ref menuTable, cArt, 112, "vfps:BEW{aranummer}", dnI18n.Properties.Resources._tpbbewe);
            KontextMenuInsert(ref menuTable, cArt, 113, "vfps:AUM{aranummer}", dnI18n.Properties.Resources._twtumsaetze);
            KontextMenuInsert(ref menuTable, cArt, 114, "vfps:MBE{aranummer}", dnI18n.Properties.Resources._twtmanbest);
            KontextMenuInsert(ref menuTable, cArt, 120, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 121, "vfps:ITS{aranummer}", dnI18n.Properties.Resources._tmnvkpitscope);
            KontextMenuInsert(ref menuTable, cArt, 122, "vfps:COP{aranummer}", dnI18n.Properties.Resources._tsg_3090);
            KontextMenuInsert(ref menuTable, cArt, 150, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 151, "http://www.amazon.de/s/&field-keywords={arherstnr}", "amazon");
            KontextMenuInsert(ref menuTable, cArt, 152, "http://shop.ebay.de/i.html?_nkw={arherstnr}&_armrs=1&_from=&_ipg=", "eBay");
            KontextMenuInsert(ref menuTable, cArt, 153, "http://www.geizkragen.de/suche/{arherstnr}", "geizkragen");
            KontextMenuInsert(ref menuTable, cArt, 154, "http://www.google.de/search?q={arherstnr}", "google");
            KontextMenuInsert(ref menuTable, cArt, 155, "http://www.preisroboter.de/search.php?search={arherstnr}", "preisroboter");
            KontextMenuInsert(ref menuTable, cArt, 156, "http://www.testberichte.de/d/search.php?searchstr={arherstnr}", "Testberichte");
            KontextMenuInsert(ref menuTable, cArt, 157, "http://www.testeo.de/index.aspx?suche={arherstnr}", "Testeo");
            KontextMenuInsert(ref menuTable, cArt, 158, "http://www.ciao.de/sr/q-{arherstnr}", "ciao");

            cArt = "VK";
            // VK and EK links put a space between the command and {bsbeltypnr}, unlike most KD and
            // AR links.
            KontextMenuInsert(ref menuTable, cArt, 201, "vfps:VK {bsbeltypnr}", dnI18n.Properties.Resources._tmnvkab);
            KontextMenuInsert(ref menuTable, cArt, 202, "vfps:ANB {bsbeltypnr}", dnI18n.Properties.Resources._tpbdetail);
            KontextMenuInsert(ref menuTable, cArt, 210, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 211, "vfps:VNT {bsbeltypnr}", dnI18n.Properties.Resources._tgbnotizen);
            KontextMenuInsert(ref menuTable, cArt, 212, "vfps:VVO {bsbeltypnr}", dnI18n.Properties.Resources._tmnvorschau);
            KontextMenuInsert(ref menuTable, cArt, 213, "vfps:VHI {bsbeltypnr}", dnI18n.Properties.Resources._twtbexkhist);
            KontextMenuInsert(ref menuTable, cArt, 220, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 221, "vfps:VVS {bsbeltypnr}", dnI18n.Properties.Resources._tmnvkbvs);
            KontextMenuInsert(ref menuTable, cArt, 222, "vfps:WVV {bsbeltypnr}", dnI18n.Properties.Resources._twtwvor);

            cArt = "LF";
            KontextMenuInsert(ref menuTable, cArt, 301, "vfps:LF{lfnummer}", dnI18n.Properties.Resources._twtstlf);
            KontextMenuInsert(ref menuTable, cArt, 302, "vfps:LF{lfnummer} pg=4", dnI18n.Properties.Resources._tgbansprech);
            KontextMenuInsert(ref menuTable, cArt, 303, "vfps:LNT{lfnummer}", dnI18n.Properties.Resources._tgbnotizen);
            KontextMenuInsert(ref menuTable, cArt, 304, "vfps:LUM{lfnummer}", dnI18n.Properties.Resources._twtumsaetze);
            KontextMenuInsert(ref menuTable, cArt, 305, "vfps:LPR{lfnummer}", dnI18n.Properties.Resources._twtliefar);
            KontextMenuInsert(ref menuTable, cArt, 306, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 307, "vfps:EGB{lfnummer}", dnI18n.Properties.Resources._twtekgsbp);
            KontextMenuInsert(ref menuTable, cArt, 308, "vfps:EGR{lfnummer}", dnI18n.Properties.Resources._twtekgsrp);
            KontextMenuInsert(ref menuTable, cArt, 309, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 310, "vfps:EK{lfnummer}", dnI18n.Properties.Resources._tgbeinkauf);
            KontextMenuInsert(ref menuTable, cArt, 311, "vfps:LGB{lfnummer}", dnI18n.Properties.Resources._tcbgespeichertebelege);

            cArt = "EK";
            KontextMenuInsert(ref menuTable, cArt, 401, "vfps:EK {bsbeltypnr}", dnI18n.Properties.Resources._tmnekab);
            KontextMenuInsert(ref menuTable, cArt, 402, "vfps:ENB {bsbeltypnr}", dnI18n.Properties.Resources._tpbdetail);
            KontextMenuInsert(ref menuTable, cArt, 410, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 411, "vfps:ENT {bsbeltypnr}", dnI18n.Properties.Resources._tgbnotizen);
            KontextMenuInsert(ref menuTable, cArt, 412, "vfps:EHI {bsbeltypnr}", dnI18n.Properties.Resources._twtbexkhist);
            KontextMenuInsert(ref menuTable, cArt, 413, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 414, "vfps:WVE {bsbeltypnr}", dnI18n.Properties.Resources._twtwvor);

            // Kind "XX" rows use the generic placeholder {xxx} in place of a record field.
            cArt = "XX";
            KontextMenuInsert(ref menuTable, cArt, 901, "http://www.google.de/search?q={xxx}", "google");
            KontextMenuInsert(ref menuTable, cArt, 902, "http://de.search.yahoo.com/search?p={xxx}", "yahoo");
            KontextMenuInsert(ref menuTable, cArt, 903, "http://www.amazon.de/s/&field-keywords={xxx}", "amazon");
            KontextMenuInsert(ref menuTable, cArt, 904, "http://shop.ebay.de/i.html?_nkw={xxx}&_armrs=1&_from=&_ipg=", "ebay");
            KontextMenuInsert(ref menuTable, cArt, 905, "http://de.wikipedia.org/w/index.php?title=Spezial%3ASuche&redirs=0&search={xxx}&fulltext=Search", "wikipedia");
            KontextMenuInsert(ref menuTable, cArt, 906, "http://www.bing.com/search?q={xxx}", "Bing");
            KontextMenuInsert(ref menuTable, cArt, 910, "---", "");
            KontextMenuInsert(ref menuTable, cArt, 911, "http://dict.leo.org/?lp=ende&from=fx3&search={xxx}", "Leo Eng-Deu");
            KontextMenuInsert(ref menuTable, cArt, 912, "http://translate.google.de/#en|de|{xxx}", "EN-DE Übersetzung");
            KontextMenuInsert(ref menuTable, cArt, 913, "http://translate.google.de/#de|en|{xxx}", "DE-EN Übersetzung");
        }

        /// <summary>
        /// Follows the same rules as FavoritenInsert: a "---" link forces a "---" caption, and
        /// underscores and "..." are removed. It has no picture or separator parameters and writes
        /// into the mtx columns instead of mfv.
        /// </summary>
        internal static void KontextMenuInsert(ref DataTable menuTable, string art, int sort, string link, string caption = "", bool noaktiv = false)
        {
            if (link == "---")
            {
                caption = "---";
            }
            // The order matters: underscores are removed first, then "...". A caption such as
            // "_Notizen..." ends up as "Notizen".
            caption = new StringBuilder(caption).Replace("_", "").ToString();
            caption = new StringBuilder(caption).Replace("...", "").ToString();
            // The five values go to mtxart, mtxsort, mtxlink, mtxcaption and mtxnoaktiv in the
            // listed order. Here the caption is stored in the caption column rather than a tooltip
            // column.
            menuTable.Insert("mtxart, mtxsort, mtxlink, mtxcaption, mtxnoaktiv", art, sort, link, caption, noaktiv);
        }
    }
}
