// Replaces AxInterop.ShockwaveFlashObjects (the Flash Player ActiveX control): a control that takes a movie and its variables but plays nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
	public class _IShockwaveFlashEvents_FSCommandEvent
	{
		public _IShockwaveFlashEvents_FSCommandEvent(string command, string args)
		{
			this.command = command;
			this.args = args;
		}

		public string command;
		public string args;
	}

	public delegate void _IShockwaveFlashEvents_FSCommandEventHandler(object sender, _IShockwaveFlashEvents_FSCommandEvent e);

	/// <summary>No Flash player is here: the control keeps the movie's path and variables and shows the path.</summary>
	public class AxShockwaveFlash : Control, ISupportInitialize
	{
		readonly Dictionary<string, string> _variables = new Dictionary<string, string>();

		public event _IShockwaveFlashEvents_FSCommandEventHandler FSCommand;

		public AxHost.State OcxState { get; set; }
		public bool Menu { get; set; }
		public string Movie { get; private set; }

		public void LoadMovie(int layer, string url)
		{
			Movie = url;
			Invalidate();
		}

		public void SetVariable(string name, string value)
		{
			_variables[name] = value;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Movie != null)
				TextRenderer.DrawText(e.Graphics, Movie, Font, ClientRectangle, ForeColor);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
