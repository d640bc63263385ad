/*
 * Writes a form's position, size and window state, plus the owning component's custom string
 * states, to an XML file, and reads them back onto the form. SaveToXml builds the document with
 * CompileXml and CompileCustomStates. RestoreFormXml applies the window values first, then
 * replaces the custom states. Both entry points return at once when the owner reports design time.
 * A missing or unreadable file only centers the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Babylon.PersistWindowState
{
	/// <summary>
	/// Manages XML states for forms.
	/// </summary>
	public sealed class XmlFormatManager
	{
		#region FIELDS

		private const string STATEINFO = "stateinfo";
		private const string WINDOW = "window";
		private const string LEFT = "left";
		private const string TOP = "top";
		private const string HEIGHT = "height";
		private const string WIDTH = "width";
		private const string WINDOWSTATE = "windowstate";
		private const string CUSTOM = "custom";
		private const string ITEM = "item";
		private const string NAME = "name";
		private const string VALUE = "value";

		private readonly FormInfo _info;
		private readonly PersistWindowState _state;

		#endregion

		#region INIT

		/// <summary>
		/// The FormInfo comes from the owner, whose event handlers keep its Location and Size
		/// current, so those tracked values are what gets saved.
		/// </summary>
		internal XmlFormatManager(PersistWindowState state, FormInfo info)
		{
			_state = state;
			_info = info;
		}

		#endregion

		#region XML

		internal void SaveToXml(string path)
		{
			if (_state.IsInDesignTime)
			{ return; }

			// The path may name folders that do not exist yet, so they are created before the file
			// is written.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			string xml = CompileXml();
			using (TextWriter writer = File.CreateText(path))
			{
				writer.Write(xml);
			}
		}

		internal void RestoreFormXml(string path)
		{
			if (_state.IsInDesignTime)
			{ return; }

			if (!File.Exists(path))
			{
				// Centers the form on the working area; for an 1920x1040 area and an 800x600 form
				// the location becomes (560, 220).
				_info.Form.SetDesktopLocation((SystemInformation.WorkingArea.Width / 2) - (_state.Form.Width / 2), (SystemInformation.WorkingArea.Height / 2) - (_state.Form.Height / 2));
				return;
			}

			XmlDocument xml = new XmlDocument();
			try
			{
				xml.Load(path);
			}
			catch
			{
				// Any load failure, such as malformed XML, falls back to centering instead of
				// throwing.
				_info.Form.SetDesktopLocation((SystemInformation.WorkingArea.Width / 2) - (_state.Form.Width / 2), (SystemInformation.WorkingArea.Height / 2) - (_state.Form.Height / 2));
				return;
			}

			RestoreWindowSizeAndPos(xml);
			RestoreCustomStates(xml);
		}

		#endregion

		#region XML STATES

		private string CompileXml()
		{
			XmlDocument xml = new XmlDocument();

			XmlElement root = xml.CreateElement(STATEINFO);
			xml.AppendChild(root);

			XmlElement windowNode = xml.CreateElement(WINDOW);
			root.AppendChild(windowNode);


			XmlElement left = xml.CreateElement(LEFT);
			windowNode.AppendChild(left);
			// Uses the tracked location rather than the form's own, so a maximized form saves the
			// bounds it had in the Normal state.
			left.AppendChild(xml.CreateTextNode(_info.Location.X.ToString()));

			XmlElement top = xml.CreateElement(TOP);
			windowNode.AppendChild(top);
			top.AppendChild(xml.CreateTextNode(_info.Location.Y.ToString()));

			// Size is written only for resizable borders, so a fixed-size form keeps its designed
			// size on restore.
			if (_info.Form.FormBorderStyle == FormBorderStyle.Sizable || _info.Form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
			{
				XmlElement height = xml.CreateElement(HEIGHT);
				windowNode.AppendChild(height);
				height.AppendChild(xml.CreateTextNode(_info.Size.Height.ToString()));

				XmlElement width = xml.CreateElement(WIDTH);
				windowNode.AppendChild(width);
				width.AppendChild(xml.CreateTextNode(_info.Size.Width.ToString()));
			}

			XmlElement windowState = xml.CreateElement(WINDOWSTATE);
			windowNode.AppendChild(windowState);
			windowState.AppendChild(xml.CreateTextNode(_info.Form.WindowState.ToString()));

			CompileCustomStates(root, xml);

			return xml.OuterXml;
		}

		private void CompileCustomStates(XmlElement root, XmlDocument xml)
		{
			XmlElement customStates = xml.CreateElement(CUSTOM);
			root.AppendChild(customStates);
			foreach (KeyValuePair<string, string> pair in _state.CustomStates)
			{
				XmlElement item = xml.CreateElement(ITEM);
				customStates.AppendChild(item);

				XmlElement name = xml.CreateElement(NAME);
				item.AppendChild(name);
				name.AppendChild(xml.CreateTextNode(pair.Key));

				XmlElement value = xml.CreateElement(VALUE);
				item.AppendChild(value);
				// CDATA keeps layout strings that themselves contain XML readable without
				// escaping.
				value.AppendChild(xml.CreateCDataSection(pair.Value));
			}
		}

		private void RestoreCustomStates(XmlDocument xml)
		{
			// Clearing first drops entries not present in the file; Add then throws if the file
			// repeats a name.
			_state.CustomStates.Clear();
			// Selects every child element of any custom element, each expected to hold a name and
			// a value.
			XmlNodeList customNodes = xml.SelectNodes(string.Format("//{0}/*", CUSTOM));
			foreach (XmlNode node in customNodes)
			{
				string name = null;
				string value = null;
				foreach (XmlNode childNode in node.ChildNodes)
				{
					switch (childNode.Name)
					{
						case NAME:
							name = childNode.InnerText;
							break;
						case VALUE:
							value = childNode.InnerText;
							break;
					}
				}
				if (name == null || value == null)
				{
					throw new NullReferenceException("Name or value of an item in the custom states was null.");
				}
				_state.CustomStates.Add(name, value);
			}
		}

		private void RestoreWindowSizeAndPos(XmlDocument xml)
		{
			foreach (XmlNode node in xml.SelectNodes(string.Format("//{0}/*", WINDOW)))
			{
				switch (node.Name)
				{
					case LEFT:
						// Each element changes one axis and keeps the other, so element order does
						// not matter and a missing element leaves the current value.
						_info.Form.Location = new Point(int.Parse(node.InnerText), _info.Form.Location.Y);
						break;

					case TOP:
						_info.Form.Location = new Point(_info.Form.Location.X, int.Parse(node.InnerText));
						break;

					case HEIGHT:
						_info.Form.Size = new Size(_info.Form.Size.Width, int.Parse(node.InnerText));
						break;

					case WIDTH:
						_info.Form.Size = new Size(int.Parse(node.InnerText), _info.Form.Size.Height);
						break;

					case WINDOWSTATE:
						FormWindowState state = (FormWindowState)Enum.Parse(typeof(FormWindowState), node.InnerText);
						// Only Maximized is applied; a saved Minimized or Normal state leaves the
						// form's state unchanged.
						if (state == FormWindowState.Maximized)
						{
							_info.Form.WindowState = state;
						}
						break;
				}
			}
		}
		#endregion
	}	
}
