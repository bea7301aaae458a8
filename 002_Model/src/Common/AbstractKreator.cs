/*
 * Copies planning data from one or more source documents into a destination document for wizard
 * subclasses, which supply only a name and a Wykonaj step. PrzeniesDaneZDokumentu walks every
 * loaded attachment of a source document and switches on the matching attachment bit of the
 * destination. It then sends each attachment to type-specific copying: position tables through
 * PolaczPozycje, the debt forecast, WPF and WPF projects, and the two simulation variants in both
 * directions. PolaczPozycje turns each source position's classification symbols back into IDs
 * valid on the destination's dictionary date, fills paragraph-group columns from lookup tables,
 * and drops rows that fail validation or have a zero value. The PrzeniesDaneZDokumentow overloads
 * and UtworzDokumentyNaPodstawieInnychDokumentow turn selected rows into source document IDs. The
 * inherited StanSlownikaNaDzien date, set at the start of PolaczPozycje, is later read by the
 * group filter builder, so the two must run in that order.
 */
using System;
using System.Data;
using Velletec.Library.Variables;
using Model.Administracja;
using Model.Uchwaly;
using Model.UchwalyWPF;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.UchwalyWPF;
using Velletec.Library.Logger;
using Velletec.Library.Mailer;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.Security.Cryptography;
using Velletec.Library.DbWrapper;
using DBWrapper.ScalaSubFund;
using DBWrapper.ScalaSubFunds;
using Velletec.Library.Utils;
using Velletec.Library.Helpers;
using Model.ReportClasses;
using DBWrapper.Budget;

namespace Model.Common
{
	/// <summary>
	/// Abstract base for wizards; it holds the list and/or element the wizard was started from and
	/// the ACL verb that guards it.
	/// </summary>
	public abstract class AbstractKreator : AbstractDomainClass
	{
		/// <summary>
		/// Set only by the constructors taking an Element or by the Element property;
		/// CzyDokumentZrodlowyPosiadaBledyKrytyczne raises its dialog through it, so it must be
		/// non-null before that call.
		/// </summary>
		protected Element _element;
		/// <summary>
		/// Set only by the constructors taking a Lista or by the Lista property; a wizard built
		/// from an Element alone leaves it null.
		/// </summary>
		protected Lista _lista;
		/// <summary>
		/// Permission verb checked by CzyUzytkownikPosiadaUprawnienie; while it is null that check
		/// reports no access.
		/// </summary>
		protected AclVerb _uprawnienie;

		public abstract string PodajNazwe();

		/// <summary>
		/// Each concrete wizard implements its run here and returns the resulting domain object;
		/// the protected copy helpers below are available to it.
		/// </summary>
		public abstract AbstractDomainClass Wykonaj();

		public AclVerb Uprawnienie
		{
			get { return _uprawnienie; }
			set { _uprawnienie = value; }
		}

		/// <summary>
		/// True only when a verb has been assigned and the ACL manager grants it to the current
		/// user; an unset verb gives false without asking the ACL manager at all.
		/// </summary>
		public bool CzyUzytkownikPosiadaUprawnienie
		{
			get
			{
				if (_uprawnienie != null && DBWrapper.ACL.Manager.UserHasAccess(_uprawnienie))
					return true;
				return false;
			}
		}
		/// <summary>
		/// Leaves _lista null; use the two-argument constructor when both contexts are needed.
		/// </summary>
		public AbstractKreator(Element element)
		{
			_element = element;
		}

		/// <summary>
		/// Leaves _element null, so CzyDokumentZrodlowyPosiadaBledyKrytyczne cannot raise its
		/// dialog unless Element is assigned afterwards.
		/// </summary>
		public AbstractKreator(Lista lista)
		{
			_lista = lista;

		}
		public AbstractKreator(Lista lista, Element element)
		{
			_lista = lista;
			_element = element;

		}

		public Element Element
		{
			get { return _element; }
			set { _element = value; }
		}

		public Lista Lista
		{
			get { return _lista; }
			set { _lista = value; }
		}

