/*
 * Shows a text document in a UiTXDesigner in viewer mode, using content decoded from bytes in
 * SetView. The content is handed to the designer when the control is created, and again after a
 * rebind when filters are kept. SetView must run first, because it creates the designer that the
 * other members use.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Velletec.Utils.ReportTool.Model.Utils;

namespace Velletec.Utils.ReportTool
{
	public class UiTxReport : UiAbstractReport
	{
		private UiTXDesigner _designer;

		private string _content;

		public override void Bind(DataSet data, string dataMember)
		{
			if ((data != null) && (data.Tables.Count > 0))
			{
				bool wasContentSet = false;

				// When filters are kept and the designer already has data, this is a rebind, so
				// the stored content is set again after the new source.
				if ((!ReportEngine.Config.AutoReleaseFilters) && (_designer.HasDataSource))
				{
					wasContentSet = true;
				}

				_designer.SetDataSource(data);

				if (wasContentSet)
				{
					_designer.Content = _content;
				}
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// The decoded content reaches the designer only here, once the control is created and
			// SetView has made the designer.
			_designer.Content = _content;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _designer!=null)
			{
				_designer.Dispose();
				_designer = null;
			}

			base.Dispose(disposing);
		}

		public override void SetView(object data)
		{
			if (data is byte[])
			{
				try
				{
					_designer = new UiTXDesigner();
					_designer.Dock = System.Windows.Forms.DockStyle.Fill;
					_designer.ViewMode = UiTXDesigner.ViewModes.Viewer;

					// Failed UTF-8 decoding gives an empty string rather than an exception.
					_content = byteArrayToString((byte[])data);

					Controls.Add(_designer);

					_designer.BringToFront();
					_designer.Focus();
				}
				catch (Exception exception)
				{
					string description = "";
					description += string.Format("Nie można wygenerować dokumentu\n{0}", exception.Message);
					if (exception.InnerException != null)
					{
						description += string.Format("\nInner: \n{0}", exception.InnerException.Message);
					}
					// The error is logged with the report name and id, and the user sees the
					// message with any inner message.
					ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
					ErrorHelper.Save(exception, true);
					MessageBox.Show(description);
				}
			}
		}
	}
}
