using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.View.Form
{
	/// <summary>
	/// What the filter form that holds a control allows it to do.
	/// </summary>
	public class FormHelper
	{
		private UiReportForm _form;

		public FormHelper(Control control)
		{
			for (Control parent = control; parent != null; parent = parent.Parent)
			{
				_form = parent as UiReportForm;
				if (_form != null)
					break;
			}
		}

		/// <summary>
		/// Whether the control creates its filter table: as its form says, and always outside a form.
		/// </summary>
		public bool CreateFilters
		{
			get { return _form == null || _form.CreateFilters; }
		}
	}
}
