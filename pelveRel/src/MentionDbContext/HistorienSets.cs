/*
 * Groups the DbSets of the history entity types under one property of Db, which fills them in its
 * constructor and while building the model.
 */
using garraTro.Models.Mention.Historien;
using System.Data.Entity;

namespace pelveRel.MentionDbContext
{
    internal class HistorienSets
    {
        internal DbSet<XAnsprechpartner> Ansprechpartner { get; set; }
        internal DbSet<XAdresse> Adressen { get; set; }
        internal DbSet<XKundenanschrift> Kundenanschriften { get; set; }
        internal DbSet<XBankkontoAdresse> BankkontoAdressen { get; set; }
        internal DbSet<XKunde> Kunden { get; set; }
        internal DbSet<XKunde2> Kunden2 { get; set; }
    }
}