		/// <summary>
		/// Copies the rows of pozycjeSource into pozycjeDestination, one new row per accepted
		/// source row, and reports progress on the main bar, the sub bar or both as the two flags
		/// ask. Rows whose symbols don't resolve in the destination classification are reported in
		/// ErrorList and skipped. Rows refused by onLaczePozycje, rows with a zero Wartosc and rows
		/// rejected with ExistingRowException are dropped with no error.
		/// </summary>
		public void PolaczPozycje(Pozycje pozycjeSource, Pozycje pozycjeDestination, bool invokeProgressMethods, bool invokeSubProgressMethods)
		{
			// Set when the source document is a financial plan of either listed type; the
			// jst_ConstID column of every copied row then comes from the source document, not from
			// the source row. The second type is looked up among all dictionary entries, not only
			// those valid on the date.
			bool cisTen = false;
			// Must be set before the loop, because ZbudujFilterRowParagrafyWGrupach reads this
			// inherited date to restrict paragraph groups to those valid on the destination
			// document's entry date.
			StanSlownikaNaDzien = Convert.ToDateTime(pozycjeDestination.Dokument.DataWejscia);
			// czy źródło jest typu PF
			if (pozycjeSource.Dokument.Typ.Equals(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID) ||
				 pozycjeSource.Dokument.Typ.Equals(SlownikHelper.GetInstance().PodajPozycjeSlownikaWszystkie(Model.Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowyDoProjektuBudżetu").ID))
				cisTen = true;
			pozycjeDestination.PozycjeAktualizowaneZKreatoraLubImportowane = true;
			pozycjeDestination.DodawajTeSamePozycje = true;
			// A non-cumulative destination is emptied first, together with the detail rows of an
			// investment destination, so the result holds only this source's rows; with
			// Narastajaco true, rows from successive calls pile up.
			if (pozycjeDestination.Narastajaco == false)
			{
				if (pozycjeDestination is PozycjeInwest)
					((PozycjeInwest)pozycjeDestination).DetailsDataTable.Clear();
				pozycjeDestination.TabelaPozycji.Clear();
			}
			// Both progress bars are sized to the source's DefaultView count and get one tick per
			// visited row, including rows skipped below; the filter and sort of DefaultView decide
			// which rows are copied.
			if (invokeProgressMethods)
				onProgressStart("Przenoszenie danych z innego dokumentu", pozycjeSource.TabelaPozycji.DefaultView.Count);
			if (invokeSubProgressMethods)
				onSubProgressStart(pozycjeSource.TabelaPozycji.DefaultView.Count);

			DBGrupaParagrafow dbGrupaParagrafow = new DBGrupaParagrafow();
			foreach (DataRowView drv in pozycjeSource.TabelaPozycji.DefaultView)
			{
				
				if (invokeProgressMethods)
					onProgressChanged("Przenoszenie danych z innego dokumentu");
				if (invokeSubProgressMethods)
					onSubProgressChanged("Przenoszenie danych z innego dokumentu");

				// Paragraph type and financing kind drive every symbol lookup for this row; they
				// start from the destination's own settings and are overridden only for JPB
				// destinations.
				Klasyfikacja.TypParagrafu typ = pozycjeDestination.TypParagrafow;
				Klasyfikacja.Finansowanie finansowanie = pozycjeDestination.TypFinansowania;

				// For a JPB destination the row's plan-position type chooses the classification
				// side: cost, opening balance and closing balance rows use expenditure paragraphs
				// and financing, income rows use income ones, and any other type keeps the
				// destination defaults. The type column is cast to Guid, so JPB sources need it
				// filled.
				if (pozycjeDestination is PozycjeJPB && ((Guid)drv[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] == SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyPozycjiPlanowJPB, "koszt").ID ||
				   (Guid)drv[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] == SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansOtwarcia").ID ||
				   (Guid)drv[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] == SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansZamkniecia").ID))
				{
					typ = Klasyfikacja.TypParagrafu.wydatkowy;
					finansowanie = Klasyfikacja.Finansowanie.wydatkow;
				}
				else if (pozycjeDestination is PozycjeJPB && (Guid)drv[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] == SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.typyPozycjiPlanowJPB, "przychod").ID)
				{
					typ = Klasyfikacja.TypParagrafu.dochodowy;
					finansowanie = Klasyfikacja.Finansowanie.dochodow;
				}

				// Each present symbol (dział, then rozdział, paragraf and financing) must resolve
				// in the classification valid on the destination's dictionary date. The first one
				// that fails adds an Error naming the symbol and skips only this row, so the
				// remaining rows are still copied. For example, a row whose Dzial symbol has no
				// entry on that date is reported and left out.
				if (drv[NameFactory.uch_Pozycja.Dzial] != null && drv[NameFactory.uch_Pozycja.Dzial] != DBNull.Value &&
					Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidDzialu(drv[NameFactory.uch_Pozycja.Dzial].ToString()) == null)
				{
					ErrorList.Add(new Error("Działu '" + drv[NameFactory.uch_Pozycja.Dzial].ToString() + "' nie zmnaleziono w aktualnym słowniku klasyfikacji budżetowej", ""));
					continue;
				}
				if (drv[NameFactory.uch_Pozycja.Rozdzial] != null && drv[NameFactory.uch_Pozycja.Rozdzial] != DBNull.Value &&
					Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidRozdzialu(drv[NameFactory.uch_Pozycja.Rozdzial].ToString()) == null)
				{
					ErrorList.Add(new Error("Rozdziału '" + drv[NameFactory.uch_Pozycja.Rozdzial].ToString() + "' nie znaleziono w aktualnym słowniku klasyfikacji budżetowej", ""));
					continue;
				}
				// The paragraph is resolved against the type chosen above, so the same symbol can
				// pass for an expenditure row and fail for an income row.
				if (drv[NameFactory.uch_Pozycja.Paragraf] != null && drv[NameFactory.uch_Pozycja.Paragraf] != DBNull.Value &&
					Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidParagrafu(drv[NameFactory.uch_Pozycja.Paragraf].ToString(), typ) == null)
				{
					ErrorList.Add(new Error("Paragrafu '" + drv[NameFactory.uch_Pozycja.Paragraf].ToString() + "' nie znaleziono w aktualnym słowniku klasyfikacji budżetowej", ""));
					continue;
				}
				if (drv[NameFactory.uch_Pozycja.FinPar] != null && drv[NameFactory.uch_Pozycja.FinPar] != DBNull.Value &&
					Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidFinansowania(drv[NameFactory.uch_Pozycja.FinPar].ToString(), finansowanie) == null)
				{
					ErrorList.Add(new Error("Finansowania paragrafu '" + drv[NameFactory.uch_Pozycja.FinPar].ToString() + "' nie znaleziono w aktualnym słowniku klasyfikacji budżetowej", ""));
					continue;
				}
				// Only JPB destinations check the organisational unit: a Jednostka built for the
				// row's unit on the destination date whose ConstID comes back as Guid.Empty counts
				// as not found.
				if (pozycjeDestination is PozycjeJPB && drv[NameFactory.uch_Pozycja.jst_ConstID] != DBNull.Value && new Jednostka((Guid)drv[NameFactory.uch_Pozycja.jst_ConstID], pozycjeDestination.Dokument.StanSlownikaNaDzien).ConstID == Guid.Empty)
				{
					ErrorList.Add(new Error("Jednostka '" + drv[NameFactory.uch_Pozycja.jst_ConstID].ToString() + "' nie znaleziono w aktualnym słowniku jednostek organizacyjnych", ""));
					continue;
				}

				// Hook for subclasses to veto single rows; the base version accepts every row that
				// passed validation.
				if (onLaczePozycje(drv.Row, pozycjeSource, pozycjeDestination))
				{
					// The new row takes its schema and defaults from the destination table; for
					// JPB the plan-position type is set before ZnajdzWiersz is called with the
					// row.
					DataRow row = pozycjeDestination.TabelaPozycji.NewRow();
					if (pozycjeDestination is PozycjeJPB)
					{
						row[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] = drv[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB];
						pozycjeDestination.ZnajdzWiersz(row);
					}

					// Only the destination's editable dictionary columns are filled from the
					// source; the list is comma-separated and each entry is handled by the column
					// switch further down.
					string[] kolumny = pozycjeDestination.EdytowalneKolumnySlownikowe.Split(',');

					// These flags choose how the two paragraph-group columns are filled; they are
					// worked out once per row from the column lists of both sides and the
					// destination's group type.
					bool zdefiniowanoUstawowaDlaSystemowejFinPar = false;
					bool zdefiniowanoUstawowaDlaSystemowejRozp = false;
					bool zdefiniowanoUstawowaDlaRespURozp = false;
					bool wypelnijGpIGpr = false;
					bool wypelnijSystemowaRespZRozp = false;
					bool wypelnijGprZRozp = false;
					DataView gpParagrafuFinPar = null;
					DataView gpParagrafuFinJst = null;

					Guid targetIDSystemowejRespZRozp = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.rodzajeGrupParagrafow, "Systemowa");
					// The destination edits gp_ID. If the source edits it too, the value is mapped
					// by symbol later. If the source doesn't but edits par_ID, the group is
					// derived from the paragraph: from the statutory system groups when the
					// destination uses systemowaZUchwaly, otherwise from the user groups. Source
					// par_ID is tested in EdytowalneKolumny, not in the dictionary-column list.
					if (pozycjeDestination.EdytowalneKolumnySlownikowe.IndexOf(NameFactory.uch_Pozycja.gp_ID) != -1)
					{
						if (pozycjeSource.EdytowalneKolumnySlownikowe.IndexOf(NameFactory.uch_Pozycja.gp_ID) == -1)
						{
							if (pozycjeSource.EdytowalneKolumny.IndexOf(NameFactory.uch_Pozycja.par_ID) != -1)
							{
								if (pozycjeDestination.TypGrup == Klasyfikacja.TypGrupy.systemowaZUchwaly)
								{
									zdefiniowanoUstawowaDlaSystemowejFinPar = true;
									targetIDSystemowejRespZRozp = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.rodzajeGrupParagrafow, "Systemowa");

								}
								else
								{
									zdefiniowanoUstawowaDlaRespURozp = true;
								}
							}
						}
						else
						{
							wypelnijSystemowaRespZRozp = true;
						}
					}
					// Same decision for gpr_ID: copy it straight across when the source edits it,
					// or derive it from the paragraph in the regulation system groups, but only
					// when the destination group type is systemowaZRozporzadzenia.
					if (pozycjeDestination.EdytowalneKolumnySlownikowe.IndexOf(NameFactory.uch_Pozycja.gpr_ID) != -1)
					{
						if (pozycjeSource.EdytowalneKolumnySlownikowe.IndexOf(NameFactory.uch_Pozycja.gpr_ID) == -1)
						{
							if (pozycjeSource.EdytowalneKolumny.IndexOf(NameFactory.uch_Pozycja.par_ID) != -1)
							{
								if (pozycjeDestination.TypGrup == Klasyfikacja.TypGrupy.systemowaZRozporzadzenia)
								{
									zdefiniowanoUstawowaDlaSystemowejRozp = true;
									targetIDSystemowejRespZRozp = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.rodzajeGrupParagrafow, "SystemowaRozporzadzenie");
								}
							}
						}
						else
						{
							wypelnijGprZRozp = true;
						}
					}
					// When the destination edits gp_ID, the source has gpr_ID and the destination
					// uses systemowaZUchwaly groups, gp_ID is taken from the group record that the
					// source row's gpr_ID points to.
					if (pozycjeDestination.EdytowalneKolumnySlownikowe.IndexOf(NameFactory.uch_Pozycja.gp_ID) != -1 &&
						pozycjeSource.EdytowalneKolumny.IndexOf(NameFactory.uch_Pozycja.gpr_ID) != -1)
					{
						if (pozycjeDestination.TypGrup == Klasyfikacja.TypGrupy.systemowaZUchwaly)
						{
							wypelnijGpIGpr = true;
							targetIDSystemowejRespZRozp = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.rodzajeGrupParagrafow, "Systemowa");
						}
					}

					// The paragraph-group-financing lookup table is loaded only when a derivation
					// flag needs it, at the source's dictionary date, and sorted by par_ID; the
					// null argument requests the table without a unit restriction.
					if (zdefiniowanoUstawowaDlaSystemowejFinPar || zdefiniowanoUstawowaDlaSystemowejRozp ||
						zdefiniowanoUstawowaDlaRespURozp)
					{
						gpParagrafuFinPar = Klasyfikacja.GetInstance(pozycjeSource.StanSlownikaNaDzien).PodajParagrafyZGrupamiZFinansowaniemParagrafow(null);
						gpParagrafuFinPar.Sort = NameFactory.ad_GpPar.par_ID;
					}

					// User-group derivation also needs the variant restricted to the source
					// document's unit, which is searched before the general table.
					if (zdefiniowanoUstawowaDlaRespURozp)
					{
						gpParagrafuFinJst = Klasyfikacja.GetInstance(pozycjeSource.StanSlownikaNaDzien).PodajParagrafyZGrupamiZFinansowaniemParagrafow(pozycjeSource.Dokument.jstConstId);
						gpParagrafuFinJst.Sort = NameFactory.ad_GpPar.par_ID;
					}


					foreach (string kolumna in kolumny)
					{
						if (kolumna == NameFactory.uch_Pozycja.gp_ID)
						{
							// User groups are looked up first among the source unit's own groups
							// and only then in the general table; the first match supplies gp_ID,
							// and no match in either leaves the column unset.
							if (zdefiniowanoUstawowaDlaRespURozp)
							{
								gpParagrafuFinJst.RowFilter = ZbudujFilterRowParagrafyWGrupach(GrupaParagrafow.GuidGrupyUzytkownika, (Guid)drv[NameFactory.uch_Pozycja.par_ID], drv);
								if (gpParagrafuFinJst.Count > 0)
								{
									row[kolumna] = gpParagrafuFinJst[0][NameFactory.ad_GpPar.gp_ID];
								}
								else
								{
									gpParagrafuFinPar.RowFilter = ZbudujFilterRowParagrafyWGrupach(GrupaParagrafow.GuidGrupyUzytkownika, (Guid)drv[NameFactory.uch_Pozycja.par_ID], drv);
									if (gpParagrafuFinPar.Count > 0)
									{
										row[kolumna] = gpParagrafuFinPar[0][NameFactory.ad_GpPar.gp_ID];
									}
								}
							}
							else if (zdefiniowanoUstawowaDlaSystemowejFinPar)
							{
								// The paragraph is re-resolved by symbol in the destination
								// classification so that its ID fits the destination date; if the
								// symbol isn't found, the source row's ad_Paragraf.ID column is
								// used for the filter.
								Paragraf par = new Paragraf((Guid)drv[NameFactory.uch_Pozycja.par_ID]);
								object parFinPar = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidParagrafu(par.Symbol, typ);
								Guid parFinPar1 = parFinPar != null ? (Guid)parFinPar : (Guid)drv[NameFactory.ad_Paragraf.ID];
								gpParagrafuFinPar.RowFilter = ZbudujFilterRowParagrafyWGrupach(GrupaParagrafow.GuidGrupySystemowejUstawa, parFinPar1, drv);
								if (gpParagrafuFinPar.Count > 0)
								{
									row[kolumna] = gpParagrafuFinPar[0][NameFactory.ad_GpPar.gp_ID];
								}
							}
							else if (wypelnijGpIGpr)
							{
								// A source row without gpr_ID gets an error naming its dział but
								// is still added, with gp_ID left empty.
								if (drv[NameFactory.uch_Pozycja.gpr_ID] != DBNull.Value)
								{
									GrupaParagrafow temp = new GrupaParagrafow((Guid)drv[NameFactory.uch_Pozycja.gpr_ID]);
									row[kolumna] = temp.GrupaParagrafowID;
								}
								else
									ErrorList.Add(new Error("W pozycji dla działu '" + drv[NameFactory.uch_Pozycja.Dzial].ToString() + "' nie wypełniono kolumny 'Grupa (z rozp.)'", ""));
							}

							// Tested independently of the branches above, so when it is set it
							// decides the final gp_ID: the source group's symbol is looked up as a
							// systemowaZUchwaly group in the destination classification, and the
							// source value is kept when the lookup does not return a Guid.
							if (wypelnijSystemowaRespZRozp)
							{
								GrupaParagrafow grupaPar = new GrupaParagrafow((Guid)drv[kolumna]);
								object idSystemowaZRozp = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidGrupy(grupaPar.Symbol, Klasyfikacja.TypParagrafu.wszystkie, Klasyfikacja.TypGrupy.systemowaZUchwaly, null);
								if (idSystemowaZRozp is Guid)
									row[kolumna] = (Guid)idSystemowaZRozp;
								else
									row[kolumna] = drv[kolumna];
							}
						}
						else if (kolumna == NameFactory.uch_Pozycja.gpr_ID)
						{
							// Mirror of the statutory case for regulation groups: the paragraph is
							// re-resolved on the destination date, then filtered against the
							// regulation system group kind, and the first match gives gpr_ID.
							if (zdefiniowanoUstawowaDlaSystemowejRozp)
							{
								Paragraf par = new Paragraf((Guid)drv[NameFactory.uch_Pozycja.par_ID]);
								object parFinPar = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidParagrafu(par.Symbol, typ);
								Guid parFinPar1 = parFinPar != null ? (Guid)parFinPar : (Guid)drv[NameFactory.ad_Paragraf.ID];
								gpParagrafuFinPar.RowFilter = ZbudujFilterRowParagrafyWGrupach(GrupaParagrafow.GuidGrupySystemowejRozporzadzenie, parFinPar1, drv);
								if (gpParagrafuFinPar.Count > 0)
								{
									row[kolumna] = gpParagrafuFinPar[0][NameFactory.ad_GpPar.gp_ID];
								}
							}

							// When both sides edit gpr_ID the source value is copied unchanged,
							// with no remapping to the destination date.
							if (wypelnijGprZRozp)
							{
								row[kolumna] = drv[kolumna];
							}
						}
						else if (kolumna == NameFactory.uch_Pozycja.jst_ConstID && cisTen)
							row[kolumna] = pozycjeSource.Dokument.jstConstId;
						else if (kolumna == NameFactory.uch_Pozycja.dz_ID)
						{
							// Classification IDs are not copied; they are resolved again from the
							// symbol columns, so the destination gets the IDs valid on its own
							// dictionary date. A null symbol leaves the ID column at its default.
							if (drv[NameFactory.uch_Pozycja.Dzial] != DBNull.Value)
								row[kolumna] = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidDzialu(drv[NameFactory.uch_Pozycja.Dzial].ToString());
						}
						else if (kolumna == NameFactory.uch_Pozycja.roz_ID)
						{
							if (drv[NameFactory.uch_Pozycja.Rozdzial] != DBNull.Value)
								row[kolumna] = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidRozdzialu(drv[NameFactory.uch_Pozycja.Rozdzial].ToString());
						}
						else if (kolumna == NameFactory.uch_Pozycja.par_ID)
						{
							// Paragraph and financing use the type and financing kind chosen at
							// the top of the loop, matching the validation done earlier for this
							// row.
							if (drv[NameFactory.uch_Pozycja.Paragraf] != DBNull.Value)
								row[kolumna] = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidParagrafu(drv[NameFactory.uch_Pozycja.Paragraf].ToString(), typ);
						}
						else if (kolumna == NameFactory.uch_Pozycja.fp_ID)
						{
							if (drv[NameFactory.uch_Pozycja.FinPar] != DBNull.Value)
								row[kolumna] = Klasyfikacja.GetInstance(pozycjeDestination.Dokument.StanSlownikaNaDzien).PodajGuidFinansowania(drv[NameFactory.uch_Pozycja.FinPar].ToString(), finansowanie);
						}
						else
							row[kolumna] = drv[kolumna];
					}

					// Wartosc is copied whether or not it appears in the editable column list.
					row[NameFactory.uch_Pozycja.Wartosc] = drv[NameFactory.uch_Pozycja.Wartosc];

					try
					{
						// Rows whose value converts to zero are not added, so the destination
						// keeps only non-zero positions; for a source value of 0 the prepared row
						// is discarded without an error.
						if (Utils.ConvertObjectToDecimal(row[NameFactory.uch_Pozycja.Wartosc]) != 0)
						{
							pozycjeDestination.TabelaPozycji.Rows.Add(row);
							if (pozycjeDestination is PozycjeInwest)
							{
								// Detail rows of an investment source are linked through poz_ID to
								// the source row ID; each copy gets a fresh ID and points to the
								// ID column of the newly added destination row.
								DataView viewPozycje = new DataView(((PozycjeInwest)pozycjeSource).DetailsDataTable);
								viewPozycje.RowFilter = NameFactory.uch_WPIPozycja.poz_ID + " = '" + drv[NameFactory.uch_Pozycja.ID].ToString() + "'";
								foreach (DataRowView drvDetail in viewPozycje)
								{
									DataRow rowDetail = ((PozycjeInwest)pozycjeDestination).DetailsDataTable.NewRow();
									rowDetail[NameFactory.uch_WPIPozycja.ID] = Guid.NewGuid();
									rowDetail[NameFactory.uch_WPIPozycja.poz_ID] = row[NameFactory.uch_Pozycja.ID];
									rowDetail[NameFactory.uch_WPIPozycja.Rok] = drvDetail[NameFactory.uch_WPIPozycja.Rok];
									rowDetail[NameFactory.uch_WPIPozycja.Wartosc] = drvDetail[NameFactory.uch_WPIPozycja.Wartosc];
									rowDetail[NameFactory.uch_WPIPozycja.Zrodlo_slo_ID] = drvDetail[NameFactory.uch_WPIPozycja.Zrodlo_slo_ID];
									rowDetail[NameFactory.uch_WPIPozycja.zfi_ID] = drvDetail[NameFactory.uch_WPIPozycja.zfi_ID];
									((PozycjeInwest)pozycjeDestination).DetailsDataTable.Rows.Add(rowDetail);
								}
							}
						}
					}

					catch (ExistingRowException)
					{
					}
					catch (Exception exception)
					{
						// Any failure other than ExistingRowException stops the copy; rows already
						// added stay in the destination table.
						throw exception;
					}
				}
			}
			// Only the main progress bar is stopped here; the sub bar started above gets no stop
			// call in this method.
			if (invokeProgressMethods)
				onProgressStop();
		}

