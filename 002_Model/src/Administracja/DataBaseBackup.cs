/*
 * Drives SQL Server maintenance for the application. A DataBaseBackup object is configured through
 * its properties, and Run then uses the Action code to choose between scheduling a backup job,
 * taking a backup, restoring one, shrinking the database, or rebuilding indexes and statistics.
 * Every database step is delegated to the DBDataBaseBackup wrapper held in _dbBackup. This class
 * adds user prompts, domain dialogs and progress reporting through AbstractDomainClass.
 * Percentages raised by the wrapper during long operations are forwarded to the same progress bar.
 * AutoBackup builds on it: it fills in a disk backup with a generated file name and runs it
 * without asking the user.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBWrapper;
using ICSharpCode.SharpZipLib.Tar;
using Model.EF;
using Model.Failures;
using DBWrapper.Administracja;
using Model.Common;

namespace Model.Administracja
{
	/// <summary>
	/// Holds the settings of one maintenance request. The properties must be set before Run,
	/// because each operation reads the fields at the moment it is called.
	/// </summary>
	public class DataBaseBackup : Element
	{

		private DBDataBaseBackup _dbBackup;

		public DataBaseBackup()
		{
			// The same wrapper instance is stored both as the base dbWrapper and as _dbBackup, so
			// base-class database calls and the backup calls here share one object. The progress
			// handler is attached once, for the object's whole lifetime.
			dbWrapper = _dbBackup = new DBDataBaseBackup();
			_dbBackup.PercentProgress += _dbBackup_PercentProgress;

			// These defaults apply when the caller sets nothing: a fixed name, description and
			// file path, with overwriting of an existing backup file enabled.
			_backupName = "BackupRIO";
			_backupDescription = "Kopia bazy RIO";
			_backupFileName = @"c:\RIObck.bak";
			_overrideBackupFile = true;

		}

		private bool _partialBackup;
		public bool PartialBackup
		{
			get { return _partialBackup; }
			set { _partialBackup = value; }
		}

		bool _overrideBackupFile;
		public bool OverrideBackupFile
		{
			get { return _overrideBackupFile; }
			set { _overrideBackupFile = value; }
		}
		
		/// <summary>
		/// When true (the default), CreateBackup asks the user before overwriting an existing file.
		/// It only has an effect while OverrideBackupFile is also true.
		/// </summary>
		private bool _pytajCzyZastąpicWybranyPlik =true;
		public bool PytajCzyZastąpicWybranyPlik
		{
			get { return _pytajCzyZastąpicWybranyPlik; }
			set { _pytajCzyZastąpicWybranyPlik = value; }
		}


		/// <summary>
		/// Holds the result of the last CreateBackup or RestoreFromBackup call. It is false on a
		/// fresh object and stays unchanged when CreateBackup is cancelled at the overwrite prompt.
		/// </summary>
		private bool _BCPresult;
		public bool BackupResult
		{
			get { return _BCPresult; }
		}

		string _backupName;
		public string BackupName
		{
			get { return _backupName; }
			set { _backupName = value; }
		}

		string _backupDescription;
		public string BackupDescription
		{
			get { return _backupDescription; }
			set { _backupDescription = value; }
		}

		string _backupFileName;
		public string BackupFileName
		{
			get { return _backupFileName; }
			set { _backupFileName = value; }
		}

		string _jobName;
		public string JobName
		{
			get { return _jobName; }
			set { _jobName = value; }
		}

		/// <summary>
		/// Position of the backup set inside the backup file to restore. RestoreFromBackup raises
		/// any value below 1 to 1.
		/// </summary>
		int _backupFileNameNumber;
		public int BackupFileNameNumber
		{
			get { return _backupFileNameNumber; }
			set { _backupFileNameNumber = value; }
		}

		DateTime _scheduleTime;
		public DateTime ScheduleTime
		{
			get { return _scheduleTime; }
			set { _scheduleTime = value; }
		}

		int _action;
		/// <summary>
		/// -1 - schedule creation (new job)
		/// 0 - create backup
		/// 1 - restore from backup
		/// </summary>
		public int Action
		{
			get { return _action; }
			set { _action = value; }
		}

		private bool _properBackupFile;
		public bool ProperBackupFile
		{
			set { _properBackupFile = value; }
		}

		private string _rodzaj;
		public string Rodzaj
		{
			get { return _rodzaj; }
			set { _rodzaj = value; }
		}

		private int _interval;
		public int Interwal
		{
			get { return _interval; }
			set { _interval = value; }
		}


		private string _nazwaSerwera;
		public string NazwaSerwera
		{
			get { return _nazwaSerwera; }
			set { _nazwaSerwera = value; }
		}


		private string _nazwaBazy;
		public string NazwaBazy
		{
			get { return _nazwaBazy; }
			set { _nazwaBazy = value; }
		}

		/// <summary>
		/// Passed unchanged to both the backup call and the schedule call of the wrapper.
		/// AutoBackup sets it to 1, which its own comment calls disk.
		/// </summary>
		private int _backupType;
		public int TypBackupu
		{
			get { return _backupType; }
			set { _backupType = value; }
		}
        
		/// <summary>
		/// Dispatches on Action: -1 schedules, 0 backs up, 1 restores, 2 shrinks, 3 rebuilds
		/// indexes and statistics, and any other value does nothing. Only the restore path checks
		/// that the name and description are not empty, and it stops with an error dialog before
		/// touching the database.
		/// </summary>
		public void Run()
		{
            if (Action == -1)
            {
                CreateSchedule();
                return;
            }

            if (Action == 0)
            {
                CreateBackup();
                return;
            }

            if (Action == 1)
            {
                if (_backupName == String.Empty)
                {
                    onDomainDialog("Nazwa kopii bazy danych nie może być pusta.", DomainDialog.MessageType.error);
                    return;
                }
                if (_backupDescription == String.Empty)
                {
                    onDomainDialog("Opis kopii bazy danych nie może być pusty.", DomainDialog.MessageType.error);
                    return;
                }
                RestoreFromBackup();
                return;
            }

            if (Action == 2)
            {
                ShrinkDataBase();
			    return;
            }
            if (Action == 3)
            {
                RebuildIndexAndStatistics();
                return;
            }
        }

		/// <summary>
		/// Usuwa harmonogram z sql servera
		/// </summary>
		/// <param name="HarmongramName">Nazwa harmonogramu do usunięcia</param>
		public void UsunHarmonogram(string HarmongramName, string NazwaSerwera)
		{
			_dbBackup.UsunHarmonogram(HarmongramName, NazwaSerwera);
		}

		public DataTable ListaHarmonogramow(string NazwaTabeli)
		{

			return _dbBackup.ListaHarmonogramow(NazwaTabeli);
		}

		/// <summary>
		/// The steps run in this order: optional overwrite prompt, removal of every lock row, the
		/// backup itself, a result dialog, and finally reinsertion of the removed locks from the
		/// rows read at the start.
		/// </summary>
		public void CreateBackup()
		{
            // The question is asked only when overwriting is enabled, prompting is enabled and the
            // target file already exists. Answering No returns before any lock is removed, so
            // there is nothing to put back.
            if (OverrideBackupFile && _pytajCzyZastąpicWybranyPlik)
                if (_dbBackup.fileExist(_backupFileName))
                    if (MessageBox.Show("Czy chcesz zastąpić wybrany plik kopii bazy danych?", "",MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

            // The lock rows are read once and kept in blokady. This in-memory table is the only
            // source used later to reinsert the same locks with their original IDs, users, dates
            // and referenced objects.
            DBBlokada db = new DBBlokada();

		    var blokady = db.PodajBlokady();
			if(blokady.Rows.Count>0)
			{
                 foreach (DataRow item in blokady.Rows)
                {
                          new Blokada((Guid)item[NameFactory.ad_Blokada.ID]).Usun();
                }
			}

            // Progress is opened at 100 steps. Intermediate values come from
            // _dbBackup_PercentProgress while CreateCompleteBackup runs, and 100 is reported just
            // before the bar is closed.
            AbstractDomainClass.onProgressStart("Trwa tworzenie kopii bazy danych...", 100, true);
            _BCPresult = _dbBackup.CreateCompleteBackup(_backupName, _backupDescription, _backupFileName, _overrideBackupFile, _backupType);
			AbstractDomainClass.onProgressChanged(100);
            AbstractDomainClass.onProgressStop();


		    if (_BCPresult)
		    {
		        onDomainDialog("Baza danych została zarchiwizowana. Plik z kopią bazy danych: " + _backupFileName, DomainDialog.MessageType.information);
		        
		    }
		    else
		    {
		        onDomainDialog("Archiwizacja danych nie powiodła się", DomainDialog.MessageType.information);
		    }
            // Locks are reinserted whether the backup succeeded or failed.
            if (blokady.Rows.Count>0)
            {
                foreach (DataRow item in blokady.Rows)
                {
                    db.InsertBlokadyPoBackup((Guid)item[NameFactory.ad_Blokada.ID],
                        (Guid)item[NameFactory.ad_Blokada.UzytkownikID],
                        (DateTime)item[NameFactory.ad_Blokada.DataUstawienia],
                        Convert.ToByte(item[NameFactory.ad_Blokada.BlokadaLogowania]),
                        item[NameFactory.ad_Blokada.SprawozdanieID],
                        item[NameFactory.ad_Blokada.DokumentID],
                        item[NameFactory.ad_Blokada.ZalacznikID],
                        item[NameFactory.ad_Blokada.ZalacznikiSum]);
                            
                }
            }

		}

		/// <summary>
		/// The interval is handed over as decimal text, so 7 becomes "7"; all other settings go to
		/// the wrapper as they are. Only the progress bar wraps the call, and no result dialog
		/// follows.
		/// </summary>
		public void CreateSchedule()
		{
		    
		    // The job description depends on the licensed unit type: JO gets "Backup_SOLTENORBestia",
		    // every other type gets "Backup_Bestia".
		    string jobDescription = Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.JO ? "Backup_SOLTENORBestia" : "Backup_Bestia";

            AbstractDomainClass.onProgressStart("Trwa tworzenie harmonogramu...", 100, true);
			_dbBackup.CreateSchedule(_scheduleTime, _backupFileName, _jobName,_interval.ToString(), _rodzaj, _nazwaSerwera, _nazwaBazy, _backupType, jobDescription, _overrideBackupFile);
            AbstractDomainClass.onProgressChanged(100);
            AbstractDomainClass.onProgressStop();
		}



		/// <summary>
		/// Restore always asks the wrapper to overwrite the existing database. Both outcomes end
		/// with a message telling the user the application will now close.
		/// </summary>
		public void RestoreFromBackup()
		{
		    bool overrideDatabase = true;


            if (_backupFileNameNumber < 1) _backupFileNameNumber = 1;

            AbstractDomainClass.onProgressStart("Trwa przywracanie kopii bazy danych...", 100, true);
            /*Wywoluje w tym miejscu, aby na pasku byla wartosc 0.*/
            AbstractDomainClass.onProgressChanged(0,_backupFileName,100);


			// The result is kept locally to pick the dialog and also in _BCPresult, so
			// BackupResult reflects the restore.
			bool result = _BCPresult = _dbBackup.RestoreCompleteBackup(_backupFileName, _backupFileNameNumber, overrideDatabase);
				
			AbstractDomainClass.onProgressChanged(100);
            AbstractDomainClass.onProgressStop();


				if (result)
				{
				    onDomainDialog("Baza danych została przywrócona. Aplikacja zostanie teraz zamknięta.", DomainDialog.MessageType.information);
				}
				else
				{
					onDomainDialog("Przywracanie bazy danych nie powiodło się. Aplikacja zostanie teraz zamknięta.", DomainDialog.MessageType.information);
				}
		}

		/// <summary>
		/// The sizes before and after are read from the wrapper only after a successful shrink.
		/// They are shown with at most two decimals, so 123.456 appears as 123.46.
		/// </summary>
		public void ShrinkDataBase()
		{
			if (_dbBackup.ShrinkDataBase())
			{
				onDomainDialog("Baza danych została uporządkowana. \n" + "Rozmiar bazy przed: " + string.Format("{0:0.##}", _dbBackup.SizeBefore) + " MB \n" + "Rozmiar bazy po: " + string.Format("{0:0.##}", _dbBackup.SizeAfter) + " MB ", DomainDialog.MessageType.information);
			}
			else
			{
				onDomainDialog("Operacja nie powiodła się", DomainDialog.MessageType.information);
			}
		}

		public void RebuildIndexAndStatistics()
		{
			// Any answer other than Yes cancels before the wrapper is called. No result is checked
			// afterwards; the completion message follows the call directly.
			if (onDomainDialog("Baza zostanie zoptymalizowana w zakresie indeksów i statystyk.\nProces może być długotrwały.\nCzy kontynuować ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
			{
				return;
			}
			_dbBackup.RebuildIndexAndStatistics();
			onDomainDialog("Operacja zakończona", DomainDialog.MessageType.information);
		}

		public string GetCurrentDataBaseName()
		{
			var name = _dbBackup.DataBaseName;
			return name;
		}

		/// <summary>
		/// Zwraca wynik przeiszukania pliku z ścieżki podanej w parm
		/// </summary>
		public DataTable PobierzInformacjeOKopiach(string fileName)
		{
            // Returns null when the file does not exist. Otherwise it takes the wrapper's table of
            // backup sets and adds a text column, WielkoscPliku, holding each row's BackupSize
            // (read as Int64) in readable form from Utils.GetSizeReadable.
            if (_dbBackup.fileExist(fileName))
            {
                DataTable dtFull = _dbBackup.PobierzInformacjieOKopiach(fileName);

                dtFull.Columns.Add("WielkoscPliku");

                foreach (DataRow dr in dtFull.Rows)
                {
                    Int64 size = (Int64)dr["BackupSize"];

                    dr["WielkoscPliku"] = Model.Common.Utils.GetSizeReadable(size);
                }
                return dtFull;
            }
			return null;

		}

		/// <summary>
		/// The event args must be PostepWProcentachEvArgs, since any other type makes the cast
		/// throw. The percentage is reported together with the current BackupFileName.
		/// </summary>
		private void _dbBackup_PercentProgress(object sender, EventArgs e)
		{
			AbstractDomainClass.onProgressChanged(((PostepWProcentachEvArgs) e).ProcentPostepu, BackupFileName);
		}

		public ArrayList[] getFileListForDir(string directoryName)
		{
			return _dbBackup.getFileListForDir(directoryName);
		}

		public System.ServiceProcess.ServiceController GetSQLServerProcerss()
		{
			return _dbBackup.GetSQLServerService();
		}

        /// <summary>
        /// Returns the dependent service of the SQL Server service whose name contains "AGENT" in
        /// any letter case. It returns null when the controller is not for the local machine ("."),
        /// when there are no dependent services, when none matches, or when any exception is
        /// thrown.
        /// </summary>
        public System.ServiceProcess.ServiceController GetSqlserverAgentService()
        {
            try
            {
                if (GetSQLServerProcerss().MachineName != ".")
                    return null;

                if (GetSQLServerProcerss().DependentServices.Length != 0)
                {
                    foreach (System.ServiceProcess.ServiceController sc in GetSQLServerProcerss().DependentServices)
                    {
                        if (sc.ServiceName.ToUpper().Contains("AGENT"))
                            return sc;
                    }
                    return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public bool CheckIfSqlVerisonIsProper()
        {
            return _dbBackup.CheckIfSqlVerisonIsProper();
        }

		public bool checkIfServerIsLocall()
		{
			return _dbBackup.checkIfServerIsLocall();
		}

		public bool ServerHaveAgent()
		{
			return _dbBackup.ServerHaveSQLAgent();
		}



		/// <summary>
		/// Weryfikacja tego po czym może wywalić na restorze 
		/// </summary>
		public bool CheckIfPatchIsValid(string patch)
		{
			// A path containing any character from Path.InvalidPathChars is rejected without a
			// message; only a failure of Path.GetFullPath shows an error dialog. Both cases return
			// false, and true means the path passed both checks.
			foreach (var c in Path.InvalidPathChars)
			{
				if (patch.Contains(c.ToString()))
					return false;
			}
            
			try
			{
				Path.GetFullPath(patch);
			}
			catch
			{
				onDomainDialog("Ścieżka ma niedozwolony format", DomainDialog.MessageType.error);
				return false;
			}
			return true;
		}


		/// <summary>
		/// Evaluated on each read, so every access calls the wrapper's permission check again.
		/// </summary>
		public bool PrawoDoBackupu
		{
			get { return _dbBackup.SprawdzPrawa(); }
		}


	}

    /// <summary>
    /// Runs an unattended disk backup for a given period description. The constructor prepares all
    /// settings, and Run sets the file name and starts the backup.
    /// </summary>
    public class AutoBackup
    {
        private string SciezkaBackupu = string.Empty;
        private string SciezkaDoAutoBackupu = string.Empty;
        private string BackupDescription = string.Empty;

        private DataBaseBackup _dataBaseBackup = new DataBaseBackup();

        public AutoBackup(string backupDescription)
        {
            BackupDescription = backupDescription;
            SciezkaBackupu = ((DBWrapper.ACL.SystemOptions)new Opcje(RodzajOpcji.OpcjeSystemowe).Options).SciezkaBackupu;
            // The auto-backup folder comes from the system options and is loaded once per
            // AutoBackup.
            SciezkaDoAutoBackupu = ((DBWrapper.ACL.SystemOptions)new Opcje(RodzajOpcji.OpcjeSystemowe).Options).SciezkaDoAutoBackupu;

            // The name embeds the current time. Because OverrideBackupFile is false, CreateBackup
            // never reaches its overwrite prompt.
            _dataBaseBackup.BackupName = "Auto Backup " + DateTime.Now.ToString();
            _dataBaseBackup.BackupDescription = "Backup wykonany automatycznie dla okresu: " + BackupDescription;
            _dataBaseBackup.Action = 0;
            _dataBaseBackup.OverrideBackupFile = false;
            _dataBaseBackup.TypBackupu = 1; //typ backupu = Dysk 

            if (_dataBaseBackup.OverrideBackupFile)
                _dataBaseBackup.PytajCzyZastąpicWybranyPlik = false;
        }

        public bool Run()
        {
            // The folder and file name are joined without adding a separator, so
            // SciezkaDoAutoBackupu must end with one. For example, folder "D:\kopie\" and
            // description "okres 3" give "D:\kopie\okres3.bak". Run returns BackupResult, which is
            // false when the backup failed.
            _dataBaseBackup.BackupFileName = SciezkaDoAutoBackupu + BackupDescription.Replace(" ", "") + ".bak";
            _dataBaseBackup.Run();
            return _dataBaseBackup.BackupResult;
            

        }
    }
}
