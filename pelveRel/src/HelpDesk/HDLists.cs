/*
 * Supplies help-desk ticket status, action and priority titles as display lists. Each list comes
 * from a database table, sorted by Reihenfolge. Inactive rows are kept only when a "keine Angabe"
 * entry is requested, and that entry is then put in front of a non-empty list. One database
 * context is created lazily on first use and shared by all list methods until Dispose. Additional
 * status tables 2 to 6 are picked through the Db extension method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pelveRel.DDFactory.HelpDesk;
using pelveRel.MentionDbContext;
using dnI18n.Properties;
using garraTro.Interfaces;
using garraTro.Models.Mention;
using ExeStart;

namespace pelveRel.HelpDesk
{
	internal static class HDExtensions
	{
		internal static IQueryable<IAdditionalHelpDeskStatus> GetAdditionalHelpDeskStatus(this Db db, int id)
		{
			// Both this check and the switch reject ids: 0 and below fail here, and 1 or anything
			// above 6 reaches the default branch, so only 2 to 6 return a query.
			if (id < 1)
			{
				throw new ArgumentException("id darf nicht kleiner als 2 sein!");
			}
			return id switch
			{
				2 => db.HelpDeskTicketStatus2, 
				3 => db.HelpDeskTicketStatus3,
				4 => db.HelpDeskTicketStatus4,
				5 => db.HelpDeskTicketStatus5,
				6 => db.HelpDeskTicketStatus6, 
				_ => throw new ArgumentException("id " + id + " existiert nicht!"),
			};
		}
	}
	internal sealed class HelpDeskLists : IHelpDeskLists, IDisposable
	{
		private Db _db;

		/// <summary>
		/// Every list method goes through this property. After Dispose, the next access opens a new
		/// context rather than using the released one.
		/// </summary>
		private Db Db
		{
			get
			{
				if (_db == null)
				{
					_db = new Db(false);
				}
				return _db;
			}
		}
		public IEnumerable<string> GetStatusListItems(int statusId = 1, bool mitKeineAngabe = false, bool mitVoreinstellung = false, int status = 0)
		{
			// Zero or negative ids fall back to the base status table, so status list 1 is the
			// default.
			if (statusId < 1)
			{
				statusId = 1;
			}
			List<string> list = null;
			if (statusId == 1)
			{
				IQueryable<HelpDeskTicketStatus> queryable = Db.HelpDeskTicketStatus.OrderBy((HelpDeskTicketStatus x) => x.Reihenfolge);
				// Without the "keine Angabe" option only rows with Aktiv == 0 are listed. With it,
				// all rows are listed and that entry is added in front.
				if (!mitKeineAngabe)
				{
					queryable = queryable.Where((HelpDeskTicketStatus x) => x.Aktiv == 0);
				}
				// With mitVoreinstellung the list shrinks to the titles whose Status equals the
				// given value, usually one entry.
				if (mitVoreinstellung)
				{
					queryable = queryable.Where((HelpDeskTicketStatus x) => x.Status == status);
				}
				list = queryable.Select((HelpDeskTicketStatus x) => x.Titel).ToList();
			}
			else
			{
				// Additional status tables expose the same shape through
				// IAdditionalHelpDeskStatus, so the filters match the status-1 branch.
				IQueryable<IAdditionalHelpDeskStatus> additionalStatusQuery = Db.GetAdditionalHelpDeskStatus(statusId).OrderBy((IAdditionalHelpDeskStatus x) => x.Reihenfolge);
				if (!mitKeineAngabe)
				{
					additionalStatusQuery = additionalStatusQuery.Where((IAdditionalHelpDeskStatus x) => x.Aktiv == 0);
				}
				if (mitVoreinstellung)
				{
					additionalStatusQuery = additionalStatusQuery.Where((IAdditionalHelpDeskStatus x) => x.Status == status);
				}
				list = additionalStatusQuery.Select((IAdditionalHelpDeskStatus x) => x.Titel).ToList();
			}
			return UpdateList(list, mitKeineAngabe);
		}

		public IEnumerable<string> GetAktionListItems(bool mitKeineAngabe = false, bool mitVoreinstellung = false, int aktion = 0)
		{
			IQueryable<HelpDeskTicketAktion> queryable = Db.HelpDeskTicketAktionen.OrderBy((HelpDeskTicketAktion x) => x.Reihenfolge);
			if (!mitKeineAngabe)
			{
				queryable = queryable.Where((HelpDeskTicketAktion x) => x.Aktiv == 0);
			}
			if (mitVoreinstellung)
			{
				queryable = queryable.Where((HelpDeskTicketAktion x) => x.Aktion == aktion);
			}
			return UpdateList(queryable.Select((HelpDeskTicketAktion x) => x.Titel).ToList(), mitKeineAngabe);
		}

		public IEnumerable<string> GetPrioListItems(bool mitKeineAngabe = false, bool mitVoreinstellung = false, int prio = 0)
		{
			IQueryable<HelpDeskTicketPrioritaet> queryable = Db.HelpDeskTicketPrioritaeten.OrderBy((HelpDeskTicketPrioritaet x) => x.Reihenfolge);
			if (!mitKeineAngabe)
			{
				queryable = queryable.Where((HelpDeskTicketPrioritaet x) => x.Aktiv == 0);
			}
			if (mitVoreinstellung)
			{
				queryable = queryable.Where((HelpDeskTicketPrioritaet x) => x.Prioritaet == prio);
			}
			return UpdateList(queryable.Select((HelpDeskTicketPrioritaet x) => x.Titel).ToList(), mitKeineAngabe);
		}

		/// <summary>
		/// The placeholder is added only to a non-empty list, so a filter with no matches gives an
		/// empty list rather than one holding only "keine Angabe".
		/// </summary>
		private static IList<string> UpdateList(List<string> list, bool keineAngabe)
		{
			if (keineAngabe && list?.Count > 0)
			{
				list.Insert(0, Resources._tcbkeineangabe);
			}
			return list;
		}

		/// <summary>
		/// Resetting the field lets Dispose run twice without disposing the context again.
		/// </summary>
		public void Dispose()
		{
			if (_db != null)
			{
				_db.Dispose();
				_db = null;
			}
		}
	}
}
