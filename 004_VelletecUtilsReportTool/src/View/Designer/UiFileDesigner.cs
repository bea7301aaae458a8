/*
 * Shows a file report's settings in a property grid, with an example of the output below it that
 * the model's CsvExampleChanged event keeps current. WriteXml serializes the bound model and binds
 * a default one first if none was bound.
 */
using System;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Ustawienia pliku danych (separator, ujęcie tekstów, nagłówki, kodowanie, nazwa) z przykładem wyniku.
	/// </summary>
	public class UiFileDesigner : UserControl
	{
		private readonly PropertyGrid _uiProperties = new PropertyGrid();
		private readonly TextBox _uiExample = new TextBox();
		private Model.FileReport _model;

		public UiFileDesigner()
		{
			_uiProperties.Dock = DockStyle.Fill;
			_uiExample.Dock = DockStyle.Bottom;
			_uiExample.Multiline = true;
			_uiExample.ReadOnly = true;
			_uiExample.Height = 80;
			Controls.Add(_uiProperties);
			Controls.Add(_uiExample);
		}

		/// <summary>
		/// Default settings unless the report has its own.
		/// </summary>
		public void Init()
		{
			if (_model == null)
				BindModel(new Model.FileReport());
		}

		public void BindModel(Model.FileReport model)
		{
			// The previous model is unhooked, so it no longer rewrites the example once it has
			// been replaced.
			if (_model != null)
				_model.CsvExampleChanged -= model_CsvExampleChanged;
			_model = model;
			_model.CsvExampleChanged += model_CsvExampleChanged;
			_uiProperties.SelectedObject = model;
			_uiExample.Text = model.CsvExample;
		}

		private void model_CsvExampleChanged(object sender, EventArgs e)
		{
			_uiExample.Text = _model.CsvExample;
		}

		public string WriteXml()
		{
			// Lets WriteXml work before any BindModel call.
			Init();
			return _model.WriteXml();
		}
	}
}
