using ExeStart;
using dnI18n.Properties;
using zaldeTra.Services;
using VFPlib;
using garraTro.Models.Mention;
using garraTro.Models.Mention.Historien;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using zaldeTra;
using pelveRel.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.Entity.Infrastructure;
using garraTro.Models;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core;

namespace pelveRel.MentionDbContext
{
    /// <summary>
    /// EF6 context for the mention database; the history sets are registered in the model builder
    /// rather than declared as DbSet properties, so they live on Historien instead.
    /// </summary>
    internal sealed class Db : DbContext
    {
        /// <summary> Creates the dn mention context </summary>
        /// <param name="useMARS">when true the MultipleActiveResultSets is enabled, default is false</param>
        public Db(bool useMARS = false) : this(AppGlob.ConnectionString, useMARS) { }

        /// <summary> Sets of a historic tables </summary>
        public HistorienSets Historien { get; set; } = new HistorienSets();

        /// <summary> Creates the dn mention context </summary>
        /// <param name="connectionString">Contains the connection string</param>
        /// <param name="useMARS">when true the MultipleActiveResultSets is enabled, default is false</param>
        public Db(string connectionString, bool useMARS = false) : base(DbExtensions.ModifyMentionDbContextConnectionString(connectionString, useMARS))
        {
            this.Historien.Ansprechpartner = this.Set<XAnsprechpartner>();
            this.Historien.Adressen = this.Set<XAdresse>();
            this.Historien.Kundenanschriften = this.Set<XKundenanschrift>();
            this.Historien.BankkontoAdressen = this.Set<XBankkontoAdresse>();
            this.Historien.Kunden2 = this.Set<XKunde2>();
            this.Historien.Kunden = this.Set<XKunde>();
        }

        /// <summary> Model builder registering the historic tables and the relation between stock and initial stock</summary>
        /// <param name="modelBuilder">modelBuilder</param>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // History entities must be registered before base.OnModelCreating runs so they become
            // part of the built model; the model is built once and cached, so the constructor
            // also assigns the Historien sets for every instance.
            InitializeHistorien(modelBuilder);
            // Stock and initial stock are a required one-to-one pair, with Anfangsbestand as the
            // dependent end, so a Bestand cannot be saved without its Anfangsbestand.
            modelBuilder.Entity<Bestand>()
                .HasRequired(bestand => bestand.Anfangsbestand)
                .WithRequiredDependent(anfBestand => anfBestand.Bestand);
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Fills each Historien property with the set of the entity type it registers; any new
        /// history type needs both a property on HistorienSets and a line here.
        /// </summary>
        private void InitializeHistorien(DbModelBuilder modelBuilder)
        {
            this.Historien.Ansprechpartner = DbExtensions.RegisterModelEntity<XAnsprechpartner>(this, modelBuilder);
            this.Historien.Adressen = DbExtensions.RegisterModelEntity<XAdresse>(this, modelBuilder);
            this.Historien.Kundenanschriften = DbExtensions.RegisterModelEntity<XKundenanschrift>(this, modelBuilder);
            this.Historien.BankkontoAdressen = DbExtensions.RegisterModelEntity<XBankkontoAdresse>(this, modelBuilder);
            this.Historien.Kunden2 = DbExtensions.RegisterModelEntity<XKunde2>(this, modelBuilder);
            this.Historien.Kunden = DbExtensions.RegisterModelEntity<XKunde>(this, modelBuilder);
        }

        /// <summary> Sets for interacting with the database </summary>
        public DbSet<Adresse> Adressen { get; set; }
        public DbSet<Ansprechpartner> Ansprechpartner { get; set; }
        public DbSet<Bestand> Bestaende { get; set; }
        public DbSet<Anfangsbestand> AnfangsBestaende { get; set; }
        public DbSet<BestandsAenderung> BestandsAenderungen { get; set; }
        public DbSet<Kunde> Kunden { get; set; }
        public DbSet<Lieferant> Lieferanten { get; set; }
        public DbSet<Rechnung> Rechnungen { get; set; }
        public DbSet<RechnungsPosition> RechnungsPositionen { get; set; }
        public DbSet<RechnungsSteuer> RechnungsSteuern { get; set; }
        public DbSet<Voreinstellung> Voreinstellungen { get; set; }
        public DbSet<VoreinstellungGlobal> VoreinstellungenGlobal { get; set; }
        public DbSet<KundenRating> KundenRatings { get; set; }
        public DbSet<EkPreis> EkPreise { get; set; }
        public DbSet<WerkstattUmsatz> WerkstattUmsaetze { get; set; }
        public DbSet<KategorienArtikelSprache> KategorienArtikelSprachen { get; set; }
        public DbSet<Verpackungseinheit> Verpackungseinheiten { get; set; }
        public DbSet<Zahlungsbedingung> Zahlungsbedingungen { get; set; }
        public DbSet<InfoModulAuswertung> InfoModulAuswertungen { get; set; }
        public DbSet<InfoModulAuswertungsDetail> InfoModulAuswertungsDetails { get; set; }
        public DbSet<InfoTable> InformationTable { get; set; }
        public DbSet<InfoTableRelation> InformationRelation { get; set; }
        public DbSet<Hashtag> HashTags { get; set; }
        public DbSet<SuchFeldVoreinstellung> SuchFelderVoreinstellung { get; set; }
        public DbSet<HelpDeskTicketStatus> HelpDeskTicketStatus { get; set; }
        public DbSet<HelpDeskTicketStatus2> HelpDeskTicketStatus2 { get; set; }
        public DbSet<HelpDeskTicketStatus3> HelpDeskTicketStatus3 { get; set; }
        public DbSet<HelpDeskTicketStatus4> HelpDeskTicketStatus4 { get; set; }
        public DbSet<HelpDeskTicketStatus5> HelpDeskTicketStatus5 { get; set; }
        public DbSet<HelpDeskTicketStatus6> HelpDeskTicketStatus6 { get; set; }
        public DbSet<HelpDeskTicketAktion> HelpDeskTicketAktionen { get; set; }
        public DbSet<HelpDeskTicketPrioritaet> HelpDeskTicketPrioritaeten { get; set; }
        public DbSet<LaufenderKundenVorgang> LaufendeKundenVorgaenge { get; set; }
        public DbSet<Wartungsvertrag> Wartungsvertraege { get; set; }
        public DbSet<Kundenanschrift> KundenAnschriften { get; set; }
        public DbSet<BankkontoAdresse> BankkontoAdressen { get; set; }
        public DbSet<Kunde2> Kunden2 { get; set; }
        public DbSet<DsgvoProtokoll> DsgvoProtokolle { get; set; }

        #region dbo functions

        /// <summary>
        /// Calls the specified function on the database
        /// </summary>
        /// <typeparam name="T">Data type of the return value</typeparam>
        /// <param name="functionName">Function to be queried</param>
        /// <param name="parameter">List of all parameters to be passed to the function, mind the order</param>
        /// <returns>A typed object containing the result</returns>
        private ObjectResult<T> CallFunction<T>(string functionName, params SqlParameter[] parameter) => ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<T>(functionName, parameter);

        #endregion

        #region stored procedures

        /// <summary>
        /// Runs the stored procedure m_Get_Dsblfd for the given key and yields the running number
        /// as a decimal result; the result is a one-pass ObjectResult and must be enumerated before
        /// the context is disposed.
        /// </summary>
        internal ObjectResult<decimal> GetLaufendeNummer(string key) => this.CallFunction<decimal>("m_Get_Dsblfd @cKey", new SqlParameter("@cKey", key));

        #endregion
    }
}
