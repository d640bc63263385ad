using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;

namespace Babylon.PersistWindowState
{
	/// <summary>
	/// Saves the state of a window.
	/// </summary>
	public class PersistWindowState : Component
	{
		#region PROPERTIES

		/// <summary>
		/// The state restored event.
		/// </summary>
		public event EventHandler<EventArgs> StateRestored;

		/// <summary>
		/// The state saving event.
		/// </summary>
		public event EventHandler<EventArgs> StateSaving;
       
       protected virtual void OnStateRestored(EventArgs e)
       {
           EventHandler<EventArgs> handler = this.StateRestored;
           if (handler != null)
           {
               handler(this, e);
           }
       }

       protected virtual void OnStateSaving(EventArgs e)
       {
           EventHandler<EventArgs> handler = this.StateSaving;
           if (handler != null)
           {
               handler(this, e);
           }
       }


		/// <summary>
		/// Gets the custom states; never null.
		/// </summary>
		[Browsable(false)]
		public IDictionary<string, string> CustomStates => _customStates;

		/// <summary>
		/// Gets or sets the form for the PersistWindowState.
		/// </summary>
		[Description("Gets or sets the form for the PersistWindowState.")]
		public Form Form
		{
			get { return _info.Form; }
			set
			{
				if (_info.Form != null)
				{
					_info.Form.FormClosed -= newForm_FormClosed;
					_info.Form.Load -= newForm_Load;
					_info.Form.LocationChanged -= newForm_LocationChanged;
					_info.Form.SizeChanged -= newForm_SizeChanged;
				}
				if (value != null)
				{
					value.FormClosed += newForm_FormClosed;
					value.Load += newForm_Load;
					value.LocationChanged += newForm_LocationChanged;
					value.SizeChanged += newForm_SizeChanged;
				}
				_info.Form = value;
			}
		}

