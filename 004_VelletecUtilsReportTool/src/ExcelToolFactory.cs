/*
 * Lazily created shared instance that passes an action key and an ExcelWrapper to whichever
 * handlers are attached to its Show and Close events.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool

{
	public class ExcelToolFactory
	{
		private static ExcelToolFactory _instace;
		private string _action;
		private ExcelWrapper _wrapper;
		
		private ExcelToolFactory()
		{}
		
		public static ExcelToolFactory Instace
		{
			get
			{
				if(_instace==null)
				{
					_instace=new ExcelToolFactory();
				}
				return _instace;
			}
		}

		public string Action
		{
			get{return _action;}
		}

		internal ExcelWrapper Wrapper
		{
			get{return _wrapper;}
		}

		public event EventHandler Show;
		public event EventHandler Close;
		
		/// <summary>
		/// Stores key and wrapper before raising Close synchronously, then raises Show on a new
		/// thread, so Show handlers read Action and Wrapper off the caller's thread.
		/// </summary>
		internal void ShowDialog(string key,ExcelWrapper wrapper)
		{
			_action=key;
			_wrapper=wrapper;
			if(Close!=null)
				Close(this,null);
			
			Thread thread=new Thread(new ThreadStart(showDialog));
			thread.Start();
		}
		private void showDialog()
		{
			if(Show!=null)
			{
				Show(this,null);
			}
		}
	}
}
