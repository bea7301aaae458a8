/*
 * Moves messages between the local database (through DBKomKlient) and a remote communication web
 * service. It uploads outbox records in fixed-size chunks, downloads incoming records, confirms
 * each receipt, checks delivery dates of sent data, and recovers previously sent data after a
 * failure. Every remote call goes through a lazily built proxy, which is reconfigured whenever the
 * shared Komunikacja.Instance.AdresUrlChanged flag is set. A locally stored ticket Guid is checked
 * against the server before sending or receiving and replaced afterwards. Records whose class name
 * mentions Trezor or PaczkaKomunikacyjnaGus go to separate services. Errors pass through
 * WyswietlBladKomunikacji, which shows dialogs or, in recovery mode, rethrows so the surrounding
 * transaction rolls back.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using DBWrapper.Komunikacja;
using Model.Common;
using Model.WebService;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;

namespace Model.Komunikacja
{
	/// <summary>
	/// Each instance keeps its own cached proxy, chunk size and counters; progress, waiting and
	/// dialog hooks come from AbstractDomainClass.
	/// </summary>
	public class KomunikacjaMngNoWSE : AbstractDomainClass , IKomunikacjaMng
	{
		/// <summary>
		/// Raised only from WyswietlBladKomunikacji, and only when the user answers Yes to the
		/// unexpected-error dialog; it is checked for null before being raised.
		/// </summary>
		public static event ShowExceptionHandeler ShowExceptionEvent;


		/// <summary>
		/// Obj dostepu do DB.
		/// </summary>
		private DBKomKlient _dbKomKlient;
		/// <summary>
		/// Wielkosc wysylanych porcji danych.
		/// </summary>
		private int _iChunkSize;
		/// <summary>
		/// Liczba odebranych wiadomosci.
		/// </summary>
		private int _iNumOfRecived;
		/// <summary>
		/// Liczba wyslanych wiadomosci.
		/// </summary>
		private int _iNumOfSent;
		/// <summary>
		/// Liczba odebranych i wyslanych wiadomosci.
		/// </summary>
		private int _iNumOfRecSent;
		/// <summary>
		/// Liczba odebranychich potwierdzen.
		/// </summary>
		private int _iNumOfRecDate;
		/// <summary>
		/// Serwer komunikacji.
		/// </summary>
		private WebServerKomunikacji _servKomProxy;
		/// <summary>
		/// Zewnętrznie zarządzane wyjątki
		/// </summary>
		private bool _throwExceptions;
		/// <summary>
		/// Jeżeli true pomija sprawdzanie posiadania biletu komunikacyjnego
		/// </summary>
		private bool _testy;

		/// <summary>
		/// Akceptacja certyfikatów niepodpisanych.
		/// </summary>
		private static readonly System.Net.Security.RemoteCertificateValidationCallback _akceptujNiepodpisane =
			delegate (Object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
			{
				// Returns true for any certificate, chain and SslPolicyErrors value, so while
				// registered no server certificate is rejected. It is kept as one static instance
				// so the same delegate can be removed again in
				// AcceptOrDeniedNonSignedCertificatesWebRequest.
				return true;
			};

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public KomunikacjaMngNoWSE()
			: base()
		{
			// One client per instance; every database read and write in this class goes through
			// it, including transactions.
			_dbKomKlient = new DBKomKlient();
			// Default of 4096 bytes, replaced by settings.ChunkSize the first time ServKomProxy
			// applies settings. With 4096, a 10000-byte payload travels as 3 chunks.
			_iChunkSize = 4 * 1024;//4 kB...
		}

		/// <summary>
		/// LIczba odebranych wiadomosci.
		/// </summary>
		public int iNumOfRecived
		{
			get { return _iNumOfRecived; }
		}

		/// <summary>
		/// Liczba wyslanych wiadomosci.
		/// </summary>
		public int iNumOfSent
		{
			get { return _iNumOfSent; }
		}

		/// <summary>
		/// Liczba odebranych i wyslanych wiadomosci.
		/// </summary>
		public int iNumOfRecSent
		{
			// Reused for two counts: Odbierz increments it when a receipt confirmation fails, and
			// OdbierzWyslaneDane resets it and counts recovered sent records.
			get { return _iNumOfRecSent; }
		}

		/// <summary>
		/// Liczba odebranychich potwierdzen.
		/// </summary>
		public int iNumOfRecDate
		{
			// Incremented in SprawdzOdebranieWiadomosci and not reset anywhere in this class, so
			// the value accumulates across calls on the same instance.
			get { return _iNumOfRecDate; }
		}


		/// <summary>
		/// Zwraca proxy do web serwisu z webserwerem komunikacyjnym.
		/// </summary>
		/// <returns>Proxy do web serwisu z webserwerem komunikacyjnym.</returns>
		private WebServerKomunikacji ServKomProxy
		{
			// Getter used by every remote call: it creates the proxy on first use and reapplies
			// KomSerwSettings whenever the shared flag says the address changed.
			get
			{
				if (_servKomProxy == null)
				{
					// Setting the flag right after creation forces the settings block below to run
					// on first access, so a fresh proxy never starts without a Url.
					_servKomProxy = new WebServerKomunikacji();
					Komunikacja.Instance.AdresUrlChanged = true;
					// ORs TLS 1.2 into the process-wide ServicePointManager, keeping any protocols
					// that are already enabled.
					System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12; // używamy TSLa 1.2
				}
				//poniewaz to nie jest singleton (serwis w ktorym aktualnsc obecnosci jednej instancji jest wymagana), 
				//sprawdzamy sytuaje innaczej
				if (Komunikacja.Instance.AdresUrlChanged)
				{
					var settings = new KomSerwSettings();
					// int.Parse sits outside any try, so a non-numeric ChunkSize throws to the
					// caller of the property and leaves the flag set.
					_iChunkSize = int.Parse(settings.ChunkSize);
					try
					{
						string url = settings.Url;
						// If assigning an invalid Url throws, the catch shows a dialog and the
						// proxy keeps its previous Url.
						_servKomProxy.Url = url;
					}
					catch
					{
						onDomainDialog(this, new DomainDialogEventArgs(
																"Podany adres serwera komunikacyjnego nie jest poprawny.\n",
																"Uwaga!",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
					}
					//ustawienie serwera proxy
					if (settings.UseProxy)
					{
						try
						{
							// ---------- wczytanie ustawień proxy -------------
							WebProxy proxy = new WebProxy();
							proxy.Address = new UriBuilder("http", settings.ProxyAdres, Int32.Parse(settings.ProxyPort)).Uri;
							if (settings.UseProxyLogin)
								proxy.Credentials = new NetworkCredential(settings.ProxyLogin, settings.ProxyPassword);//wczytanie danych do uwierzytelnienia
							// Setting WebProxy.UseDefaultCredentials to true replaces the
							// Credentials assigned just above, so default credentials win when
							// both flags are set.
							if (settings.UseDefaultCredentials)
								proxy.UseDefaultCredentials = true;
							_servKomProxy.Proxy = proxy;
						}
						catch (Exception ex)
						{
							onDomainDialog(this, new DomainDialogEventArgs(
																"Ustawienia serwera proxy nie są poprawne i nie zostaną uwzględnione.\n\nSzczegóły:\n" + ex.Message,
																"Uwaga!",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
						}
					}
					// Cleared only after the URL and proxy have been applied, so later accesses
					// skip reconfiguration until someone sets the flag again.
					Komunikacja.Instance.AdresUrlChanged = false;
				}


				return _servKomProxy;

			}
		}

		/// <summary>
		/// Pobiera czas z serwera komunikacyjnego. Jesli nie udalo sie polaczyc, 
		/// zwraca czas ostatniej synchronizacji z serwerem.
		/// </summary>
		/// <param name="czas">Czas ostatniej synch.</param>
		/// <returns>Zwraca true jesli udalo sie polaczyc z serwerem.</returns>
		public bool PobierzCzas(out DateTime czas)
		{
			try
			{
				// Any exception, not only a network one, falls back to the last synchronization
				// time stored in the database, so the out value is always assigned.
				czas = ServKomProxy.PobierzCzas();
			}
			catch
			{
				czas = _dbKomKlient.PobierzCzasOstSynchronizacji();
				return false;
			}

			return true;

		}

		/// <summary>
		/// Testuje polaczenie z serwerem komunikacyjnym.
		/// </summary>
		/// <param name="settings">Ustawienia serwera komunikacyjnego.</param>
		/// <returns>Czas nadany przez serwer. Null jesli problemy z polaczeniem.</returns>
		public object TestujPolaczenie(KomSerwSettings settings,bool alternatywny)
		{
			// Forcing the flag makes the ServKomProxy access on the next step load the saved
			// settings first; the tested Url then overwrites them. The flag is cleared by that
			// access, so later calls keep using the tested address and proxy until the flag is set
			// again.
			Komunikacja.Instance.AdresUrlChanged = true;
			object result = null;

			try
			{
				ServKomProxy.Url = settings.Url;
			}
			catch
			{
				onDomainDialog(this, new DomainDialogEventArgs(
														"Podany adres serwera komunikacyjnego nie jest porawny.\n",
														"Uwaga!",
														DomainDialog.PossibleInput.OK,
														DomainDialog.Icon.Error));
				// Null here means the Url itself was rejected, before any connection attempt.
				return result;
			}

			//ustawienie serwera proxy
			if (settings.UseProxy)
			{
				try
				{
					// ---------- wczytanie ustawień proxy -------------
					WebProxy proxy = new WebProxy();
					proxy.Address = new UriBuilder("http", settings.ProxyAdres, Int32.Parse(settings.ProxyPort)).Uri;
					if (settings.UseProxyLogin)
						proxy.Credentials = new NetworkCredential(settings.ProxyLogin, settings.ProxyPassword);//wczytanie danych do uwierzytelnienia
					if (settings.UseDefaultCredentials)
						proxy.UseDefaultCredentials = true;
					// Safe to use the field directly, because the ServKomProxy access above has
					// already created the proxy.
					_servKomProxy.Proxy = proxy;
				}
				catch (Exception ex)
				{
					onDomainDialog(this, new DomainDialogEventArgs(
															"Ustawienia serwera proxy nie są poprawne i nie zostaną uwzględnione.\n\nSzczegóły:\n" + ex.Message,
															"Uwaga!",
															DomainDialog.PossibleInput.OK,
															DomainDialog.Icon.Error));
				}
			}
			try
			{
				// Every failure is swallowed, so the caller sees null for any connection problem
				// and a boxed DateTime on success.
				result = ServKomProxy.PobierzCzas();
			}
			catch (Exception)
			{
			}

			return result;
		}


		/// <summary>
		/// Wysyla wiadomosci z skrzynki nadawczej. 
		/// </summary>
		/// <returns>True jesli sie udało. Jesli false, należy wyświetlić błąd wysłania wiadomości.</returns>
		public bool Wyslij()
		{
			// Collects the GUIDs of every record waiting in the outbox and hands them to
			// WyslijWiadomosci, which does the ticket checks and sending.
			ArrayList guidyWiadomosci = _dbKomKlient.PobierzGuidyWiadomosciDoWyslania();
			return WyslijWiadomosci(guidyWiadomosci);
		}

		/// <summary>
		/// Sprawdza wazność biletu komunikacyjnego.
		/// </summary>
		/// <returns>True jesli wszystko gra, false jesli inni bilet jest zablokowany.</returns>
		public bool SprawdzBilet()
		{
			// Sends the client ID, key hash and the locally stored ticket. A reply of 1 marks the
			// ticket as invalid; any other value counts as valid.
			Guid bilet = _dbKomKlient.PobierzBilet();
			int wynik = 0;
			try
			{
				wynik = ServKomProxy.SprawdzBilet(
          Komunikacja.Instance.ClientID,
          Komunikacja.Instance.HashKlucza,
          bilet);

			}
			catch (Exception ex)
			{
				// In recovery mode this call rethrows instead of showing a dialog, so the false
				// return is reached only in normal mode.
				WyswietlBladKomunikacji(ex);
				return false;
			}

			if (wynik == 1) //nieWażny bilet komunik
			{

				// Storing the blocked ticket value locally makes later calls to WyslijWiadomosci
				// return early before any ticket check or upload.
				Komunikacja.Instance.OnKomTicektError();
				_dbKomKlient.UstawBilet(Komunikacja.Instance.ZablokowanyBilet);
				onDomainDialog(this, new DomainDialogEventArgs(
														"Nieważny bilet komunikacyjny. Komunikacja nie jest możliwa.\n" +
														"Wszytkie wiadomości ze skrzynki roboczej/nadawczej zostaną usunięte.\n\n" +
														"Skontaktuj się z administratorem.",
														"Uwaga!",
														DomainDialog.PossibleInput.OK,
														DomainDialog.Icon.Error));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sprawdza wazność biletu komunikacyjnego i ustawia nowy bilet.
		/// </summary>
		private void UstawBilet()
		{
			// Run after sending or receiving: fetches a fresh ticket for this client and stores
			// it. Failures are reported through WyswietlBladKomunikacji and, outside recovery
			// mode, do not reach the caller.
			try
			{
				Guid bilet = ServKomProxy.PobierzBilet(Komunikacja.Instance.ClientID);
				_dbKomKlient.UstawBilet(bilet);
			}
			catch (Exception ex)
			{
				WyswietlBladKomunikacji(ex);
			}

		}

		/// <summary>
		/// Wyslanie wiadomosci do wyslania, na podstawie ID wiadomosci.
		/// </summary>
		/// <param name="guidyWiadomosci">Lista guidow wiadomości do wysłania.</param>
		/// <returns>True jesli wiadomosci zostaly wyslane.</returns>
		public bool WyslijWiadomosci(ArrayList guidyWiadomosci)
		{

			// With testy set to false, the three blocks guarded by it below always run.
			bool testy = false;
			#region sprawdzanie biletu komunikacyjnego - pominięcie przy uruchamianiu serwisu
			if (testy == false)
			{
				// A locally blocked ticket makes the method report success without sending
				// anything or contacting the server.
				if (_dbKomKlient.PobierzBilet().Equals(Komunikacja.Instance.ZablokowanyBilet))
				{
					return true;
				}
			}

			#endregion

			// Progress total is the number of GUIDs; the server ticket check below happens after
			// progress has started.
			AbstractDomainClass.onProgressStart("Wysyłanie", guidyWiadomosci.Count, true, true);

			_iNumOfSent = 0;
			if (testy == false)
			{
				if (!SprawdzBilet()) return false;
			}

			foreach (Guid guid in guidyWiadomosci)
			{
				AbstractDomainClass.onProgressChanged(_iNumOfSent, KolekcjaTekstow.PodatTekst(
					KomunikacjaRodzajeTekstow.topPostep));

				byte[] dane;
				// Loads the record and its payload bytes together; the payload is used only by the
				// chunked path.
				RekordWiad rekord = _dbKomKlient.PobierzWiadomoscDoWyslania(guid, out dane);

				// Routing is by substring of NazwaKlasy, and the Trezor check comes first. The
				// results of the Trezor and Gus sends are ignored: they neither count in
				// _iNumOfSent nor stop the loop.
				if (rekord.NazwaKlasy.Contains("Trezor"))
				{
					this.WyslijWiadomoscTrezor(rekord);
				}
				else if (rekord.NazwaKlasy.Contains("PaczkaKomunikacyjnaGus"))
				{
					this.WyslijWiadomoscGus(rekord);
				}
				else
				{
					// A failed chunked send stops the loop and leaves the remaining records for a
					// later run, but the method still returns true. A success counts the record,
					// and the loop also stops when EndThreadProcess is set.
					if (WyslijWiadomoscDime(rekord, dane))
					{
						_iNumOfSent++;
						if (Komunikacja.EndThreadProcess) break;
					}
					else
					{
						break;
					}
				}
			}

			if (testy == false)
			{
				// The last-send time is moved to server time only when at least one chunked
				// message went out; OdbierzWyslaneDane later uses this time as its starting point.
				if (_iNumOfSent > 0)
				{
					DateTime now = ServKomProxy.PobierzCzas();
					_dbKomKlient.UstawOstCzasWyslania(now);
				}
				// The ticket is renewed even when nothing was sent.
				UstawBilet();
			}

			AbstractDomainClass.onProgressStop();
			return true;

		}

		/// <summary>
		/// Odbiera odpowiedzi.Odbiera tylko wiadomosci jesli jest Client.
		/// Wiadomosci przetwarza.
		/// </summary>
		/// <returns>null jesli sie nie udalo.</returns>
		public object Odbierz(bool ustawiBilet = true)
		{
			// Starts progress with a placeholder total of 10; the real total is supplied once the
			// ID list arrives.
			AbstractDomainClass.onProgressStart("Odbieranie....", 10, true, true);

			if (!SprawdzBilet())
				return null;

			// The server returns message IDs relative to this last-receive time, which is advanced
			// only after the whole batch succeeds.
			DateTime czas = _dbKomKlient.PobierzCzasOstOdbioru();
			object[] ids;
			try
			{
				ids = ServKomProxy.PobierzIdWiadomosci(Komunikacja.Instance.ClientID, Komunikacja.Instance.HashKlucza, czas);
			}
			catch (Exception ex)
			{
				WyswietlBladKomunikacji(ex);
				AbstractDomainClass.onProgressStop();
				return null;
			}

			// The first element is the server's time stamp and the rest are message Guids. A
			// 4-element array means 3 messages, handled at indexes 1 to 3.
			czas = (DateTime)ids[0];
			AbstractDomainClass.onProgressChanged(0,
				"Odbieranie....",
				ids.Length - 1);
			_iNumOfRecived = 0;

			for (int i = 1; i < ids.Length; i++)
			{
				AbstractDomainClass.onProgressChanged(_iNumOfRecived, KolekcjaTekstow.PodatTekst(
					KomunikacjaRodzajeTekstow.topPostep));
				Guid guidRekordu = (Guid)ids[i];

				// An ID that is already stored is not downloaded again but is still confirmed
				// below, so a run interrupted after saving but before confirming is completed.
				if (!_dbKomKlient.CzyOdebranoJuzTaWiadomosc(guidRekordu))
				{
					// A failed download returns null without updating the last-receive time, so
					// the same batch is requested again next time.
					RekordDanych rekordDanych = PobierzRekordDime(guidRekordu);
					if (rekordDanych == null)
						return null;

					// A missing receive date is filled with the server time stamp from this batch.
					if (rekordDanych.DataOdbioru == null || rekordDanych.DataOdbioru == DBNull.Value)
						rekordDanych.DataOdbioru = czas;
					//ustawiamy jawnie kontekst na Client
					rekordDanych.lDo = new object[1];
					rekordDanych.lDo[0] = Komunikacja.Instance.ClientID;
					rekordDanych.Status = 4;

					try
					{
						_dbKomKlient.ZapiszWiadomoscDoBazy(KonwertujZOdebranej(rekordDanych));
					}
					catch (Exception ex)
					{
						// Only the inner exception of a save error is thrown upward, so recovery
						// callers see the underlying database error.
						throw ex.InnerException;
					}


					_iNumOfRecived++;
				}

				//potwierdzamy odbiór
				try
				{
					// If confirmation fails, the GUID is stored locally for
					// ZatwNieZatwPrzyOdbieraniu to retry, and the method returns null.
					ServKomProxy.ZatwierdzPobranie(guidRekordu);
				}
				catch (Exception ex)
				{
					WyswietlBladKomunikacji(ex);
					_dbKomKlient.DodajNieZatwWiadPrzyOdbieraniu(guidRekordu);
					_iNumOfRecSent++;
					return null;
				}

				// Cancelling returns null before the last-receive time is stored, so the
				// unfinished IDs are listed again next run.
				if (Komunikacja.EndThreadProcess)
					return null;
			}

			_dbKomKlient.UstawOstCzasOdbioru(czas);
			// OdzyskajWiadomosci passes false here and renews the ticket in its own final stage
			// instead.
			if (ustawiBilet) UstawBilet();
			AbstractDomainClass.onProgressStop();
			// After receiving, this checks which of this client's sent messages the recipients
			// have collected.
			SprawdzOdebranieWiadomosci();

			return true;

		}



		/// <summary>
		/// Jeżeli wiadomosc nie może zostać przetworzona w temacie lokalnym (aplikacja nie była w rejestrze)
		/// trzeba ja zapisać do bazy jako zdraportowana i z odpowiednim stauem.
		/// </summary>
		public void ZapiszWiadomoscDoBazy(RekordWiad rekord)
		{
			// Pass-through to the database client, with no server contact.
			_dbKomKlient.ZapiszWiadomoscDoBazy(rekord);
		}

		/// <summary>
		/// Wysyla potwierdzenia odebrania wiadomosci,ktore nie zostaly dotychczas wyslane.
		/// </summary>
		public void ZatwNieZatwPrzyOdbieraniu()
		{
			// Retries in stored order and stops at the first failure, leaving that GUID and the
			// rest stored; each confirmed GUID is removed right after it succeeds.
			foreach (Guid guid in _dbKomKlient.GuidyNieZatwWiadPrzyOdbieraniu())
			{
				try
				{
					ServKomProxy.ZatwierdzPobranie(guid);
				}
				catch (Exception ex)
				{
					WyswietlBladKomunikacji(ex);
					return;
				}

				//zapisuje w bazie że dane zostay zatwierdzone
				_dbKomKlient.UsunNieZatwWiadPrzyOdbieraniu(guid);
			}
		}


		/// <summary>
		/// Odzyskuje wiadomosci z serwera komunikacyjnego w sytuacji gdy wystapi problem z aplikacją, 
		/// czyli wiadomość została odebrana, ale zapis do bazy nie wykonał sie w pełni.
		/// </summary>
		public bool OdzyskajWiadomosci2()
		{
			//żeby odebrać musimy się upewnić czy pobieramy paczki pełne, czyli nośniki z sysyemami spisowymi
			_throwExceptions = true;
			// Runs receiving, recovery of sent data, import and ticket renewal in one transaction.
			// With _throwExceptions set, any communication error rethrows instead of showing a
			// dialog, so one failure rolls back everything.
			try
			{
				Licencja.Instance.TrybOdzyskaniaPaczek = true;
				_dbKomKlient.BeginTransaction();
				// Receiving with ticket renewal enabled; the ticket is renewed once more after the
				// import below.
				if (Odbierz() == null)
				{
					throw new Exception("Błąd przy odbieraniu wiadomości.");
				}


				OdbierzWyslaneDane();

				var sysSpis = new Importer();
				sysSpis.PrzetworzSystemoweZOdbiorczej(true);

				UstawBilet();

				_dbKomKlient.CommitTransaction();
				// Raised only after the commit has succeeded.
				Komunikacja.OnTicketOK();
			}
			catch (System.Exception ex)
			{
				try
				{
					// A failing rollback is ignored so the dialog below still appears.
					_dbKomKlient.RollbackTransaction(ex);
				}
				catch { }

				// The dialog text includes at most two levels of inner exception messages.
				string msg = ex.Message;
				if (ex.InnerException != null)
				{
					msg += "\n" + ex.InnerException.Message;
					if (ex.InnerException.InnerException != null)
					{
						msg += "\n" + ex.InnerException.InnerException.Message;
					}
				}
				onDomainDialog(this, new DomainDialogEventArgs(
																"Nie udało się odzyskać wszystkich wiadomości.\n" +
																"Bilet komunikacyjny będzie nadal zablokowany.\n\n" +
																"Skontaktuj się z administratorem.\n" +
																"Szczegóły:\n" + msg,
																"Błąd!",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
				return false;
			}
			finally
			{
				// Both flags are reset on every path, so normal communication returns to
				// dialog-based error handling.
				_throwExceptions = false;
				Licencja.Instance.TrybOdzyskaniaPaczek = false;
			}
			return true;

		}

		/// <summary>
		/// Odzyskuje wiadomosci z serwera komunikacyjnego.
		/// </summary>
		public bool OdzyskajWiadomosci()
		{
			// Same steps as OdzyskajWiadomosci2, but split into three transactions, each committed
			// before the next starts; a failure in a later stage keeps the stages already
			// committed.
			_throwExceptions = true;
			// Stopped at the end on success, or inside obslugaBleduOdzyskiania on failure.
			AbstractDomainClass.onWaitingStart("Trwa odzyskanie wiadomości");

			//żeby odebrać musimy się upewnić czy pobieramy paczki pełne, czyli nośniki z sysyemami spisowymi


			//T1
			try
			{
				Licencja.Instance.TrybOdzyskaniaPaczek = true;
				_dbKomKlient.BeginTransaction();
				// Receives without renewing the ticket; the ticket is renewed only in the last
				// stage, after the import.
				if (Odbierz(false) == null)
				{
					throw new Exception("Błąd przy odbieraniu wiadomości.");
				}
				_dbKomKlient.CommitTransaction();
			}
			catch (System.Exception ex)
			{
				try
				{
					_dbKomKlient.RollbackTransaction(ex);
				}
				catch { }

				obslugaBleduOdzyskiania(ex);
				return false;

			}
			finally
			{
				_throwExceptions = false;
				Licencja.Instance.TrybOdzyskaniaPaczek = false;
			}

			//T1.75
			try
			{
				// The first finally has already reset _throwExceptions, so communication errors in
				// this stage and the next are not rethrown by WyswietlBladKomunikacji.
				Licencja.Instance.TrybOdzyskaniaPaczek = true;
				_dbKomKlient.BeginTransaction();
				OdbierzWyslaneDane();
				_dbKomKlient.CommitTransaction();
			}
			catch (System.Exception ex)
			{
				try
				{
					_dbKomKlient.RollbackTransaction(ex);
				}
				catch { }

				obslugaBleduOdzyskiania(ex);
				return false;

			}
			finally
			{
				_throwExceptions = false;
				Licencja.Instance.TrybOdzyskaniaPaczek = false;
			}

			//p2
			try
			{
				Licencja.Instance.TrybOdzyskaniaPaczek = true;
				_dbKomKlient.BeginTransaction();
				var sysSpis = new Importer();

				sysSpis.PrzetworzSystemoweZOdbiorczej(true);
				// UstawBilet reports its own errors, so a failed ticket fetch here does not roll
				// back the import.
				UstawBilet();

				_dbKomKlient.CommitTransaction();
				Komunikacja.OnTicketOK();
			}
			catch (System.Exception ex)
			{
				try { _dbKomKlient.RollbackTransaction(ex); }
				catch { }

				obslugaBleduOdzyskiania(ex);
				return false;

			}
			finally
			{
				_throwExceptions = false;
				Licencja.Instance.TrybOdzyskaniaPaczek = false;
			}

			AbstractDomainClass.onWaitingStop();
			return true;
		}

		/// <summary>
		/// Shared failure handler for the three stages: it joins up to two levels of inner
		/// exception messages and stops the waiting indicator before showing the dialog.
		/// </summary>
		private void obslugaBleduOdzyskiania(Exception ex)
		{
			string msg = ex.Message;
			if (ex.InnerException != null)
			{
				msg += "\n" + ex.InnerException.Message;
				if (ex.InnerException.InnerException != null)
				{
					msg += "\n" + ex.InnerException.InnerException.Message;
				}
			}
			AbstractDomainClass.onWaitingStop();
			onDomainDialog(this, new DomainDialogEventArgs(
																"Nie udało się odzyskać wszystkich wiadomości.\n" +
																"Bilet komunikacyjny będzie nadal zablokowany.\n\n" +
																"Skontaktuj się z administratorem.\n" +
																"Szczegóły:\n" + msg,
																"Błąd!",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
		}

		/// <summary>
		/// Odzyskuje wiadomosc z serwera nawet jesli są to wiadomości z przychodzącymi sysstemami spisowymi.
		/// </summary>
		/// <param name="guidDanych"></param>
		public void OdzyskajPaczke(Guid guidDanych)
		{
			RekordDanych rekordDanych;
			//poniewaz byla sytuacja , ze 2 odzyskania wiadomosci miały miejsce po sobie, trzbea wysledzic id ostatniej paczki
			//zeby odfiltrowac juz przetworzone systemy
			object guidOstatniejPaczki = DBNull.Value;
			Importer sysSpis = null;

			rekordDanych = PobierzWyslanyRekordDime(guidDanych);
			// A null record means a download error already handled by WyswietlBladKomunikacji;
			// here it becomes an exception.
			if (rekordDanych == null) throw new Exception("Błąd w odbieraniu wysłanej wiadomości.");


			// Status 2 marks sent data recovered from the server, in contrast to status 4 set in
			// Odbierz for received messages. The converted record is not saved to the database in
			// this method.
			rekordDanych.Status = 2;
			RekordWiad rekord = KonwertujZOdebranej(rekordDanych);


			// IndexOf > 0 requires "odzyskanie" after the first character: a name starting with it
			// does not match, while any name with a prefix before it does.
			if (rekordDanych.NazwaKlasy.IndexOf("odzyskanie") > 0)
			{
				// Pending items up to this package's arrival time are imported before the
				// package's parts are notified.
				var dane = _dbKomKlient.PobierzDoPrzetworznia(guidOstatniejPaczki, (DateTime)rekord.DataPrzyjscia);
				if (dane.Count > 0)
				{
					if (sysSpis == null)
						sysSpis = new Importer();

					sysSpis.PrzetworzWiadomosci(dane, true, true, true);
				}

				guidOstatniejPaczki = (DateTime)rekord.DataPrzyjscia;

				var paczkaNtf = new PaczkaNotifier(rekordDanych.NazwaKlasy, rekordDanych.Nazwa);
				paczkaNtf.PowiadomSkladnikiOOdzyskaniu(rekord.Dane, (DateTime)rekord.DataPrzyjscia, rekord.lDo);

			}

		}

		#region odzyskiwanie danych
		/// <summary>
		/// Odzyskuje wiadomosci wyslane.
		/// </summary>
		private void OdbierzWyslaneDane()
		{
			// The server lists data sent by this client after this time, which WyslijWiadomosci
			// advances on successful sends.
			DateTime czasOstWyslania = _dbKomKlient.PobierzCzasOstWyslania();


			// No try here: failures propagate to the recovery transaction in the caller.
			object[] danych = ServKomProxy.PobierzIdWyslanychDanych(Komunikacja.Instance.ClientID, czasOstWyslania);

			AbstractDomainClass.onProgressStart("Odzyskiwanie i przetwarzanie wysłanych wiadomości...", danych.Length);
			_iNumOfRecSent = 0;
			object guidOstatniejPaczki = DBNull.Value;
			Importer sysSpis = null;

			if (danych.Length > 0)
			{
				// The importer is created only when there is something to recover; it is used only
				// inside the loop over packages.
				sysSpis = new Importer();
			}

			// All packages are downloaded before any is processed. HashSet enumeration order is
			// not guaranteed to match download order, and a failed download adds a null that
			// throws in the loop below.
			ISet<RekordDanych> paczki = new HashSet<RekordDanych>();
			for (int i = 0; i < danych.Length; i++)
			{
				RekordDanych paczka = PobierzWyslanyRekordDime((Guid)danych[i]);
				paczki.Add(paczka);
			}

			foreach (RekordDanych rekordDanych in paczki)
			{
				AbstractDomainClass.onProgressChanged(_iNumOfRecSent, KolekcjaTekstow.PodatTekst(
					KomunikacjaRodzajeTekstow.topPostep));

				if (rekordDanych == null) throw new Exception("Błąd w odbieraniu wysłanej wiadomości.");

				// Data already present locally (by DaneID) is skipped entirely, including its
				// notification.
				if (!_dbKomKlient.CzyOdebranoJuzTakieDane(rekordDanych.DaneID))
				{
					rekordDanych.Status = 2;
					RekordWiad rekord = KonwertujZOdebranej(rekordDanych);

					_dbKomKlient.ZapiszWiadomoscDoBazy(rekord);

					_iNumOfRecSent++;
					if (rekordDanych.NazwaKlasy.IndexOf("odzyskanie") > 0)
					{
						// On the first match the lower argument is DBNull; after that it is the
						// previous recovery package's arrival time, so each call covers the items
						// between two recovery packages.
						var dane = _dbKomKlient.PobierzDoPrzetworznia(guidOstatniejPaczki, (DateTime)rekord.DataPrzyjscia);
						if (dane.Count > 0)
						{
							sysSpis.PrzetworzWiadomosci(dane, true, true, true);
						}

						guidOstatniejPaczki = (DateTime)rekord.DataPrzyjscia;
						var paczkaNtf = new PaczkaNotifier(rekordDanych.NazwaKlasy, rekordDanych.Nazwa);
						paczkaNtf.PowiadomSkladnikiOOdzyskaniu(rekord.Dane, (DateTime)rekord.DataPrzyjscia, rekord.lDo);
					}
				}
			}

			// The last-send time is reset to the current server time, so later recoveries start
			// after this point.
			czasOstWyslania = ServKomProxy.PobierzCzas();
			_dbKomKlient.UstawOstCzasWyslania(czasOstWyslania);

			AbstractDomainClass.onProgressStop();
		}

		private void logRecoverError(string msg)
		{
			// The directory is the executable path cut at its last backslash; the log file is
			// appended, not overwritten.
			string filePath = System.Windows.Forms.Application.ExecutablePath.Substring(0, System.Windows.Forms.Application.ExecutablePath.LastIndexOf('\\'));
			using (StreamWriter sw = File.AppendText(filePath + "\\" + "odzyskanie.log"))
			{
				sw.WriteLine(msg + Environment.NewLine);
			}
		}
		#endregion

		#region prywatne metody pomocnicze

		/// <summary>
		/// Wyswietla stosowny blad komunikacyjny.
		/// </summary>
		/// <param name="ex">Wyjatek do analizy.</param>
		/// <returns>True jesli to byl blad komunikacyjny lub false</returns>
		private bool WyswietlBladKomunikacji(Exception ex)
		{
			// In recovery mode the exception is rethrown, so callers that return false or null
			// never get to do so.
			if (_throwExceptions)
				throw ex;

			// Known WebException statuses get a specific dialog; other statuses fall through to
			// the authorization check and the generic dialog.
			if (ex is WebException)
			{
				WebException webEx = (WebException)ex;
				if (webEx.Status == WebExceptionStatus.TrustFailure)
				{
					onDomainDialog(this, new DomainDialogEventArgs(
																"Nie można poprawnie zweryfikować certyfikatu " +
																"serwera komunikacyjnego.\n" +
																"Skontaktuj się z administratorem.",
																"Błąd",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
					return false;
				}
				else if (webEx.Status == WebExceptionStatus.ConnectionClosed)
				{
					onDomainDialog(this, new DomainDialogEventArgs(
																"Połączenie z serwerem komunikacyjnym zostało przerwane.\n" +
																"Sprawdź stan połączenia z internetem" +
																" i spróbuj ponownie za jakiś czas.",
																"Błąd",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
					return false;
				}
				else if (webEx.Status == WebExceptionStatus.Timeout)
				{
					onDomainDialog(this, new DomainDialogEventArgs(
																"Nie można się połączyć z serwerem komunikacyjnym.\n" +
																"Sprawdź stan połączenia z internetem i spróbuj ponownie.",
																"Błąd",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
					return false;
				}
				else if (webEx.Status == WebExceptionStatus.NameResolutionFailure ||
					webEx.Status == WebExceptionStatus.ProxyNameResolutionFailure)
				{
					onDomainDialog(this, new DomainDialogEventArgs(
																"Nie można się połączyć z serwerem komunikacyjnym.\n" +
																"Adres serwera może nie być właściwy.\n" +
																"Sprawdź podany adres serwera komunikacji lub skontaktuj " +
																"się z administratorem.",
																"Błąd",
																DomainDialog.PossibleInput.OK,
																DomainDialog.Icon.Error));
					return false;
				}
			}

			// Authorization errors are recognized only by this substring in the exception message.
			if (ex.Message.IndexOf("Błąd autoryzacji") != -1)
			{
				onDomainDialog(this, new DomainDialogEventArgs(
															"Nie można się komunikować z serwerem komunikacyjnym," +
															" na podstawie wprowadzonej licenji.\n" +
															"Błąd autoryzacji.",
															"Błąd",
															DomainDialog.PossibleInput.OK,
															DomainDialog.Icon.Error));
				return false;
			}


			// Only this generic case offers to forward the exception, by raising
			// ShowExceptionEvent on Yes. Every path in this method returns false.
			if (DomainDialog.Result.Yes == onDomainDialog(this, new DomainDialogEventArgs(
				 "Wystapił nieoczekiwany błąd komunikacji.\n" + ex.Message + "\n\n" +
														  "Czy chcesz przesłać szczegółowe dane na temat powstałego błędu?",
														  "Błąd", DomainDialog.PossibleInput.YesNo, DomainDialog.Icon.Error)))
			{

				if (ShowExceptionEvent != null) ShowExceptionEvent(ex);
			}

			return false;
		}

		/// <summary>
		/// Wysyla wiadomosc o podanym ID.
		/// </summary>
		/// <param name="rekord">Rekord.</param>
		/// <param name="dane"> Dance.</param>
		/// <returns>Czy sie udalo.</returns>
		private bool WyslijWiadomoscDime(RekordWiad rekord, byte[] dane)
		{
			// Step count is chunks + 1 plus 2 preliminary steps; 10000 bytes with a 4096 chunk
			// size gives 10000/4096 = 2, so 2 + 1 + 2 = 5 steps.
			AbstractDomainClass.onSubProgressStart((dane.Length / _iChunkSize) + 1 + 2);


			object czasWyslania = null;
			try
			{
				AbstractDomainClass.onSubProgressChanged(1);
				// Sends the record's fields first. A non-null time returned here skips the chunked
				// upload and the record is marked confirmed with that time; null means the payload
				// must be uploaded.
				czasWyslania = ServKomProxy.WyslijWiadomosc(Komunikacja.Instance.ClientID, Komunikacja.Instance.HashKlucza, KonwertujDoWyslania(rekord));
			}
			catch (Exception ex)
			{
				WyswietlBladKomunikacji(ex);
				return false;
			}


			if (czasWyslania == null)
			{

				try
				{
					//wysyla wiadomosc
					AbstractDomainClass.onSubProgressChanged(2);

					// Starts at 2 because steps 1 and 2 were already reported above.
					int zKt = 2; //zmienna pomocnicza - informuje o postepie przesylania danych
					int pozycja = 0;
					while (pozycja < dane.Length)
					{
						zKt++;
						AbstractDomainClass.onSubProgressChanged(zKt, rekord.Nazwa);
						// For 10000 bytes the chunks start at offsets 0, 4096 and 8192 with
						// lengths 4096, 4096 and 1808. The last argument is true only for the
						// first chunk. An empty payload skips the loop and goes straight to
						// confirmation.
						int wysBytow = Math.Min((dane.Length - pozycja), _iChunkSize);//ile bajtow jest do przeslania
						byte[] dataPart = new byte[wysBytow];//wielkosc tablicy = iChunkSize
						Array.Copy(dane, pozycja, dataPart, 0, wysBytow);//skopiowanie
						//czesci tablicy
						ServKomProxy.WyslijDaneWiadomosciBezDIME(rekord.DaneID, dataPart, pozycja, pozycja == 0);
						pozycja += _iChunkSize;
					}
					// The confirmation returns the server time that is stored as the sending time.
					czasWyslania = ServKomProxy.ZatwierdzWyslanieWiadomosci(rekord.DaneID);

				}

				catch (Exception ex)
				{
					WyswietlBladKomunikacji(ex);
					return false;
				}

				_dbKomKlient.UstawStatusNaZatwierdzona(rekord.DaneID, (DateTime)czasWyslania);
			}
			else
			{
				_dbKomKlient.UstawStatusNaZatwierdzona(rekord.DaneID, (DateTime)czasWyslania);
			}

			// When the class name contains "powiadom", its parts are notified with the raw payload
			// and the sending time.
			if (rekord.NazwaKlasy.IndexOf("powiadom") != -1)
			{
				var paczkaNtf = new PaczkaNotifier(rekord.NazwaKlasy, rekord.Nazwa);
				paczkaNtf.PowiadomSkladnikiOWyslaniu(dane, (DateTime)czasWyslania, rekord.lDo);
			}

			return true;
		}

		/// <summary>
		/// Odbiera porcja wiadomosci o danym ID i konsoliduje je w calosc.
		/// </summary>
		/// <param name="guidWiadomosci"> Guid wiadomosci.</param>
		/// <returns>Wiadomosc lub null jesli blad.</returns>
		private RekordDanych PobierzRekordDime(Guid guidWiadomosci)
		{
			RekordDanych rekordDanych = null;
			try
			{
				// Fetches the record's fields first; DataSize gives the total payload length to
				// fetch in chunks.
				rekordDanych = ServKomProxy.PobierzWiadomosc(guidWiadomosci);
				if (rekordDanych == null)
					return null;
				

				AbstractDomainClass.onSubProgressStart((rekordDanych.DataSize / _iChunkSize) + 1);
				int zKt = 0; //zmienna pomocnicza - informuje o postepie pobierania danych
				byte[] allData = new byte[rekordDanych.DataSize];
				int pozycja = 0;
				while (pozycja < rekordDanych.DataSize)
				{
					AbstractDomainClass.onSubProgressChanged(zKt++, rekordDanych.Nazwa);
					int pobBajtow = Math.Min((rekordDanych.DataSize - pozycja), _iChunkSize);//ile bajtow jeszcze obilora
					var dataPart = ServKomProxy.PobierzDaneWiadomosciBezDIME(rekordDanych.DaneID, pozycja, pobBajtow);
					// Copies exactly the requested byte count from each returned chunk into the
					// assembled buffer. For a 5000-byte payload that is 4096 bytes at offset 0 and
					// 904 at offset 4096.
					Array.Copy(dataPart, 0, allData, pozycja, pobBajtow);
					pozycja += _iChunkSize;

				}
				// Extra tick so the sub-progress reaches its last step after the final chunk.
				AbstractDomainClass.onSubProgressChanged(zKt++, rekordDanych.Nazwa);
				rekordDanych.Dane = allData;
			}
			catch (Exception ex)
			{
				WyswietlBladKomunikacji(ex);
				return null;
			}
			return rekordDanych;
		}


		/// <summary>
		/// Sprawdza, czy wiadomosci z listy w bazie zostaly odebrane przez odbiorcow. Progres handling w srodku.
		/// </summary>
		private void SprawdzOdebranieWiadomosci()
		{
			//wszystkie pobrane ID z bazy
			ArrayList temp = _dbKomKlient.PobierzIdDoSprOdbioru();

			// Batch size for each server query.
			int maxOneCheckSize = 1000;//wieksze porcje psuja dataset przy pobieraniu
			object[] ids = temp.ToArray();
			object[] partOfIds = new object[maxOneCheckSize];
			// Parallel to ids: each slot receives the receive date returned for the ID at the same
			// index.
			object[] datesC = new object[ids.Length];

			//calkowita ilosc porcji
			int iPack = (ids.Length / maxOneCheckSize) + (ids.Length / maxOneCheckSize) + 2;
			// iPack is 2·(n/1000) + 2; for 2500 IDs that is 6, matching 3 ticks in the batch loop
			// and 3 in the update loop (i = 0, 1000 and 2000).
			if (ids.Length > 0)
			{
				AbstractDomainClass.onProgressStart("Sprawdzanie odbioru wysłanych...", iPack);
			}
			try
			{
				// Holds the start offset of the current batch within ids.
				int currIgnoreAttribute = 0;
				while (currIgnoreAttribute < ids.Length)
				{
					AbstractDomainClass.onProgressChanged();
					int ileZostalo = ids.Length - currIgnoreAttribute;
					int ileBedzie = maxOneCheckSize;
					// The last batch gets a smaller array so the server receives exactly the
					// remaining IDs; 2500 IDs are sent as 1000, 1000 and 500.
					if (maxOneCheckSize > ileZostalo)
					{
						ileBedzie = ileZostalo;
						partOfIds = new object[ileBedzie];
					}
					//wykopiowanie id paczek ktore maja byc sprawdzone
					Array.Copy(ids, currIgnoreAttribute, partOfIds, 0, ileBedzie);
					//partOfIds to sa identyfikatory tych danych co mielismy wyslac.
					//teraz sprawdzamy czy ktos z nimi zdążył sie skomunikować
					ServKomProxy.SprawdzDatyOdbioru(partOfIds).CopyTo(datesC, currIgnoreAttribute);
					// Each batch's dates are copied into datesC at the same offset as the batch,
					// so both arrays stay aligned.
					currIgnoreAttribute += maxOneCheckSize;
				}
			}

			catch (Exception ex)
			{
				// A failure in any batch discards the dates already fetched; nothing is updated
				// locally.
				WyswietlBladKomunikacji(ex);
				return;
			}

			//zaktualizowanie daty u nas tylko jeśli wiadomość została odebrana
			for (int i = 0; i < ids.Length; i++)
			{
				// A null date means the recipient has not collected the message yet, so its local
				// record is left as it is.
				if (datesC[i] != null)
				{
					_dbKomKlient.UstawDateOdbioru((Guid)ids[i], (DateTime)datesC[i]);
					_iNumOfRecDate++;
				}
				if (i % maxOneCheckSize == 0)
				{
					AbstractDomainClass.onProgressChanged();
				}
			}

			AbstractDomainClass.onProgressStop();


		}


		/// <summary>
		/// Daje wiadomość o danym identyfikatorze i gui. Wiadomość zostanie konsolidowana.
		/// Progress handling w srodku.
		/// </summary>
		/// <param name="guidDanych">Id wiadomości.</param>
		/// <returns>Wiadomość lub null jeśli błąd.</returns>
		private RekordDanych PobierzWyslanyRekordDime(Guid guidDanych)
		{
			RekordDanych rekordDanych = null;
			try
			{
				// Looks the message up by data ID rather than message ID; used for recovering data
				// this client sent.
				rekordDanych = ServKomProxy.PobierzWiadDlaDanych(guidDanych);
				if (rekordDanych == null)
					return null;


				// Works the same way as PobierzRekordDime, but computes the step count in long
				// arithmetic and reports no final tick.
				AbstractDomainClass.onSubProgressStart((int)(((long)rekordDanych.DataSize / (long)_iChunkSize) + 1));
				int zKt = 0; //zmienna pomocnicza - informuje o postepie pobierania danych
				byte[] allData = new byte[rekordDanych.DataSize];
				int pozycja = 0;
				while (pozycja < (long)rekordDanych.DataSize)
				{
					AbstractDomainClass.onSubProgressChanged(zKt++, rekordDanych.Nazwa);
					int pobBajtow = Math.Min((int)((long)rekordDanych.DataSize - (long)pozycja), _iChunkSize);//ile bajtow jeszcze obilora
					var dataPart = ServKomProxy.PobierzDaneWiadomosciBezDIME(rekordDanych.DaneID, pozycja, pobBajtow);
					Array.Copy(dataPart, 0, allData, pozycja, pobBajtow);
					pozycja += _iChunkSize;

				}
				rekordDanych.Dane = allData;
			}
			catch (Exception ex)
			{
				WyswietlBladKomunikacji(ex);
				return null;
			}
			return rekordDanych;
		}

		/// <summary>
		/// Zmienia strukture RekordWiad na RekordDanych.
		/// </summary>
		/// <param name="wiadomosc">Rekord do przekodowania.<</param>
		/// <returns>Nowy rekord.</returns>
		private RekordDanych KonwertujDoWyslania(RekordWiad wiadomosc)
		{
			// lDo and lIDs must be non-null ArrayLists, because ToArray is called on both.
			return new RekordDanych
			{
				Dane = wiadomosc.Dane,
				DaneID = wiadomosc.DaneID,
				UserID = wiadomosc.UserID,
				DataOdbioru = wiadomosc.DataOdbioru,
				DataPrzyjscia = wiadomosc.DataPrzyjscia,
				lDo = wiadomosc.lDo.ToArray(),
				lIDs = wiadomosc.lIDs.ToArray(),
				Od = wiadomosc.Od,
				Opis = wiadomosc.Opis,
				Podpis = wiadomosc.Podpis,
				Status = wiadomosc.Status,
				Nazwa = wiadomosc.Nazwa,
				NazwaKlasy = wiadomosc.NazwaKlasy,
				Wersja = wiadomosc.Wersja,
				Zawartosc = wiadomosc.Zawartosc
			};
		}

		/// <summary>
		/// Zmienia strukture RekordDanych na RekordWiad.
		/// </summary>
		/// <param name="wiadomosc">Rekord do przekodowania.<</param>
		/// <returns>Nowy rekord.</returns>
		private RekordWiad KonwertujZOdebranej(RekordDanych wiadomosc)
		{

			// The wire arrays are wrapped in new ArrayLists, and new ArrayList throws
			// ArgumentNullException if lDo or lIDs is null.
			return new RekordWiad
			{
				Dane = wiadomosc.Dane,
				DaneID = wiadomosc.DaneID,
				UserID = wiadomosc.UserID,
				DataOdbioru = wiadomosc.DataOdbioru,
				DataPrzyjscia = wiadomosc.DataPrzyjscia,
				lDo = new ArrayList(wiadomosc.lDo),
				lIDs = new ArrayList(wiadomosc.lIDs),
				Od = wiadomosc.Od,
				Opis = wiadomosc.Opis,
				Podpis = wiadomosc.Podpis,
				Status = wiadomosc.Status,
				Nazwa = wiadomosc.Nazwa,
				NazwaKlasy = wiadomosc.NazwaKlasy,
				Wersja = (wiadomosc.Wersja),
				Zawartosc = (wiadomosc.Zawartosc)
			};
		}

		public void AcceptOrDeniedNonSignedCertificatesWebRequest(bool accept)
		{
			// Changes process-wide validation. Each call with true adds another copy of the
			// delegate, and each call with false removes one copy.
			if (accept)
			{
				System.Net.ServicePointManager.ServerCertificateValidationCallback += _akceptujNiepodpisane;
			}
			else
			{
				System.Net.ServicePointManager.ServerCertificateValidationCallback -= _akceptujNiepodpisane;
			}
		}

		public string SprawdzStatusSprawozdaniaTrezor(string nrRef, string kodDokumentu)
		{
			// Built fresh on each call, so current Trezor credentials and the Url are read at call
			// time.
			KomSerwSettings settings = new KomSerwSettings();

			Model.TrezorWebReference.naglowek nag = new Model.TrezorWebReference.naglowek
			{
				identyfikatorSystemu = settings.TrezorIdSystemu,
				login = settings.TrezorLogin,
				haslo = settings.TrezorHaslo,
				kodDokumentu = kodDokumentu
			};

			Model.TrezorWebReference.Trezor3Dokumenty ws = new Model.TrezorWebReference.Trezor3Dokumenty();
			// 20000 ms gives a 20-second limit on the call.
			ws.Timeout = 20000;
			ws.Url = settings.TrezorUrl;

			ws.naglowekValue = nag;


			System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;

			Model.TrezorWebReference.sprawdzStatusResponse odp;
			try
			{
				odp = ws.sprawdzStatus(new Model.TrezorWebReference.sprawdzStatus
				{
					numerReferencyjny = nrRef
				});

				// Any status other than "Blad" returns the second response item as text; "Blad"
				// treats the first item as the error details. Both failure paths return an empty
				// string.
				if (odp.status != "Blad")
				{
					return odp.Items[1].ToString();
				}
				else
				{
					Model.TrezorWebReference.sprawdzStatusResponseBlad odpBlad = (Model.TrezorWebReference.sprawdzStatusResponseBlad)odp.Items[0];

					onDomainDialog("Wystąpił problem w czasie sprawdzania statusu sprawozdania (kod błędu: " + odpBlad.kodBledu
							 + " opis błędu: " + odpBlad.opisBledu + ")",
						Common.DomainDialog.MessageType.error);
					return string.Empty;
				}
			}
			catch (Exception ex)
			{
				onDomainDialog("Wystąpił problem w czasie sprawdzania statusu sprawozdania dla dysponenta\n" + ex.Message,
					Common.DomainDialog.MessageType.error);
				return string.Empty;
			}
		}

		public bool WyslijWiadomoscTrezor(RekordWiad rekordWiadomosci)
		{

			#region deserializacja paczki komunikacyjnej trezoru
			KomSerwSettings settings = new KomSerwSettings();
			System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(PaczkaKomunikacyjnaTrezor));
			// Zawartosc must hold XML for PaczkaKomunikacyjnaTrezor; deserialization sits outside
			// the try, so malformed content throws to WyslijWiadomosci.
			PaczkaKomunikacyjnaTrezor paczka = (PaczkaKomunikacyjnaTrezor)xmlSer.Deserialize(System.Xml.XmlReader.Create(
				new StringReader(rekordWiadomosci.Zawartosc)));
			#endregion

			#region przygotowanie webservices Trezor
			Model.TrezorWebReference.naglowek nag = new Model.TrezorWebReference.naglowek
			{
				identyfikatorSystemu = settings.TrezorIdSystemu,
				login = settings.TrezorLogin,
				haslo = settings.TrezorHaslo,
				kodDokumentu = paczka.KodDokumentu
			};

			Model.TrezorWebReference.Trezor3Dokumenty ws = new Model.TrezorWebReference.Trezor3Dokumenty();
			ws.Timeout = 20000;
			ws.Url = settings.TrezorUrl;

			ws.naglowekValue = nag;
			#endregion

			System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12; // używamy TSLa 1.2

			Model.TrezorWebReference.przeslijDokumentResponse odp;

			try
			{
				odp = ws.przeslijDokument(new Model.TrezorWebReference.przeslijDokument
				{
					dokument = rekordWiadomosci.Dane
				});
			}
			catch (Exception ex)
			{
				onDomainDialog("Wystąpił problem w czasie wysyłania sprawozdania dla dysponenta\n" + ex.Message,
					Common.DomainDialog.MessageType.error);
				return false;
			}

			// A null response returns true without changing any stored state.
			if (odp != null)
			{
				if (odp.status != "Blad")
				{

					// The report is created by reflection from the type name with the report ID as
					// constructor argument; if TypSprawozdania does not resolve, Activator throws.
					Model.Sprawozdania.SprawozdanieDysponent sp = (Model.Sprawozdania.SprawozdanieDysponent)
								Activator.CreateInstance(Type.GetType(paczka.TypSprawozdania),
									new object[] { paczka.SprawozdanieId });
					if (sp != null)
					{
						// The status query is not inside a try, so its failure propagates after
						// the document has already been accepted.
						Model.TrezorWebReference.sprawdzStatusResponse odp2 = ws.sprawdzStatus(new Model.TrezorWebReference.sprawdzStatus
						{
							numerReferencyjny = odp.Item.ToString()
						});

						DateTime now = DateTime.Now;
						// "Nowy" stays as the status when the status query itself reports an
						// error.
						string status = "Nowy";

						if (odp2.status != "Blad")
						{
							status = odp2.Items[1].ToString();
						}

						sp.UstawDaneTrezor(now, odp.Item, status, settings.TrezorWysylajPodpis);
						// Order matters: the report is given its Trezor data, the message is
						// marked confirmed, and only then is the report saved.
						_dbKomKlient.UstawStatusNaZatwierdzona(rekordWiadomosci.DaneID, now);
						sp.ZapiszDane();


						// The report is marked as sent only when the RIO and Trezor dates are set
						// and the JST date is empty.
						if (sp.DataWyslaniaDoRIO.ToString() != string.Empty
							 && sp.DataWyslaniaTrezor.ToString() != string.Empty
							 && sp.DataWyslaniaJST.ToString() == string.Empty)
						{
							sp.WyslanoSkladnik(now, null, null);
						}
					}
				}
				else
				{
					Model.TrezorWebReference.przeslijDokumentResponseBlad odpBlad = (Model.TrezorWebReference.przeslijDokumentResponseBlad)odp.Item;

					onDomainDialog("Wystąpił problem w czasie wysyłania sprawozdania dla dysponenta (kod błędu: " + odpBlad.kodBledu
								   + " opis błędu: " + odpBlad.opisBledu + ")",
						Common.DomainDialog.MessageType.error);

					return false;

				}
			}


			return true;
		}

		public bool TrezorTest(KomSerwSettings settings, out Exception exception)
		{

			#region przygotowanie webservices Trezor
			Model.TrezorWebReference.naglowek nag = new Model.TrezorWebReference.naglowek
			{
				identyfikatorSystemu = settings.TrezorIdSystemu,
				login = settings.TrezorLogin,
				haslo = settings.TrezorHaslo,
				kodDokumentu ="unknown"
			};

			Model.TrezorWebReference.Trezor3Dokumenty ws = new Model.TrezorWebReference.Trezor3Dokumenty();
			ws.Timeout = 20000;
			ws.Url = settings.TrezorUrl;
			ws.naglowekValue = nag;
			#endregion

			System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12; // używamy TSLa 1.2

			try
			{
				// Success means only that the call returned without throwing; the response content
				// is not inspected.
				var response = ws.sprawdzStatus(new Model.TrezorWebReference.sprawdzStatus
				{
					numerReferencyjny = "1234567890"  // test połączenia
				});
			}
			catch (Exception ex)
			{
				exception = ex;
				return false;
			}

			exception = null;
			return true;			
		}

		public bool GusTest(KomSerwSettings settings, out Exception exception)
		{

			try
			{
				// Any exception from constructing the client or from Test is returned through the
				// out parameter.
				Model.Sprawozdania.ApiGus.ApiGusKlient klient = new Sprawozdania.ApiGus.ApiGusKlient(settings.GusUrl, settings.GusLogin, settings.GusHaslo);
				klient.Test();
			}
			catch (Exception ex)
			{
				exception = ex;
				return false;
			}

			exception = null;
			return true;
		}

		public bool WyslijWiadomoscGus(DBWrapper.Komunikacja.RekordWiad rekordWiadomosci)
		{
			KomSerwSettings settings = new KomSerwSettings();

			#region deserializacja paczki komunikacyjnej Gus
			System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(PaczkaKomunikacyjnaGus));
			PaczkaKomunikacyjnaGus paczka = (PaczkaKomunikacyjnaGus)xmlSer.Deserialize(System.Xml.XmlReader.Create(
				new StringReader(rekordWiadomosci.Zawartosc)));
			#endregion

			#region przygotowania klienta Gus API
			// Created with the parameterless constructor, unlike GusTest, which passes Url and
			// credentials from settings.
			Model.Sprawozdania.ApiGus.ApiGusKlient gus = new Model.Sprawozdania.ApiGus.ApiGusKlient();
			#endregion

			try
			{
				// The payload is uploaded under the package's file name with ".zip" appended.
				gus.Wyslij(paczka.NazwaPliku + ".zip", rekordWiadomosci.Dane);
			}
			catch (Exception ex)
			{
				onDomainDialog("Wystąpił problem w czasie wysyłania sprawozdania do GUS\n" + ex.Message,
					Common.DomainDialog.MessageType.error);
				return false;
			}

			// ------------ zaznaczamy w bd, że dana paczka została wysłana ------
			Model.Sprawozdania.Sprawozdanie sp = (Model.Sprawozdania.Sprawozdanie)
					Activator.CreateInstance(Type.GetType(paczka.TypSprawozdania),
						new object[] { paczka.SprawozdanieId });

			if (sp != null)
			{

				DateTime now = DateTime.Now;
				sp.UstawDaneGus(now);
				_dbKomKlient.UstawStatusNaZatwierdzona(rekordWiadomosci.DaneID, now);
				sp.ZapiszDane();

				// Dispatcher reports also require a Trezor sending date before being marked as
				// sent; other reports need only the RIO date with an empty JST date.
				if (sp is Model.Sprawozdania.SprawozdanieDysponent)
				{
					if (sp.DataWyslaniaDoRIO.ToString() != string.Empty
						 && sp.DataWyslaniaTrezor.ToString() != string.Empty
						 && sp.DataWyslaniaJST.ToString() == string.Empty)
					{
						sp.WyslanoSkladnik(now, null, null);
					}
				}
				else
				{
					if (sp.DataWyslaniaDoRIO.ToString() != string.Empty
						&& sp.DataWyslaniaJST.ToString() == string.Empty)
					{
						sp.WyslanoSkladnik(now, null, null);
					}
				}
			}

			return true;
		}

		#endregion
	}
}
