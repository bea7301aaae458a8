using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using System.Diagnostics;
using System.Resources;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.Model.Utils;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Obsługa skompilowanej aplikacji flash - mapy
	/// </summary>
	public class UiMapReport : UiAbstractReport
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Dynamiczny opis mapy, który pobierany jest z szablonu map
		/// </summary>
		private Map _map;

		/// <summary>
		/// Ogólna flash'owa kontrolka składająca się z map zmieniających się w czasie
		/// </summary>
		private AxShockwaveFlash _uiFlash;

		/// <summary>
		/// Ilość błędów w tworzonej mapie
		/// </summary>
		private int _errorsCount = 0;

		/// <summary>
		/// Nazwa pliku aplikacji flash względem katalogu startowego
		/// </summary>
		private string _swfName = "\\Velletec.ReportTool.Map.dll";

		/// <summary>
		/// Konstruktor
		/// </summary>
		public UiMapReport()
		{
			InitializeComponent();
			// Hooked after InitializeComponent because the flash control only exists from that
			// point.
			_uiFlash.Resize += new EventHandler(_uiFlash_Resize);
		}

		/// <summary>
		/// Tworzy przyciski
		/// </summary>
		protected override void addButtons(Control control)
		{
			var uiPrint = createButton("Drukuj...", 4, 42);
			uiPrint.Click += new EventHandler(_uiPrint_Click);
			control.Controls.Add(uiPrint);
		}

		/// <summary>
		/// Inicjuje komponent
		/// </summary>
		private void InitializeComponent()
		{

			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UiMapReport));
			this._uiFlash = new AxShockwaveFlashObjects.AxShockwaveFlash();
			((System.ComponentModel.ISupportInitialize)(this._uiFlash)).BeginInit();
			this.SuspendLayout();


			this._uiFlash.Enabled = true;
			this._uiFlash.Location = new System.Drawing.Point(0, 0);
			this._uiFlash.Name = "_uiFlash";
			this._uiFlash.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axShockwaveFlash1.OcxState")));
			this._uiFlash.Size = new System.Drawing.Size(830, 830);
			this._uiFlash.TabIndex = 3;
			this._uiFlash.TabStop = false;
			this._uiFlash.FSCommand +=
				new AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEventHandler(this.
				_uiFlash_FSCommand);

			this.Controls.Add(_uiFlash);
			((System.ComponentModel.ISupportInitialize)(this._uiFlash)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Konwert tablicy danych do postaci stringów
		/// </summary>
		private string byteArrayToString(byte[] dBytes)
		{
			string result = string.Empty;

			try
			{
				System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
				result = encoding.GetString(dBytes);
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Ustala widok na podstawie odebranych z generatora danych w postaci bajtów
		/// </summary>
		public override void SetView(object data)
		{
			if (data is byte[])
			{
				try
				{
					string code = byteArrayToString((byte[])data);
					_map = Map.ReadXml(code);
					_uiFlash.Dock = DockStyle.Fill;
					this.Controls.Add(_uiFlash);
					_uiFlash.BringToFront();
				}
				catch (Exception exception)
				{
					ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
					ErrorHelper.Save(exception, true);
				}
			}
		}

		/// <summary>
		/// Wiąże komponent z źródłem danych
		/// </summary>
		public override void Bind(DataSet data, string dataMember)
		{
			// The map's data table is chosen by the name stored in the template; a missing table
			// gives null.
			_map.Table = data.Tables[_map.MapDataSourceName];
			// An empty or missing legend source name clears the legend table.
			if ((_map.LegendDataSource != null) && (_map.LegendDataSource != ""))
			{
				_map.LegendTable = data.Tables[_map.LegendDataSource];
			}
			else
			{
				_map.LegendTable = null;
			}

            string swfFullPath = Application.StartupPath + _swfName;
			
            // The movie is loaded only after the tables are set, since its componentReady callback
            // reads parameters from the map.
            _uiFlash.LoadMovie(0, swfFullPath);
			
            _uiFlash.Menu = false;
		}

		/// <summary>
		/// Zdarzenie odebrania komendy flash'owej poprzez szablon wykresu
		/// </summary>
		private void _uiFlash_FSCommand(object sender,
										AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent
											e)
		{
			// The movie reports its state through FSCommand; parameters are pushed only once it
			// reports componentReady.
			if (e.command == "componentReady")
			{
				try
				{
					ArrayList paramses = _map.GetParameters();
					foreach (MapParameter item in paramses)
					{
						_uiFlash.SetVariable("mainDane." + item.Name, item.Value);
						Debug.WriteLine(item.Name + ": " + item.Value);
					}

					runFunction("showMap");
				}
				catch (Exception exception)
				{
					ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
					ErrorHelper.Save(exception, true);
				}
			}
			else
			{
				if (e.command == "exBadData")
				{
					// Bad data errors are counted across the whole lifetime of the control and are
					// never reset.
					_errorsCount++;
					Debug.WriteLine(_errorsCount.ToString() + ":" + e.args);
				}
				else
				{
					if ((e.command == "componentRendered"))
					{
						// A single warning with the error count is shown only after rendering
						// completes.
						if (_errorsCount > 0)
						{
							string str = String.Format("Mapa została wygenerowana, lecz wystąpiło {0} błędów.", _errorsCount);
							MessageBox.Show(str, Application.ProductName, MessageBoxButtons.OK,
											MessageBoxIcon.Warning);
						}
					}
				}
			}
		}

		/// <summary>
		/// Zdarzenie zmiany rozmiaru okna - przygotuje mapę do zmodyfikowanych rozmiarów kontrolki
		/// </summary>
		private void _uiFlash_Resize(object sender, EventArgs e)
		{
			try
			{
				// The map is square, so its size is the smaller of width and height, e.g. 830 by
				// 600 gives 600.
				var mapSize = _uiFlash.Width;
				if (_uiFlash.Height < mapSize)
				{
					mapSize = _uiFlash.Height;
				}

				_uiFlash.SetVariable("mapSize", mapSize + "");
				runFunction("resizeMap");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Wywoływanie funkcji w skompilowanej aplikacji flash - szablonu map
		/// </summary>
		private void runFunction(string name)
		{
			// A function in the movie is triggered by setting its mainDane variable to "1".
			_uiFlash.SetVariable("mainDane." + name, "1");
		}

		/// <summary>
		/// Przygotowuje mapę do uruchomienia funkcji drukowania mapy
		/// </summary>
		private void _uiPrint_Click(object sender, EventArgs e)
		{
			runFunction("printMap");
		}
	}
}
