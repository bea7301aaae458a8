/*
 * Shows, in a read-only single-row grid, the reports that a ReportSubscriber lists on the remote
 * server, and subscribes the current one to the subscriber's group. Bind must be called before
 * either button is used, because both rely on the subscriber it stores.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Lista raportów opublikowanych na zdalnym serwerze; zaznaczony raport można subskrybować do grupy.
	/// </summary>
	public class UiSubscribeList : UserControl
	{
		private readonly DataGridView _uiList = new DataGridView();
		private readonly Button _uiSubscribe = new Button();
		private readonly Button _uiClose = new Button();
		private ReportSubscriber _subscriber;

		public UiSubscribeList()
		{
			_uiList.Dock = DockStyle.Fill;
			_uiList.ReadOnly = true;
			_uiList.AllowUserToAddRows = false;
			_uiList.AllowUserToDeleteRows = false;
			_uiList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			_uiList.MultiSelect = false;

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 34;
			_uiClose.Text = "Zamknij";
			_uiClose.Click += delegate { close(); };
			_uiSubscribe.Text = "Subskrybuj";
			_uiSubscribe.Click += delegate { subscribe(); };
			buttons.Controls.Add(_uiClose);
			buttons.Controls.Add(_uiSubscribe);

			Controls.Add(_uiList);
			Controls.Add(buttons);
			Size = new System.Drawing.Size(600, 400);
		}

		public void Bind(ReportSubscriber subscriber)
		{
			_subscriber = subscriber;
			refreshList();
		}

		private void refreshList()
		{
			// The wait cursor is reset in finally, so a failing remote call still restores it; the
			// exception itself passes on to the caller.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				_uiList.DataSource = _subscriber.GetRemoteReports();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void subscribe()
		{
			if (_uiList.CurrentRow == null)
				return;
			DataRowView row = (DataRowView)_uiList.CurrentRow.DataBoundItem;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The report id is read as text from the rs_reportID column and parsed as a Guid.
				// After success the list is reloaded; any failure is logged and shown as a
				// warning.
				_subscriber.Subscribe(new Guid(row["rs_reportID"].ToString()), _subscriber.GroupId);
				refreshList();
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex, false);
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void close()
		{
			// Closes the subscriber and then disposes this control.
			if (_subscriber != null)
				_subscriber.Close();
			Dispose();
		}
	}
}