		/// <summary>
		/// Builds a DataView.RowFilter that picks paragraph-group rows for one paragraph, the
		/// source row's financing and one group kind, valid on StanSlownikaNaDzien.
		/// </summary>
		private string ZbudujFilterRowParagrafyWGrupach(Guid rodzajGrupy, Guid par_ID, DataRowView drv)
		{
			// Guid columns are compared through Convert(..., 'System.Guid') because a quoted
			// literal in a filter expression is a string. For a date D the tail reads "DataOd<=#D#
			// AND (DataDo>=#D# OR DataDo IS NULL)", so open-ended groups also match; D is written
			// as yyyy-MM-dd.
			return " " +
				NameFactory.ad_GpPar.par_ID + " =  Convert( '" + par_ID.ToString() + @"', 'System.Guid') and " +
				NameFactory.ad_FinansowanieParagrafu.ID + " =  Convert( '" + drv[NameFactory.uch_Pozycja.fp_ID].ToString() + @"', 'System.Guid') and " +
				NameFactory.ad_GrupaParagrafow.RodzajGrupy_slo_ID + " =  Convert( '" + rodzajGrupy.ToString() + @"', 'System.Guid') and " +
				NameFactory.ad_GrupaParagrafow.DataOd + "<=#" + StanSlownikaNaDzien.ToString("yyyy-MM-dd") + "# AND (" +
				NameFactory.ad_GrupaParagrafow.DataDo + ">=#" + StanSlownikaNaDzien.ToString("yyyy-MM-dd") + "# OR " + NameFactory.ad_GrupaParagrafow.DataDo + " IS NULL)";
		}

		/// <summary>
		/// Overload picked when both arguments are statically PozycjeInwest; unlike the base
		/// overload it clears the destination's detail and position tables even when the
		/// destination is cumulative.
		/// </summary>
		public void PolaczPozycje(PozycjeInwest pozycjeSource, PozycjeInwest pozycjeDestination, bool invokeProgressMethods, bool invokeSubProgressMethods)
		{
			pozycjeDestination.DetailsDataTable.Clear();
			pozycjeDestination.TabelaPozycji.Clear();
			PolaczPozycje((Pozycje)pozycjeSource, (Pozycje)pozycjeDestination, invokeProgressMethods, invokeSubProgressMethods);
		}
		/// <summary>
		/// Override to drop single source rows during PolaczPozycje; returning false skips the row
		/// with no error.
		/// </summary>
		protected virtual bool onLaczePozycje(DataRow sourceDataRow, Pozycje pozycjeSource, Pozycje pozycjeDestination)
		{
			return true;
		}

		/// <summary>
		/// Convenience overload with zmianaRoku 0, meaning values are read for the same year as the
		/// source.
		/// </summary>
		protected void PrzeniesDaneZDokumentow(DataRowCollection listaDokumentow, Dokument dokumentDocelowy)
		{
			PrzeniesDaneZDokumentow(listaDokumentow, dokumentDocelowy, 0);
		}

		protected void PrzeniesDaneZDokumentow(DataRowCollection listaDokumentow, Dokument dokumentDocelowy, int zmianaRoku)
		{
			// The collection is copied into an array so that the array-based overload, which reads
			// every ID before opening any document, can be used.
			DataRow[] array = new DataRow[listaDokumentow.Count];
			int i = 0;
			foreach (DataRow row in listaDokumentow)
			{
				array[i] = row;
				i++;
			}
			PrzeniesDaneZDokumentow(array, dokumentDocelowy, zmianaRoku);
		}

		/// <summary>
		/// For each source row, finds or creates the destination document of the given type, budget
		/// year and category for the source's unit, copies the source into it and saves it. Each
		/// source is handled and saved on its own, so a later exception leaves the earlier
		/// documents saved.
		/// </summary>
		protected void UtworzDokumentyNaPodstawieInnychDokumentow(DataRow[] listaDokumentow, Guid typdokumentowdocelowych, int rokbudzetowy, Guid kategoriadokumentowdocelowych, int zmianaRoku)
		{
			ListaDokumentow listaDokumentowDocelowych = new ListaDokumentow(new SimpleParameterCollection());

			// The IDs are read first, as in PrzeniesDaneZDokumentow.
			foreach (Guid id in Array.ConvertAll(listaDokumentow, row => (Guid)row[NameFactory.uch_Plan.ID]))
			{
				// The source is opened here and closed at the end of PrzeniesDaneZDokumentu, so it
				// is not used after that call.
				Dokument testDokument = new Dokument(id);
				SimpleParameterCollection parametry = new SimpleParameterCollection();
				parametry.Add("rok", rokbudzetowy);
				parametry.Add("jstConstID", testDokument.jstConstId);
				parametry.Add("kategoria", kategoriadokumentowdocelowych);
				parametry.Add("typ", typdokumentowdocelowych);

				// Existing destination candidates are found by year, source unit, category and
				// type; when several match, only the first one is used.
				DataView viewExisting = new DataView(listaDokumentowDocelowych.dbWrapper.GetExtendedTable(parametry, "PodajDokumentyDlaKategoriiRokuJst"));

				Dokument docelowyDokument = null;
				// An existing destination in a ReadOnly status is left untouched and its source is
				// not copied or closed.
				if (viewExisting.Count > 0)
				{
					docelowyDokument = new Dokument((Guid)viewExisting[0][NameFactory.uch_Plan.ID]);
					if (docelowyDokument.StatusManager.SprawdzAtrybut("ReadOnly"))
						continue;
				}
				else
				{
					// A new destination takes the number, adoption date, version, ConstID, entry
					// date and unit identifiers from its source, so it carries the same constant
					// identifier as the source document.
					docelowyDokument = listaDokumentowDocelowych.UtworzObiektDokumentu(typdokumentowdocelowych, rokbudzetowy, kategoriadokumentowdocelowych);
					docelowyDokument.Numer = testDokument.Numer;
					docelowyDokument.DataPodjecia = testDokument.DataPodjecia;
					docelowyDokument.Wersja = testDokument.Wersja;
					docelowyDokument.ConstID = testDokument.ConstID;
					docelowyDokument.DataWejscia = testDokument.DataWejscia;
					docelowyDokument.jstConstId = testDokument.jstConstId;
					docelowyDokument.JstID = testDokument.JstID;
				}

				PrzeniesDaneZDokumentu(testDokument, docelowyDokument, zmianaRoku);
				// Saved once per source, after all its attachments have been copied.
				docelowyDokument.ZapiszDane();
			}
		}