		private void newForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_autoSave)
			{
				SaveToXml();
			}
		}


		private void newForm_SizeChanged(object sender, EventArgs e)
		{
			if (_info.Form.WindowState == FormWindowState.Normal)
			{
				_info.Size = _info.Form.Size;
			}
		}

		private void newForm_LocationChanged(object sender, EventArgs e)
		{
			if (_info.Form.WindowState == FormWindowState.Normal)
			{
				_info.Location = _info.Form.Location;
			}
		}
		private void newForm_Load(object sender, EventArgs e)
		{
			if (_autoRestore)
			{
				RestoreFromXml();
			}
		}
		/// <summary>
		/// Gets the file path; never null. May contain folders that do not exist.
		/// %APPLICATION_DATA% = application data folder; %COMPANY% = company name; %PRODUCT% = product name
		/// </summary>
		[Description("%APPLICATION_DATA% = application data folder; %COMPANY% = company name; %PRODUCT% = product name")]
		public string Path => _path;

		/// <summary>
		/// Specifies whether to save automatically the state of the window.
		/// </summary>
		[Description("Specifies whether to save automatically the state of the window.")]
		public bool AutoSave
		{
			get { return _autoSave; }
			set { _autoSave = value; }
		}

		/// <summary>
		/// Specifies whether to restore automatically the state of the window.
		/// </summary>
		[Description("Specifies whether to restore automatically the state of the window.")]
		public bool AutoRestore
		{
			get { return _autoRestore; }
			set { _autoRestore = value; }
		}

		#endregion

		#region INIT

		private const string IDENTIFIER = "AD3C8257-81EE-4740-BC7C-45C567B88175";
		private const string EXTENSION = "xml";
		private const string APPLICATION_DATA = "%APPLICATION_DATA%";
		private const string COMPANY = "%COMPANY%";
		private const string PRODUCT = "%PRODUCT%";
		private const string VERSION = "%VERSION%";
		private static string _path = string.Format("{0}\\{1}\\{2}\\{3}\\", APPLICATION_DATA, COMPANY, PRODUCT, VERSION);

		#endregion

		#region MEMBER VARIABLES

		private bool _autoSave = true;
		private bool _autoRestore = true;
		private FormInfo _info = new FormInfo();
		private readonly IDictionary<string, string> _customStates = new Dictionary<string, string>();

		#endregion

		#region FORM OPERATIONS

		/// <summary>
		/// Restores the state of the window using the supplied explicit file path.
		/// Overrides the file specified in the <see cref="Path"/> property.
		/// </summary>
		/// <param name="path">The explicit file path to use.</param>
		public void RestoreFromXml(string path)
		{
			XmlFormatManager format = new XmlFormatManager(this, _info);
			format.RestoreFormXml(path);

			RestoreDeveloperExpressControls(Form);
            this.OnStateRestored(EventArgs.Empty);
		}

		/// <summary>
		/// Restores the state automatically.
		/// </summary>
		/// <exception cref="ArgumentException"><see cref="_info"/> or <see cref="_info.Form"/> was null.</exception>
		public void RestoreFromXml()
		{
			if (!IsInDesignTime)
			{
				if (_info.Form == null)
				{
					throw new ArgumentException("_info.Form is null", "_info");
				}

				RestoreFromXml(GetFullPath(_info.Form.GetType().FullName));
			}
		}

		/// <summary>
		/// Saves the state of the window using the supplied explicit file path.
		/// Overrides the file specified in the <see cref="Path"/> property.
		/// </summary>
		/// <param name="path">The explicit file path to use.</param>
		public void SaveToXml(string path)
		{
			this.OnStateSaving(EventArgs.Empty);
			PersistDeveloperExpressControls(Form);

			XmlFormatManager format = new XmlFormatManager(this, _info);
			format.SaveToXml(path);
		}

		/// <summary>
		/// Saves the state automatically.
		/// </summary>
		/// <exception cref="ArgumentException"><see cref="_info"/> or <see cref="_info.Form"/> was null.</exception>
		public void SaveToXml()
		{
			if (!IsInDesignTime)
			{
				if (_info.Form == null)
				{
					throw new ArgumentException("_info.Form is null", "_info");
				}

				SaveToXml(GetFullPath(_info.Form.GetType().FullName));
			}
		}

		/// <summary>
		/// Gets the full path of the file for the supplied window name.
		/// </summary>
		/// <param name="fullWindowName">Name of the window.</param>
		/// <returns>The full path of the file for the supplied window name.</returns>
		/// <exception cref="NotImplementedException">If a company name cannot be found in the AssemblyInfo file.</exception>
		public static string GetFullPath(string fullWindowName)
		{
			if (_path is null)
			{
				return null;
			}

			string fullPath = _path.Replace(APPLICATION_DATA, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
			Assembly assembly = Assembly.GetEntryAssembly();

			if (assembly == null)
			{
				return null;
			}

			AssemblyName assemblyName = assembly.GetName();

			if (assemblyName == null)
			{
				return null;
			}

			fullPath = fullPath.Replace(PRODUCT, assemblyName.Name);
			fullPath = fullPath.Replace(VERSION, Assembly.GetEntryAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetEntryAssembly().GetName().Version.Minor.ToString() + "." + Assembly.GetEntryAssembly().GetName().Version.MajorRevision.ToString());

			object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);

			if (attributes.Length == 0)
			{
				throw new NotImplementedException("Cannot save window state without company information. Add the company information to the AssemblyInfo file.");
			}

			fullPath = fullPath.Replace(COMPANY, ((AssemblyCompanyAttribute)attributes[0]).Company);

			return string.Format("{0}\\{1}.{2}", fullPath, fullWindowName, EXTENSION);
		}



		/// <summary>
		/// This is true if the program is running in design time.
		/// </summary>
		[Browsable(false)]
		public bool IsInDesignTime => Assembly.GetEntryAssembly() == null;

		#endregion

		#region DX CONTROLS SAVE/RESTORE FUNCTIONS

		private static string GetValidName(string name) => $"{IDENTIFIER}.{name}";

		public void RestoreDeveloperExpressControls(Control root)
		{
			foreach (Control control in root.Controls)
			{
				
				///
				/// Docking panels
				///
				if (control is DockPanel)
				{
					string validName = GetValidName(control.Name);

					if (!CustomStates.ContainsKey(validName))
					{
						continue;
					}

					using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(CustomStates[validName])))
					{
						if ((control as DockPanel).DockManager == null)
						{
							continue;
						}

						(control as DockPanel).DockManager.RestoreLayoutFromStream(ms);
					}

					RestoreDeveloperExpressControls(control);

					foreach (DockPanel panel in (control as DockPanel).DockManager.Panels)
					{
						if (CustomStates.ContainsKey(GetValidName(panel.Name)))
						{
							CustomStates.Remove(GetValidName(panel.Name));
						}
					}

					continue;
				}

				///
				/// Split containers
				///
				else if (control is SplitContainerControl)
				{
					string validName = GetValidName(control.Name);

					if (!CustomStates.ContainsKey(validName))
					{
						continue;
					}

					(control as SplitContainerControl).SplitterPosition = int.Parse(CustomStates[GetValidName(control.Name)]);

					RestoreDeveloperExpressControls((control as SplitContainerControl).Panel1);
					RestoreDeveloperExpressControls((control as SplitContainerControl).Panel2);
				}

				///
				/// Grids
				///
				else if (control is GridControl)
				{
					string validName = GetValidName(control.Name);

					if (CustomStates.ContainsKey(validName))
					{
						using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(
							CustomStates[GetValidName(control.Name)])))
						{
							(control as GridControl).Views[0].RestoreLayoutFromStream(ms);
						}
					}
				}

				///
				/// Tree lists
				///
				else if (control is TreeList)
				{
					string validName = GetValidName(control.Name);

					if (CustomStates.ContainsKey(validName))
					{
						using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(CustomStates[validName])))
						{
							(control as TreeList).RestoreLayoutFromStream(ms);
						}
					}
				}

				///
				/// Bar Dock Controls
				///
				else if (control is BarDockControl)
				{
					string validName = GetValidName(control.Name);

					if (CustomStates.ContainsKey(validName))
					{
						using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(CustomStates[validName])))
						{
							(control as BarDockControl).Manager.RestoreFromStream(ms);
						}
					}
				}

				///
				/// Ribbon Controls
				///
				else if (control is RibbonControl)
				{
					string validName = GetValidName(control.Name);

					if (CustomStates.ContainsKey(validName))
					{
						using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(CustomStates[validName])))
						{
							(control as RibbonControl).Manager.RestoreLayoutFromStream(ms);
						}
					}

					if (CustomStates.ContainsKey(validName + TOOLBARNAME))
					{
						using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(
							CustomStates[validName + TOOLBARNAME])))
						{
							(control as RibbonControl).Toolbar.RestoreLayoutFromStream(ms);
						}
					}
				}

				///
				/// Parse for all other controls.
				///
				else
				{
					RestoreDeveloperExpressControls(control);
				}
			}
		}

		private const string TOOLBARNAME = "_toolbar";
		private void PersistDeveloperExpressControls(Control root)
		{
			foreach (Control control in root.Controls)
			{
				string validName = GetValidName(control.Name);

				if (CustomStates.ContainsKey(validName))
				{
					CustomStates.Remove(validName);
				}

				if (CustomStates.ContainsKey(validName + TOOLBARNAME))
				{
					CustomStates.Remove(validName + TOOLBARNAME);
				}

				///
				/// Docking panels
				///
				if (control is DockPanel)
				{
					using (MemoryStream ms = new MemoryStream())
					{
						(control as DockPanel).DockManager.SaveLayoutToStream(ms);

						CustomStates.Add(validName, Encoding.UTF8.GetString(ms.ToArray()));
					}
					PersistDeveloperExpressControls(control);
				}

				///
				/// Split containers
				///
				else if (control is SplitContainerControl)
				{
					CustomStates.Add(validName, (control as SplitContainerControl).SplitterPosition.ToString());

					PersistDeveloperExpressControls((control as SplitContainerControl).Panel1);
					PersistDeveloperExpressControls((control as SplitContainerControl).Panel2);
				}

				///
				/// Grids
				///
				else if (control is GridControl)
				{
					using (MemoryStream ms = new MemoryStream())
					{
						(control as GridControl).Views[0].SaveLayoutToStream(ms);
						CustomStates.Add(validName, Encoding.UTF8.GetString(ms.ToArray()));
					}
				}

				///
				/// Tree lists
				///
				else if (control is TreeList)
				{
					using (MemoryStream ms = new MemoryStream())
					{
						(control as TreeList).SaveLayoutToStream(ms);
						CustomStates.Add(validName, Encoding.UTF8.GetString(ms.ToArray()));
					}
				}

				///
				/// Bar Dock Controls
				///
				else if (control is BarDockControl)
				{
					if (!CustomStates.ContainsKey(validName))
					{
						using (MemoryStream ms = new MemoryStream())
						{
							(control as BarDockControl).Manager.SaveToStream(ms);

							CustomStates.Add(validName, Encoding.UTF8.GetString(ms.ToArray()));
						}
					}
				}

				///
				/// Ribbon Controls
				///
				else if (control is RibbonControl)
				{
					using (MemoryStream ms = new MemoryStream())
					{
						(control as RibbonControl).Manager.SaveLayoutToStream(ms);

						CustomStates.Add(validName, Encoding.UTF8.GetString(ms.ToArray()));
					}

					using (MemoryStream ms = new MemoryStream())
					{
						(control as RibbonControl).Toolbar.SaveLayoutToStream(ms);

						CustomStates.Add(validName + TOOLBARNAME, Encoding.UTF8.GetString(ms.ToArray()));
					}
				}

				///
				/// Parse for all other controls.
				///
				else
				{
					PersistDeveloperExpressControls(control);
				}
			}
		}

		#endregion
	}
}