		/// <param name="listaDokumentow">Tablica dokumentów z ktorych pobierane są dane</param>
		/// <param name="dokumentDocelowy">Domumet docelowy</param>
		/// <param name="zmianaRoku">Jeżeli dany kreator modyfikuje rok i potrzeba wartości z roku innego niż z dokumentu źródłowego, to ten parametr służy doprecyzowania tego roku.
		///                          Jest to ilość o które zwiekszany jest odczytywany rok. Aby wyczytać rok z poprzedniego dokumentu, to ten parametr należy ustawić na -1</param>
		protected void PrzeniesDaneZDokumentow(DataRow[] listaDokumentow, Dokument dokumentDocelowy, int zmianaRoku)
		{
			// The IDs are read first: a source document opened moves the unit panel's dictionary date,
			// which refills the document lists and detaches the chosen rows.
			foreach (Guid id in Array.ConvertAll(listaDokumentow, row => (Guid)row[NameFactory.uch_Plan.ID]))
			{
				// Every source is copied into the same destination, which is not saved here. Each
				// source position attachment goes through PolaczPozycje, which clears a
				// non-cumulative destination table first, so a later source replaces an earlier
				// one's positions unless the destination is cumulative.
				Dokument dokumentZrodlowy = new Dokument(id);

				PrzeniesDaneZDokumentu(dokumentZrodlowy, dokumentDocelowy, zmianaRoku);
			}
		}

		/// <summary>
		/// Convenience overload with zmianaRoku 0.
		/// </summary>
		protected void PrzeniesDaneZDokumentow(DataRow[] listaDokumentow, Dokument dokumentDocelowy)
		{
			PrzeniesDaneZDokumentow(listaDokumentow, dokumentDocelowy, 0);
		}

		/// <summary>
		/// Convenience overload with zmianaRoku 0.
		/// </summary>
		protected void PrzeniesDaneZDokumentu(Dokument dokumentZrodlowy, Dokument dokumentDocelowy)
		{
			PrzeniesDaneZDokumentu(dokumentZrodlowy, dokumentDocelowy, 0);
		}

		/// <param name="dokumentZrodlowy">Dokument źródłowy</param>
		/// <param name="dokumentDocelowy">Domumet docelowy</param>
		/// <param name="zmianaRoku">Jeżeli dany kreator modyfikuje rok i potrzeba wartości z roku innego niż z dokumentu źródłowego, to ten parametr służy doprecyzowania tego roku.
		///                          Jest to ilość o które zwiekszany jest odczytywany rok. Aby wyczytać rok z poprzedniego dokumentu, to ten parametr należy ustawić na -1</param>
		protected void PrzeniesDaneZDokumentu(Dokument dokumentZrodlowy, Dokument dokumentDocelowy, int zmianaRoku)
		{
			// Set before any attachment is touched; the flag is read by the destination document.
			dokumentDocelowy.OdswiezZalacznikiPoZapisieDokumentu = true;
			// ustaw ostatnie lata dla WPF i SymulacjaWPF
			if (dokumentDocelowy.CzyNadkategoriaWPF || dokumentDocelowy.CzyNadkategoriaSymulacjaWPF)
			{
				// WPF and WPF simulation destinations inherit the source's last limit year and
				// last debt-forecast year moved by zmianaRoku, so a source value Y becomes Y - 1
				// with zmianaRoku -1. Later branches that copy from a simulation can overwrite
				// both.
				dokumentDocelowy.OstRokLimituWydatkowWPF = dokumentZrodlowy.OstRokLimituWydatkowWPF + zmianaRoku;
				dokumentDocelowy.OstRokPrognozyDluguWPF = dokumentZrodlowy.OstRokPrognozyDluguWPF + zmianaRoku;
			}

			// przenieś załączniki ze źródłowego dokumentu
			dokumentZrodlowy.ZaladujWszystkieZalaczniki();

			// przenieś informacje o wyborze średniej arytmetycznej między powiązanymi dokumentami WPF
			if (dokumentZrodlowy.CzyNadkategoriaWPF && dokumentDocelowy.CzyNadkategoriaWPF)
			{
				// The average-selection settings are carried over only for the two listed WPF tags
				// and cleared for every other source tag; this happens only when both documents
				// are WPF documents.
				if (dokumentZrodlowy.WPF.Tag == "WPF2022_1" || dokumentZrodlowy.WPF.Tag == "WPF2022_2")
				{
					dokumentDocelowy.WyborSredniejNumer = dokumentZrodlowy.WyborSredniejNumer;
					dokumentDocelowy.WyborSredniejData = dokumentZrodlowy.WyborSredniejData;
					dokumentDocelowy.WyborSredniejSiedmioletniej = dokumentZrodlowy.WyborSredniejSiedmioletniej;
				}
				else
				{
					dokumentDocelowy.WyborSredniejNumer = null;
					dokumentDocelowy.WyborSredniejData = null;
					dokumentDocelowy.WyborSredniejSiedmioletniej = null;
				};
			}

			// The bar is sized to the number of source attachments, but ticks come only from the
			// branches that call onProgressChanged.
			onProgressStart("Tworzenie nowego dokumentu z dokumentu źródłowego : " + dokumentZrodlowy.Numer, dokumentZrodlowy.KolekcjaZalacznikow.Count, false, true);

			// Each loaded source attachment is processed on its own. Several of the type branches
			// below are independent ifs, not else-ifs, so one attachment can be copied by more
			// than one of them.
			foreach (Zalacznik zr in dokumentZrodlowy.KolekcjaZalacznikow)
			{
				// Attachment dictionary entries are read as valid on 1 January of the
				// destination's budget year, not on the source date.
				DateTime dateDocTyp = new DateTime(dokumentDocelowy.RokBudzetowy, 1, 1);
				string skrotKodu = SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).Kod.ToString();

				// The source attachment's type code is looked up among the planning-document
				// attachments; an attachment whose code has no entry on that date is skipped
				// entirely, including its bit and its data.
				PozycjaSlownika z = SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, skrotKodu);
				if (z != null)
				{
					// dla dokumentu symulacji WPF pomijamy objaśnienia
					if (!dokumentDocelowy.CzyNadkategoriaSymulacjaWPF ||
							!(SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Objasnienia").ID == z.ID))
					{
						// Zalaczniki is a bit set; a bit value is added only when that bit is
						// clear, so the addition acts as OR. With Zalaczniki 5 and bit 4, 5 & 4 =
						// 4, so nothing changes; with bit 2, 5 & 2 = 0 and Zalaczniki becomes 7. A
						// WPF or projects attachment copied into a simulation switches on the
						// simulation attachment instead of its own.
						if (dokumentDocelowy.CzyNadkategoriaSymulacjaWPF &&
							(SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).Kod.ToString() == "WPF" ||
							 SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).Kod.ToString() == "PrzedsiewzieciaWPF"))
						{
							//jak rok dokumentu wpf jest ponad 2019 to aktywuj analizę sym wpf zamiast sym wpf
							if (dokumentDocelowy.RokBudzetowy >= 2020)
							{
								if ((dokumentDocelowy.Zalaczniki &
										SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "SymulacjaAnalizaWPF").WartoscBitowa) == 0)
									dokumentDocelowy.Zalaczniki += SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "SymulacjaAnalizaWPF").WartoscBitowa;
							}
							else
							{
								if ((dokumentDocelowy.Zalaczniki &
										SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "SymulacjaWPF").WartoscBitowa) == 0)
									dokumentDocelowy.Zalaczniki += SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "SymulacjaWPF").WartoscBitowa;
							};
						}
						else if (dokumentDocelowy.CzyNadkategoriaWPF &&
							(SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).Kod.ToString() == "SymulacjaWPF" ||
							 SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).Kod.ToString() == "SymulacjaAnalizaWPF"))
						{
							// A simulation attachment copied into a WPF destination switches on
							// both the WPF and the WPF projects attachments, because its data
							// feeds both of them below; every other attachment switches on only
							// its own bit.
							if ((dokumentDocelowy.Zalaczniki &
									SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF").WartoscBitowa) == 0)
								dokumentDocelowy.Zalaczniki += SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF").WartoscBitowa;
							if ((dokumentDocelowy.Zalaczniki &
									SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF").WartoscBitowa) == 0)
								dokumentDocelowy.Zalaczniki += SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF").WartoscBitowa;
						}
						else if ((dokumentDocelowy.Zalaczniki & SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).WartoscBitowa) == 0)
							dokumentDocelowy.Zalaczniki += SlownikHelper.GetInstance(dateDocTyp).PodajPozycjeSlownika(zr.Typ).WartoscBitowa;

						// Position attachments are merged into the destination attachment with the
						// same code; only the sub progress bar is used, so the per-attachment main
						// bar stays in charge.
						if (zr is Model.Uchwaly.Pozycje)
						{
							onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);
							Pozycje zrodloPozycje = ((Pozycje)zr);
							Pozycje cel = (Pozycje)dokumentDocelowy.PodajZalacznik(zr.Kod);

							PolaczPozycje(zrodloPozycje, cel, false, true);
						}
						// Debt forecast: the description is copied, the base year moves by
						// zmianaRoku while the minimum and maximum years do not, and the
						// destination rows are replaced by imported copies of the source rows.
						if (zr is PrognozaDlugu)
						{
							PrognozaDlugu cel = (PrognozaDlugu)dokumentDocelowy.PodajZalacznik(zr.Kod);
							cel.Opis = ((PrognozaDlugu)zr).Opis;

							cel.RokBazowy = ((PrognozaDlugu)zr).RokBazowy + zmianaRoku;
							cel.RokMaksimum = ((PrognozaDlugu)zr).RokMaksimum;
							cel.RokMinimum = ((PrognozaDlugu)zr).RokMinimum;
							cel.DetailDataTable.Clear();
							foreach (DataRow row in ((PrognozaDlugu)zr).DetailDataTable.Rows)
							{
								// With a positive zmianaRoku each Wykonanie or Prognoza column
								// whose left neighbour is also one takes its own value into that
								// neighbour. The sweep runs left to right, so columns Prognoza1..3
								// holding 1, 2, 3 end as 2, 3, 3. This edits the source row before
								// it is imported.
								if (zmianaRoku > 0)
								{
									row.BeginEdit();
									//przesuwamy kwoty o jeden rok
									foreach (DataColumn col in row.Table.Columns)
									{
										if (col.ColumnName.IndexOf("Wykonanie") != -1 || col.ColumnName.IndexOf("Prognoza") != -1)
										{
											if (row.Table.Columns[col.Ordinal - 1].ColumnName.IndexOf("Wykonanie") != -1 || row.Table.Columns[col.Ordinal - 1].ColumnName.IndexOf("Prognoza") != -1)
												row[col.Ordinal - 1] = row[col.ColumnName];
										}
									}
									row.EndEdit();
								}
								// Each imported row gets a new ID, is tied to the destination
								// document through pdn_ID, and is flagged in the "new" column;
								// Przelicz then runs once after all rows are in.
								cel.DetailDataTable.ImportRow(row);
								cel.DetailDataTable.Rows[cel.DetailDataTable.Rows.Count - 1][NameFactory.uch_PrognozaDluguPozycja.ID] = Guid.NewGuid();
								cel.DetailDataTable.Rows[cel.DetailDataTable.Rows.Count - 1][NameFactory.uch_PrognozaDluguPozycja.pdn_ID] = cel.Dokument.ID;
								cel.DetailDataTable.Rows[cel.DetailDataTable.Rows.Count - 1]["new"] = true;

							}
							cel.Przelicz();
						}
						// WPF and WPF-projects attachments are copied only from a WPF document
						// into a WPF document; simulation sources and destinations are handled
						// further down.
						if (dokumentZrodlowy.CzyNadkategoriaWPF && dokumentDocelowy.CzyNadkategoriaWPF)
						{
							if (zr is WPF)
							{
								WPF docelowyZalacznik = (WPF)dokumentDocelowy.PodajZalacznik(zr.Kod);
								docelowyZalacznik.Opis = ((WPF)zr).Opis;

								DataRowView row;
								// Destination rows are found through a view sorted by template
								// position ID for the same-template path; the other path switches
								// the sort to Symbol and restores it afterwards.
								DataView dataViewDestination = new DataView(docelowyZalacznik.DetailDataTable);
								dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;

								onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

								// Table events and the attachment's own handlers are off during
								// the bulk edit, so recalculation happens once in Przelicz after
								// both are turned back on.
								docelowyZalacznik.DetailDataTable.SuspendEvents();
								docelowyZalacznik.ObslugaZdarzenDataTable(false);

								// Same template on both sides: rows are matched by template
								// position ID. Every source ID must exist in the destination,
								// because the Find result is used as an index without a check.
								if (docelowyZalacznik.WzorzecID == ((WPF)zr).WzorzecID)// szybkie przegranie pozycji
								{
									foreach (DataRow drv in ((WPF)zr).DetailDataTable.Rows)
									{
										row = dataViewDestination[dataViewDestination.Find(drv[NameFactory.uch_WPFPozycjaWzorca.ID])];
										row.BeginEdit();

										//jeżeli działania wykonawcze to robimy na wartościach wykonania 
										if (zmianaRoku == 0)
										{
											// zmianaRoku 0 copies the execution columns as they
											// are. zmianaRoku 1 moves them one year back, so
											// source Wykonanie06 lands in Wykonanie07, and clears
											// the current-year columns. Any other value copies no
											// execution columns, only the forecasts below.
											row[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie07];
											row[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
											row[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
											row[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
											row[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
											row[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
											row[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = drv[NameFactory.uch_WPFPozycja.Plan3Kwartal01];
											row[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
										}
										//jeżeli działania 'typu kreatorskiego' to robimy przesunięcie wartości wykonania o jeden rok do przodu
										if (zmianaRoku == 1)
										{
											row[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
											row[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
											row[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
											row[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
											row[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
											row[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
											row[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
											row[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
										}

										// przenieś kwoty z prognoz
										for (int i = dokumentDocelowy.RokBudzetowy; i <= docelowyZalacznik.OstRokPrognozyDlugu; i++)
										{
											// Forecast columns are copied for every year from the
											// destination budget year through its last forecast
											// year; a column missing from either table throws
											// ArgumentException, which is ignored, so that year
											// keeps its old value.
											try
											{
												row[docelowyZalacznik.NazwaKolumnyPrognoza(i)] = drv[docelowyZalacznik.NazwaKolumnyPrognoza(i)];
											}
											catch (ArgumentException)
											{ }

										}

										row.EndEdit();
									}
								}
								else// przegranie pozycji z przekodowaniem symboli wzorca
								{
									// Different templates: rows are matched by Symbol through a
									// transition table between the two templates, sorted by the
									// source-template symbol.
									string poprzednieSortowanie = dataViewDestination.Sort;
									dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
									DataView przenoszonePozycje = new DataView(new DBWPFPrzejsciaWzorca().PodajTabelePrzejsc(((WPF)zr).WzorzecID, docelowyZalacznik.WzorzecID));
									przenoszonePozycje.Sort = "wpfprw_Symbol_1";
									foreach (DataRow drv in ((WPF)zr).DetailDataTable.Rows)
									{
										string trzeba_odczytacRow = drv[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();

										// Both years 2013 or later: a symbol without a transition
										// entry is skipped, otherwise it is replaced by the
										// destination-template symbol.
										if (dokumentZrodlowy.RokBudzetowy >= 2013 && dokumentDocelowy.RokBudzetowy >= 2013)
										{
											int indeksPrzenoszonyPozycje = przenoszonePozycje.Find(trzeba_odczytacRow);
											if (indeksPrzenoszonyPozycje == -1)
												continue;
											DataRowView przenoszonyRow = przenoszonePozycje[indeksPrzenoszonyPozycje];
											if (przenoszonyRow == null)
												continue;
											trzeba_odczytacRow = przenoszonyRow["wpfprw_Symbol_2"].ToString();
										}
										else if (dokumentZrodlowy.RokBudzetowy == 2012 && dokumentDocelowy.RokBudzetowy == 2013)
										{
											// A 2012 source into a 2013 destination keeps symbols
											// unchanged, but nothing is copied into destinations
											// with the three listed tags.
											if (docelowyZalacznik.Tag == "WPF2013_2" || docelowyZalacznik.Tag == "WPF2013_3" || docelowyZalacznik.Tag == "WPF2013_4")
												continue;
										}
										else if (dokumentZrodlowy.RokBudzetowy == 2011 && dokumentDocelowy.RokBudzetowy == 2012)
										{
											// A 2011 source into a 2012 destination uses a fixed
											// rename table; for example, source row "13a" fills
											// destination row "14". The four listed symbols are
											// not copied, and all others keep their symbol.
											switch (trzeba_odczytacRow)
											{
												case "7a1":
												case "15":
												case "16":
												case "17":
													continue;
												case "13a":
													trzeba_odczytacRow = "14";
													break;
												case "13b":
													trzeba_odczytacRow = "7a1";
													break;
												case "14":
													trzeba_odczytacRow = "15";
													break;
											}
										}

										// A translated symbol missing in the destination skips the
										// row; the copy rules below match the same-template path.
										if (dataViewDestination.Find(trzeba_odczytacRow) != -1)
										{
											row = dataViewDestination[dataViewDestination.Find(trzeba_odczytacRow)];
											row.BeginEdit();

											//jeżeli działania wykonawcze to robimy na wartościach wykonania 
											if (zmianaRoku == 0)
											{
												row[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie07];
												row[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
												row[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
												row[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
												row[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
												row[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
												row[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = drv[NameFactory.uch_WPFPozycja.Plan3Kwartal01];
												row[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
											}
											//jeżeli działania 'typu kreatorskiego' to robimy przesunięcie wartości wykonania o jeden rok do przodu
											if (zmianaRoku == 1)
											{
												row[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
												row[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
												row[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
												row[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
												row[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
												row[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
												row[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
												row[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
											}

											// przenieś kwoty z prognoz
											for (int i = dokumentDocelowy.RokBudzetowy; i <= docelowyZalacznik.OstRokPrognozyDlugu; i++)
											{
												try
												{
													row[docelowyZalacznik.NazwaKolumnyPrognoza(i)] = drv[docelowyZalacznik.NazwaKolumnyPrognoza(i)];
												}
												catch (ArgumentException)
												{ }
											}
											
											row.EndEdit();
										}
									}
									// The ID sort is restored because dataViewDestination was
									// built with it.
									dataViewDestination.Sort = poprzednieSortowanie;
								}
								
								docelowyZalacznik.ObslugaZdarzenDataTable(true);
								docelowyZalacznik.DetailDataTable.ResumeEvents();

								// Recalculates the WPF attachment once after all rows are copied
								// and events are back on.
								docelowyZalacznik.Przelicz();
							}

							// WPF projects: destination positions take Naklady, Limit and the
							// yearly limits; project rows and, where copied, their task rows are
							// added as new child records with fresh IDs.
							if (zr is WPFPrzedsiewziecia)
							{
								WPFPrzedsiewziecia docZalacznik = (WPFPrzedsiewziecia)dokumentDocelowy.PodajZalacznik(zr.Kod);
								docZalacznik.Opis = ((WPFPrzedsiewziecia)zr).Opis;

								DataRow przenoszonaPozycja;
								DataRow przenoszoneZadanie;
								DataRowView docelowaPozycja;
								DataView dataViewDestination = new DataView(docZalacznik.DetailDataTable);
								dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;
								// Chapters valid on the attachment's dictionary date, sorted by
								// symbol, so task chapter symbols can be turned into destination
								// chapter IDs.
								DataView rozdzialy = Klasyfikacja.GetInstance(docZalacznik.StanSlownikaNaDzien).PodajRozdzialy(docZalacznik.StanSlownikaNaDzien);
								rozdzialy.Sort = NameFactory.ad_Rozdzial.Symbol;
								onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

								docZalacznik.DetailDataTable.SuspendEvents();
								docZalacznik.ObslugaZdarzenDataTable(false);

								if (docZalacznik.WzorzecID == ((WPFPrzedsiewziecia)zr).WzorzecID)// szybkie przegranie pozycji
								{
									foreach (DataRow drv in ((WPFPrzedsiewziecia)zr).DetailDataTable.Rows)
									{

										// Same template: positions are matched by template ID, and
										// every source position must exist in the destination.
										docelowaPozycja = dataViewDestination[dataViewDestination.Find(drv[NameFactory.uch_WPFPozycjaWzorca.ID])];
										docelowaPozycja.BeginEdit();

										docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady];
										docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit];

										// Yearly limits run from the destination budget year
										// through the attachment's last limit year; missing
										// columns are ignored, as with forecasts.
										for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
										{
											try
											{
												docelowaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv[docZalacznik.NazwaKolumnyLimit(i)];
											}
											catch (ArgumentException)
											{ }
										}

										docelowaPozycja.EndEdit();

										// Project rows without Kolejnosc get running numbers from
										// 1 per position, advanced only when used: orders null, 5,
										// null become 1, 5, 2.
										int kolejnosc = 1;

										foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
										{

											#region

											// Each project copy points through wppp_ID at the
											// destination position and keeps the source project
											// reference pds_ID.
											przenoszonaPozycja = docZalacznik.PozycjaPrzedsiewziecieTable.NewRow();
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan];

											if(drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] != DBNull.Value)
												przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc];
											else
												przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = kolejnosc++;

											for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
											{
												try
												{
													przenoszonaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv2[docZalacznik.NazwaKolumnyLimit(i)];
												}
												catch (ArgumentException)
												{ }
											}
											docZalacznik.PozycjaPrzedsiewziecieTable.Rows.Add(przenoszonaPozycja);
											#endregion

											foreach (DataRow drv3 in drv2.GetChildRows(docZalacznik.NazwaRelacjiDoZadan))
											{
												#region
												// Each task copy points at the new project row's ID,
												// not at the source project.
												przenoszoneZadanie = docZalacznik.PozycjaZadanieTable.NewRow();
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.ID] = Guid.NewGuid();
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.wpppw_ID] = przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.zad_ID] = drv3[NameFactory.uch_WPFZadanie.zad_ID];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.Nazwa] = drv3[NameFactory.uch_WPFZadanie.Nazwa];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.jst_ConstID] = drv3[NameFactory.uch_WPFZadanie.jst_ConstID];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.jst_Nazwa] = drv3[NameFactory.uch_WPFZadanie.jst_Nazwa];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.RokOd] = drv3[NameFactory.uch_WPFZadanie.RokOd];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.RokDo] = drv3[NameFactory.uch_WPFZadanie.RokDo];

												// A task chapter is resolved by symbol, and the
												// first match gives roz_ID. A task whose symbol has
												// no chapter on the destination date is skipped; a
												// task with no chapter symbol is added without one.
												if (drv3[NameFactory.uch_WPFZadanie.Rozdzial] != DBNull.Value)
												{
													int indx = rozdzialy.Find(drv3[NameFactory.uch_WPFZadanie.Rozdzial]);
													while (indx >= 0)
													{
														przenoszoneZadanie[NameFactory.uch_WPFZadanie.roz_ID] = rozdzialy[indx][NameFactory.ad_Rozdzial.ID];
														break;
													}
													if (przenoszoneZadanie[NameFactory.uch_WPFZadanie.roz_ID] == DBNull.Value)
														continue;
													przenoszoneZadanie[NameFactory.uch_WPFZadanie.Rozdzial] = drv3[NameFactory.uch_WPFZadanie.Rozdzial];
												}

												przenoszoneZadanie[NameFactory.uch_WPFZadanie.Naklady] = drv3[NameFactory.uch_WPFZadanie.Naklady];
												przenoszoneZadanie[NameFactory.uch_WPFZadanie.LimitZobowiazan] = drv3[NameFactory.uch_WPFZadanie.LimitZobowiazan];
												for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
												{
													try
													{
														przenoszoneZadanie[docZalacznik.NazwaKolumnyLimit(i)] = drv3[docZalacznik.NazwaKolumnyLimit(i)];
													}
													catch (ArgumentException)
													{ }
												}

												docZalacznik.PozycjaZadanieTable.Rows.Add(przenoszoneZadanie);
												#endregion
											}
										}// END foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
									}
								}
								else// wolne przegranie pozycji z jednoczesną zmianą kodów
								{
									// Different templates: positions are matched through the
									// transition table keyed by source template position ID;
									// unmapped positions are skipped, and a mapped position must
									// exist in the destination.
									DataView przenoszonePozycje = new DataView(new DBWPFPrzejsciaWzorca().PodajTabelePrzejsc(((WPFPrzedsiewziecia)zr).WzorzecID, docZalacznik.WzorzecID));
									przenoszonePozycje.Sort = "wpfpw_ID_1";

									foreach (DataRow drv in ((WPFPrzedsiewziecia)zr).DetailDataTable.Rows)
									{
										int indeks = przenoszonePozycje.Find(drv[NameFactory.uch_WPFPozycjaWzorca.ID]);
										if (indeks != -1)
										{
											DataRowView przenoszonyRow = przenoszonePozycje[indeks];
											if (przenoszonyRow != null)
											{
												docelowaPozycja = dataViewDestination[dataViewDestination.Find(przenoszonyRow["wpfpw_ID_2"])];
												docelowaPozycja.BeginEdit();

												docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady];
												docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit];

												for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
												{
													try
													{
														docelowaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv[docZalacznik.NazwaKolumnyLimit(i)];
													}
													catch (ArgumentException)
													{ }
												}

												docelowaPozycja.EndEdit();

												int kolejnosc = 1;

												foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
												{

													#region

													przenoszonaPozycja = docZalacznik.PozycjaPrzedsiewziecieTable.NewRow();
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady];
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan];

													if (drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] != DBNull.Value)
														przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc];
													else
														przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = kolejnosc++;

													for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
													{
														try
														{
															przenoszonaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv2[docZalacznik.NazwaKolumnyLimit(i)];
														}
														catch (ArgumentException)
														{ }
													}
													docZalacznik.PozycjaPrzedsiewziecieTable.Rows.Add(przenoszonaPozycja);
													#endregion

													// On this path tasks are copied only into
													// destinations whose budget year is before 2013;
													// later destinations get projects without tasks.
													if (dokumentDocelowy.RokBudzetowy < 2013)
													{
														foreach (DataRow drv3 in drv2.GetChildRows(docZalacznik.NazwaRelacjiDoZadan))
														{
															#region
															przenoszoneZadanie = docZalacznik.PozycjaZadanieTable.NewRow();
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.ID] = Guid.NewGuid();
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.wpppw_ID] = przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.zad_ID] = drv3[NameFactory.uch_WPFZadanie.zad_ID];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.Nazwa] = drv3[NameFactory.uch_WPFZadanie.Nazwa];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.jst_ConstID] = drv3[NameFactory.uch_WPFZadanie.jst_ConstID];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.jst_Nazwa] = drv3[NameFactory.uch_WPFZadanie.jst_Nazwa];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.RokOd] = drv3[NameFactory.uch_WPFZadanie.RokOd];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.RokDo] = drv3[NameFactory.uch_WPFZadanie.RokDo];

															if (drv3[NameFactory.uch_WPFZadanie.Rozdzial] != DBNull.Value)
															{
																int indx = rozdzialy.Find(drv3[NameFactory.uch_WPFZadanie.Rozdzial]);
																while (indx >= 0)
																{
																	przenoszoneZadanie[NameFactory.uch_WPFZadanie.roz_ID] = rozdzialy[indx][NameFactory.ad_Rozdzial.ID];
																	break;
																}
																if (przenoszoneZadanie[NameFactory.uch_WPFZadanie.roz_ID] == DBNull.Value)
																	continue;
																przenoszoneZadanie[NameFactory.uch_WPFZadanie.Rozdzial] = drv3[NameFactory.uch_WPFZadanie.Rozdzial];
															}

															przenoszoneZadanie[NameFactory.uch_WPFZadanie.Naklady] = drv3[NameFactory.uch_WPFZadanie.Naklady];
															przenoszoneZadanie[NameFactory.uch_WPFZadanie.LimitZobowiazan] = drv3[NameFactory.uch_WPFZadanie.LimitZobowiazan];
															for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
															{
																try
																{
																	przenoszoneZadanie[docZalacznik.NazwaKolumnyLimit(i)] = drv3[docZalacznik.NazwaKolumnyLimit(i)];
																}
																catch (ArgumentException)
																{ }
															}

															docZalacznik.PozycjaZadanieTable.Rows.Add(przenoszoneZadanie);
															#endregion
														}
													}
												}// END foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
											}
										}// END if (indeks != -1)
									}// END foreach (DataRow drv in zr.DetailDataTable.Rows)
								}

								docZalacznik.ObslugaZdarzenDataTable(true);
								docZalacznik.DetailDataTable.ResumeEvents();
							}
						}

						// A WPF attachment copied into a simulation from 2020 on fills the
						// analysis attachment. Each source row, matched by symbol, is applied to
						// both the current WPF table and the base WPF table, with the same
						// execution and forecast rules as WPF to WPF.
						if ((zr is WPF) && dokumentDocelowy.CzyNadkategoriaSymulacjaWPF && (dokumentDocelowy.RokBudzetowy >= 2020))
						{
							SymulacjaAnalizaWPF docZalacznik = (SymulacjaAnalizaWPF)dokumentDocelowy.PodajZalacznik("SymulacjaAnalizaWPF");
							docZalacznik.WpfBazowy.OpisWPF = ((WPF)zr).Opis;

							DataRowView przenoszonaPozycja;

							DataView dataViewWPFDestination = new DataView(docZalacznik.DetailWPFDataTable);
							DataView dataViewDestinationBazowe = new DataView(docZalacznik.DetailBazowyWPFDataTable);

							dataViewWPFDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
							dataViewDestinationBazowe.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;

							onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

							docZalacznik.DetailWPFDataTable.SuspendEvents();
							docZalacznik.DetailBazowyWPFDataTable.SuspendEvents();
							docZalacznik.ObslugaZdarzenWPFDataTable(false);

							// The outer loop runs over the two destination views, so the source
							// rows are walked twice, once for each table.
							DataView[] docDataViewWpf = {dataViewWPFDestination, dataViewDestinationBazowe};
							foreach (DataView dvDocelowe in docDataViewWpf)
								foreach (DataRow drv in ((WPF)zr).DetailDataTable.Rows)
								{
									int indeks = dvDocelowe.Find(drv[NameFactory.uch_WPFPozycjaWzorca.Symbol]);

									if (indeks != -1)
									{
										przenoszonaPozycja = dvDocelowe[indeks];
										przenoszonaPozycja.BeginEdit();

										//jeżeli działania wykonawcze to robimy na wartościach wykonania 
										if (zmianaRoku == 0)
										{
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie07];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = drv[NameFactory.uch_WPFPozycja.Plan3Kwartal01];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
										}
										//jeżeli działania 'typu kreatorskiego' to robimy przesunięcie wartości wykonania o jeden rok do przodu
										if (zmianaRoku == 1)
										{
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
											przenoszonaPozycja[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
										}

										// przenieś kwoty z prognoz
										for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokPrognozyDlugu; i++)
										{
											try
											{
												przenoszonaPozycja[docZalacznik.NazwaKolumnyPrognoza(i)] = drv[docZalacznik.NazwaKolumnyPrognoza(i)];
											}
											catch (ArgumentException)
											{ }
										}
										przenoszonaPozycja.EndEdit();
									}
								}

							// Earlier values are refreshed while events are still off; handlers
							// and events are then re-enabled and the analysis is recalculated
							// once.
							docZalacznik.OdswiezWartosciPoprzednieWAnalizieWPF();
							docZalacznik.ObslugaZdarzenWPFDataTable(true);
							docZalacznik.DetailWPFDataTable.ResumeEvents();
							docZalacznik.DetailBazowyWPFDataTable.ResumeEvents();
							docZalacznik.PrzeliczWPF();
						}

						// Before 2020 the older simulation attachment is filled, and only
						// execution columns 03 and 02, the third-quarter plan and the expected
						// execution are copied or moved.
						if ((zr is WPF) && dokumentDocelowy.CzyNadkategoriaSymulacjaWPF && (dokumentDocelowy.RokBudzetowy < 2020))
						{
							SymulacjaWPF docZalacznik = (SymulacjaWPF)dokumentDocelowy.PodajZalacznik("SymulacjaWPF");
							DataRowView przenoszonaPozycja;
							docZalacznik.OpisWPF = ((WPF)zr).Opis;

							DataView dataViewWPFDestination = new DataView(docZalacznik.DetailWPFDataTable);
							dataViewWPFDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
							onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

							docZalacznik.DetailWPFDataTable.SuspendEvents();
							docZalacznik.ObslugaZdarzenWPFDataTable(false);

							foreach (DataRow drv in ((WPF)zr).DetailDataTable.Rows)
							{
								int indeks = dataViewWPFDestination.Find(drv[NameFactory.uch_WPFPozycjaWzorca.Symbol]);
								if (indeks != -1)
								{
									przenoszonaPozycja = dataViewWPFDestination[indeks];
									przenoszonaPozycja.BeginEdit();

									//jeżeli działania wykonawcze to robimy na wartościach wykonania 
									if (zmianaRoku == 0)
									{
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = drv[NameFactory.uch_WPFPozycja.Plan3Kwartal01];
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
									}
									//jeżeli działania 'typu kreatorskiego' to robimy przesunięcie wartości wykonania o jeden rok do przodu
									if (zmianaRoku == 1)
									{
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
										przenoszonaPozycja[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
									}

									// przenieś kwoty z prognoz
									for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokPrognozyDlugu; i++)
									{
										try
										{
											przenoszonaPozycja[docZalacznik.NazwaKolumnyPrognoza(i)] = drv[docZalacznik.NazwaKolumnyPrognoza(i)];
										}
										catch (ArgumentException)
										{ }

									}

									przenoszonaPozycja.EndEdit();
								}
							}

							docZalacznik.ObslugaZdarzenWPFDataTable(true);
							docZalacznik.DetailWPFDataTable.ResumeEvents();

							docZalacznik.PrzeliczWPF();
						}

						// WPF projects into the 2020+ analysis: positions are matched by symbol
						// and must exist. Project copies are marked as not new, not edited and
						// included in the simulation, keep Kolejnosc as it is, and are completed
						// from template data before being added. Tasks are not copied.
						if ((zr is WPFPrzedsiewziecia) && dokumentDocelowy.CzyNadkategoriaSymulacjaWPF
								&& (dokumentDocelowy.RokBudzetowy >= 2020))// szybkie przegranie pozycji
						{
							SymulacjaAnalizaWPF docZalacznik = (SymulacjaAnalizaWPF)dokumentDocelowy.PodajZalacznik("SymulacjaAnalizaWPF");
							docZalacznik.OpisPrz = ((WPFPrzedsiewziecia)zr).Opis;

							DataRow przenoszonaPozycja;
							DataRowView docelowaPozycja;
							DataView dataViewDestination = new DataView(docZalacznik.DetailPrzDataTable);
							dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
							onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

							docZalacznik.DetailPrzDataTable.SuspendEvents();
							docZalacznik.ObslugaZdarzenPrzDataTable(false);

							foreach (DataRow drv in ((WPFPrzedsiewziecia)zr).DetailDataTable.Rows)
							{
								docelowaPozycja = dataViewDestination[dataViewDestination.Find(drv[NameFactory.uch_WPFPozycjaWzorca.Symbol])];
								docelowaPozycja.BeginEdit();

								docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady];
								docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit];

								for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkowPrz; i++)
								{
									try
									{
										docelowaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv[docZalacznik.NazwaKolumnyLimit(i)];
									}
									catch (ArgumentException)
									{ }
								}

								docelowaPozycja.EndEdit();

								foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
								{

									#region

									przenoszonaPozycja = docZalacznik.PozycjaPrzedsiewziecieTable.NewRow();
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];

									przenoszonaPozycja["NowePrz"] = false;
									przenoszonaPozycja["Edytowane"] = false;
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.UjeteWSymulacji] = true;

									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan];

									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc];

									for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkowPrz; i++)
									{
										try
										{
											przenoszonaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv2[docZalacznik.NazwaKolumnyLimit(i)];											
										}
										catch (ArgumentException)
										{ }
									}

									// Runs before Rows.Add so the row is complete when table
									// events see it.
									docZalacznik.UzupelnijDanePrzedsiewzieciaODaneWzorca(przenoszonaPozycja, drv);
										
									docZalacznik.PozycjaPrzedsiewziecieTable.Rows.Add(przenoszonaPozycja);
									#endregion

								}// END foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
							}

							docZalacznik.ObslugaZdarzenPrzDataTable(true);
							docZalacznik.DetailPrzDataTable.ResumeEvents();
						}

						// Projects into the pre-2020 simulation: same matching by symbol, NowePrz
						// set to 0, and no Kolejnosc or task copying.
						if ((zr is WPFPrzedsiewziecia) && dokumentDocelowy.CzyNadkategoriaSymulacjaWPF 
							&& (dokumentDocelowy.RokBudzetowy < 2020))// szybkie przegranie pozycji
						{
							SymulacjaWPF docZalacznik = (SymulacjaWPF)dokumentDocelowy.PodajZalacznik("SymulacjaWPF");
							DataRow przenoszonaPozycja;
							DataRowView docelowaPozycja;
							docZalacznik.OpisPrz = ((WPFPrzedsiewziecia)zr).Opis;

							DataView dataViewDestination = new DataView(docZalacznik.DetailPrzDataTable);
							dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
							onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

							docZalacznik.DetailPrzDataTable.SuspendEvents();
							docZalacznik.ObslugaZdarzenPrzDataTable(false);

							foreach (DataRow drv in ((WPFPrzedsiewziecia)zr).DetailDataTable.Rows)
							{
								docelowaPozycja = dataViewDestination[dataViewDestination.Find(drv[NameFactory.uch_WPFPozycjaWzorca.Symbol])];
								docelowaPozycja.BeginEdit();
								docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady];
								docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit];

								for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkowPrz; i++)
								{
									try
									{
										docelowaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv[docZalacznik.NazwaKolumnyLimit(i)];
									}
									catch (ArgumentException)
									{ }
								}

								docelowaPozycja.EndEdit();

								foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
								{
									#region
									przenoszonaPozycja = docZalacznik.PozycjaPrzedsiewziecieTable.NewRow();
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];

									przenoszonaPozycja["NowePrz"] = 0;

									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady];
									przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan];

									for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkowPrz; i++)
									{
										try
										{
											przenoszonaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv2[docZalacznik.NazwaKolumnyLimit(i)];
										}
										catch (ArgumentException)
										{ }
									}
									docZalacznik.PozycjaPrzedsiewziecieTable.Rows.Add(przenoszonaPozycja);
									#endregion
								}
							}// END foreach (DataRow drv in zr.DetailDataTable.Rows)

							docZalacznik.ObslugaZdarzenPrzDataTable(true);
							docZalacznik.DetailPrzDataTable.ResumeEvents();
						}

						// Reverse direction: a simulation source feeds the destination's WPF and
						// WPF-projects attachments, whichever simulation variant the attachment
						// is.
						if (dokumentZrodlowy.CzyNadkategoriaSymulacjaWPF && dokumentDocelowy.CzyNadkategoriaWPF)
						{
							if ((zr is SymulacjaWPF) || (zr is SymulacjaAnalizaWPF))
							{
								WPF docZalacznik = (WPF)dokumentDocelowy.PodajZalacznik("WPF");
								// The description comes from Opis for the analysis variant and
								// from OpisWPF for the older one.
								docZalacznik.Opis = (zr is SymulacjaAnalizaWPF)? ((SymulacjaAnalizaWPF)zr).Opis : ((SymulacjaWPF)zr).OpisWPF;

								DataView dataViewDestination = new DataView(docZalacznik.DetailDataTable);
								DataRowView przenoszonaPozycja;
								dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;

								onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

								docZalacznik.DetailDataTable.SuspendEvents();
								docZalacznik.ObslugaZdarzenDataTable(false);
								DBWPFPrzejsciaWzorca przejsciaWzorcaDB = new DBWPFPrzejsciaWzorca();
								// The transition table maps the simulation's WPF template onto the
								// destination WPF template. Rows whose symbol has no entry, or
								// whose translated symbol is missing in the destination, are
								// skipped, and the rest follow the same copy rules as WPF to WPF.
								DataView przenoszonePozycje = (zr is SymulacjaAnalizaWPF) ?
									new DataView(przejsciaWzorcaDB.PodajTabelePrzejsc(((SymulacjaAnalizaWPF)zr).WzorzecWPF_ID, docZalacznik.WzorzecID)) :
									new DataView(przejsciaWzorcaDB.PodajTabelePrzejsc(((SymulacjaWPF)zr).WzorzecWPF_ID, docZalacznik.WzorzecID));
								przenoszonePozycje.Sort = "wpfprw_Symbol_1";

								DataRowCollection wierszeZrodlowe = (zr is SymulacjaAnalizaWPF)?
									((SymulacjaAnalizaWPF)zr).DetailWPFDataTable.Rows :
									((SymulacjaWPF)zr).DetailWPFDataTable.Rows;

								foreach (DataRow drv in wierszeZrodlowe)
								{
									string trzeba_odczytacRow = drv[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();
									int indeks = przenoszonePozycje.Find(trzeba_odczytacRow);
									if (indeks != -1)
									{
										DataRowView przenoszonyRow = przenoszonePozycje[indeks];
										if (przenoszonyRow != null)
										{
											trzeba_odczytacRow = przenoszonyRow["wpfprw_Symbol_2"].ToString();

											if (dataViewDestination.Find(trzeba_odczytacRow) != -1)
											{
												przenoszonaPozycja = dataViewDestination[dataViewDestination.Find(trzeba_odczytacRow)];
												przenoszonaPozycja.BeginEdit();

												//jeżeli działania wykonawcze to robimy na wartościach wykonania 
												if (zmianaRoku == 0)
												{
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie07];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = drv[NameFactory.uch_WPFPozycja.Plan3Kwartal01];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
												}
												//jeżeli działania 'typu kreatorskiego' to robimy przesunięcie wartości wykonania o jeden rok do przodu
												if (zmianaRoku == 1)
												{
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie07] = drv[NameFactory.uch_WPFPozycja.Wykonanie06];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie06] = drv[NameFactory.uch_WPFPozycja.Wykonanie05];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie05] = drv[NameFactory.uch_WPFPozycja.Wykonanie04];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie04] = drv[NameFactory.uch_WPFPozycja.Wykonanie03];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie03] = drv[NameFactory.uch_WPFPozycja.Wykonanie02];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Wykonanie02] = drv[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01];
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
													przenoszonaPozycja[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
												}

												// przenieś kwoty z prognoz
												for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokPrognozyDlugu; i++)
												{
													try
													{
														przenoszonaPozycja[docZalacznik.NazwaKolumnyPrognoza(i)] = drv[docZalacznik.NazwaKolumnyPrognoza(i)];
													}
													catch (ArgumentException)
													{ }
												}
												przenoszonaPozycja.EndEdit();
											}
										}
									}
								}
						
								docZalacznik.ObslugaZdarzenDataTable(true);
								docZalacznik.DetailDataTable.ResumeEvents();

								docZalacznik.Przelicz();
								// After recalculation the destination's last forecast year becomes
								// the simulation's last year with a non-zero forecast, replacing
								// the value set at the start of this method.
								dokumentDocelowy.OstRokPrognozyDluguWPF = (zr is SymulacjaAnalizaWPF)?
									((SymulacjaAnalizaWPF)zr).PodajOstatniNiezerowyRokPrognozy():
									((SymulacjaWPF)zr).PodajOstatniNiezerowyRokPrognozy();
							}

							// The projects side of the simulation copy: destination positions are
							// matched by symbol, and positions without a match are skipped.
							if((zr is SymulacjaWPF) || (zr is SymulacjaAnalizaWPF))
							{
								WPFPrzedsiewziecia docZalacznik = (WPFPrzedsiewziecia)dokumentDocelowy.PodajZalacznik("PrzedsiewzieciaWPF");
								docZalacznik.Opis = (zr is SymulacjaAnalizaWPF)? ((SymulacjaAnalizaWPF)zr).OpisPrz: ((SymulacjaWPF)zr).OpisPrz;

								DataRow przenoszonaPozycja;
								DataRowView docelowaPozycja;
								DataView dataViewDestination = new DataView(docZalacznik.DetailDataTable);
								dataViewDestination.Sort = NameFactory.uch_WPFPozycjaWzorca.Symbol;
								DataView rozdzialy = Klasyfikacja.GetInstance(docZalacznik.StanSlownikaNaDzien).PodajRozdzialy(docZalacznik.StanSlownikaNaDzien);
								rozdzialy.Sort = NameFactory.ad_Rozdzial.Symbol;
								onProgressChanged("Przenoszenie danych z załącznika:" + zr.Kod);

								docZalacznik.DetailDataTable.SuspendEvents();
								docZalacznik.ObslugaZdarzenDataTable(false);

								DataRowCollection wierszePrzedsiewziec = (zr is SymulacjaAnalizaWPF)?
									((SymulacjaAnalizaWPF)zr).DetailPrzDataTable.Rows :
									((SymulacjaWPF)zr).DetailPrzDataTable.Rows;

								foreach (DataRow drv in wierszePrzedsiewziec)
								{
									int indeks = dataViewDestination.Find(drv[NameFactory.uch_WPFPozycjaWzorca.Symbol]);
									if (indeks != -1)
									{
										docelowaPozycja = dataViewDestination[indeks];
										docelowaPozycja.BeginEdit();
										docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady];
										docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = drv[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit];

										for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
										{
											try
											{
												docelowaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv[docZalacznik.NazwaKolumnyLimit(i)];
											}
											catch (ArgumentException)
											{ }
										}

										docelowaPozycja.EndEdit();

										int kolejnosc = 1;

										foreach (DataRow drv2 in drv.GetChildRows(docZalacznik.NazwaRelacjiDoPrzedsiewziec))
										{

											#region

											przenoszonaPozycja = docZalacznik.PozycjaPrzedsiewziecieTable.NewRow();
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = docelowaPozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];

											// A project row without a project reference is linked
											// to an existing project or to a new one, so
											// simulations that added projects can still be copied
											// into WPF.
											if ((drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID]) != DBNull.Value)
											{
												przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];
											}
											else
											{// kreator przenoszenia do WPF z WPFSymulacja uodporniony na dodawanie przedsięwzięć
												// The category is the dictionary entry whose bit
												// value equals the destination position's
												// subordinate category.
												PrzedsiewziecieImporter przedsiewzImp = new PrzedsiewziecieImporter()
												{
													ID = null,
													Symbol = null,
													Nazwa = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel].ToString(),
													Cel = "",
													Kategoria_slo_ID = SlownikHelper.Instance.PodajPozycjeSlownikaWgWartBitowej(SlownikHelper.Kod.KategoriaPrzedsiewziecia, Convert.ToInt16(docelowaPozycja[NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych])).ID
												};

												DBPrzedsiewziecie przedsiewzDB = new DBPrzedsiewziecie();
												object jedn_ID = null;
												// A responsible unit is passed only when the
												// project's unit differs from the destination
												// document's unit; otherwise jedn_ID stays null.
												if (drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] != null && drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] != DBNull.Value)
													if ((Guid)dokumentDocelowy.jstConstId != (Guid)drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID])
														jedn_ID = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
												DataTable dt = przedsiewzDB.PodajPrzedsiewziecie((Guid)dokumentDocelowy.jstConstId, 
													przedsiewzImp.Kategoria_slo_ID, przedsiewzImp.Nazwa, jedn_ID, drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]);
												// Exactly one matching project supplies pds_ID, and
												// no match creates the project from the row's years,
												// commitment limit and unit. A failed creation
												// throws with the project name. With more than one
												// match pds_ID is left unset.
												if (dt.Rows.Count == 1)
												{
													przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = dt.Rows[0][NameFactory.uch_Przedsiewziecie.ID].ToString();
												}
												else if (dt.Rows.Count < 1)
												{
													przedsiewzImp.RokOd = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd].ToString();
													przedsiewzImp.RokDo = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo].ToString();
													przedsiewzImp.Limit = Utils.ConvertObjectToDecimal(drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
													przedsiewzImp.JednostkaOdpowiedzialnaID = jedn_ID;

													Przedsiewziecie przedsiewzTmp;
													przedsiewzTmp = new Przedsiewziecie(new Guid());

													if (przedsiewzImp.Dodaj(przedsiewzTmp) != PrzedsiewziecieImporter.StatusImportuEnum.dodano)
													{
														throw new NotImplementedException("Nie udało się dodać przedsięwzięcia: '" + przedsiewzImp.Nazwa + "'");
													}
													else
													{
														przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = przedsiewzTmp.ID.ToString();
													}
												}
											}

											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady];
											przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan];

											if (drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] != DBNull.Value)
												przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = drv2[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc];
											else
												przenoszonaPozycja[NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = kolejnosc++;

											for (int i = dokumentDocelowy.RokBudzetowy; i <= docZalacznik.OstRokLimituWydatkow; i++)
											{
												try
												{
													przenoszonaPozycja[docZalacznik.NazwaKolumnyLimit(i)] = drv2[docZalacznik.NazwaKolumnyLimit(i)];
												}
												catch (ArgumentException)
												{ }
											}
											docZalacznik.PozycjaPrzedsiewziecieTable.Rows.Add(przenoszonaPozycja);
											#endregion
										}
									}
								}

								docZalacznik.ObslugaZdarzenDataTable(true);
								docZalacznik.DetailDataTable.ResumeEvents();

								// The last limit year becomes the simulation's last non-zero limit
								// year, and the forecast year is raised to it when it is larger:
								// limit year L above forecast year F makes F equal L.
								dokumentDocelowy.OstRokLimituWydatkowWPF = (zr is SymulacjaAnalizaWPF)?
									((SymulacjaAnalizaWPF)zr).PodajOstatniNiezerowyRokLimituWydatkow() :
									((SymulacjaWPF)zr).PodajOstatniNiezerowyRokLimituWydatkow();
								if(dokumentDocelowy.OstRokLimituWydatkowWPF > dokumentDocelowy.OstRokPrognozyDluguWPF)
									dokumentDocelowy.OstRokPrognozyDluguWPF = dokumentDocelowy.OstRokLimituWydatkowWPF;
							}
						}
					}
				}
			}


			// Closes the source document opened by the caller; both callers shown open a fresh
			// source per call and don't use it afterwards.
			dokumentZrodlowy.Close();
			onProgressStop();
		}

		/// <summary>
		/// Does something only for a 2019 source copied into a 2020 destination; any other year
		/// pair returns without changes.
		/// </summary>
		public void PoprawDaneZalacznikaWPF(int rokDokumentuZrodlowego, Dokument dokumentDocelowy)
		{
			// basic data correction in WPF 2020

			if ((rokDokumentuZrodlowego == 2019) && (dokumentDocelowy.RokBudzetowy == 2020))
			{
				WPF docelowy = (WPF)dokumentDocelowy.WPF;
				int i = 0;
				// Value column names come comma-separated from the attachment; only the forecast
				// columns among them are recalculated.
				string[] arrColWpfSumowane = docelowy.KolumnyWartosci.Split(new char[] { ',' });

				onProgressStart("Sumowanie danych ...", arrColWpfSumowane.Length);

				try
				{
					// Each of the six rows must exist in the destination WPF table, because
					// Select(...)[0] throws when a symbol is missing; the finally block still
					// stops the progress bar.
					DataRow docWPFi = docelowy.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
					DataRow docWPFi1 = docelowy.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1.1'")[0];
					DataRow docWPFi2 = docelowy.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1.2'")[0];
					DataRow docWPFi3 = docelowy.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1.3'")[0];
					DataRow docWPFi4 = docelowy.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1.4'")[0];
					DataRow docWPFi5 = docelowy.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1.5'")[0];

					foreach (string col in arrColWpfSumowane)
					{
						onProgressChanged("Sumowanie danych ...");

						if (col.IndexOf("Prognoza") != -1 && docWPFi.Table.Columns.Contains(col))
						{
							// Row 1.1.5 becomes the remainder of 1.1 after its four sibling
							// subitems, for each forecast column present: with 1.1 = 1000 and
							// subitems 200, 300, 100 and 50, 1.1.5 = 350.
							docWPFi5[col] = (Convert.ToDecimal(docWPFi[col])) - 
								(Convert.ToDecimal(docWPFi1[col]) + Convert.ToDecimal(docWPFi2[col]) + 
								Convert.ToDecimal(docWPFi3[col]) + Convert.ToDecimal(docWPFi4[col]));
							i += 1;
						}
					}
				}
				finally
				{
					onProgressStop();
				}
			}

		}
		
		/// <summary>
		/// Extends the last limit year to the last forecast year when it ends earlier and tells the
		/// user through an information dialog; with limits ending 2 years before the forecast, both
		/// end in the same year afterwards.
		/// </summary>
		public void DostosujLataWPF(Dokument dok)
		{
			if (dok.OstRokLimituWydatkowWPF < dok.OstRokPrognozyDluguWPF)
			{
				dok.OstRokLimituWydatkowWPF = dok.OstRokPrognozyDluguWPF;
				string message = "W dokumencie Symulacja WPF wydłużono okres prognozowanych limitow wydatków na przedsięwzięcia do okresu prognozy kwoty długu.";
				message += "\rNależy uzupełnić dane w dokumencie symulacji.";
				onDomainDialog(message, DomainDialog.MessageType.information);
			}
		}

		/// <summary>
		/// Returns true and shows a warning through _element when the source document fails its
		/// blocking-error check, so the wizard can stop; _element must be set for that dialog to be
		/// shown.
		/// </summary>
		public bool CzyDokumentZrodlowyPosiadaBledyKrytyczne(Dokument dok)
		{
			if (!dok.SprawdzenieBledowBlokujacych())
			{
				_element.onDomainDialog("Dokument źródłowy '" + dok.Numer + "' zawiera błędy krytyczne.\nKreator zostanie zatrzymany.\n", DomainDialog.MessageType.warning);
				return true;
			}
			return false;
		}
	}
}
