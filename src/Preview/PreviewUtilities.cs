/*
 * Reflection helpers shared by the preview parsers: type lookup across loaded assemblies, choosing
 * the preview Form from the parsed controls, assigning resx values along dotted property paths,
 * and rewriting a resx stream with a locale's texts. SetPropertyValue walks a path with
 * GetPropertyInfo and hands the last step to its overload. That overload resolves Parent names
 * against the same controls dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Babylon.Preview
{
	internal static class PreviewUtilities
	{
		internal static Type GetType(string typeName)
		{
			Type type = Type.GetType(typeName);
			if (type != null)
			{
				return type;
			}

			// Try to load type from loaded assemblies
			Assembly[] domainAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			// Searched from the most recently loaded assembly backwards, so a later-loaded
			// assembly wins when two define the same name.
			for (int i = domainAssemblies.Length - 1; i >= 0; i--)
			{
				type = domainAssemblies[i].GetType(typeName);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}

		internal static Form FindFormInstance(IDictionary<string, Control> controls)
		{
			foreach (Control c in controls.Values)
			{
				if (typeof(Form).IsAssignableFrom(c.GetType()))
				{
					// Found main form
					return (Form)c;
				}
			}

			// Did not found "Form", maybe it's a user control
			if (controls.ContainsKey("$this") && typeof(UserControl).IsAssignableFrom(controls["$this"].GetType()))
			{
				Form form = new Form();
				UserControl uc = controls["$this"] as UserControl;
				form.Size = uc.Size;
				uc.Dock = DockStyle.Fill;
				form.Controls.Add(uc);
				return form;
			}

			// Did not find "Form", which means the $this-Object is not a form.
			return new Form();
		}

		internal static void SetPropertyValue(IDictionary<string, Control> controls, IComponent component, IList<string> propertyPath, object value)
		{
			object obj = component;

			// Index 0 is the component name, so the walk starts at 1. For "button1.Text" the path
			// is [button1, Text] and Text is set directly; longer paths first descend through each
			// intermediate value.
			for (int i = 1; i < propertyPath.Count; i++)
			{
				PropertyInfo property = PreviewUtilities.GetPropertyInfo(obj, propertyPath[i]);
				if (property != null && i == propertyPath.Count - 1)
				{
					SetPropertyValue(controls, obj, property, value);
				}
				else if (property != null)
				{
					obj = property.GetValue(obj);
				}
			}
		}

		internal static void SetPropertyValue(IDictionary<string, Control> controls, object component, PropertyInfo propertyInfo, object value)
		{
			if (component == null || propertyInfo == null || !propertyInfo.CanWrite)
			{
				return;
			}
			if (value == null)
			{
				if (!typeof(System.Drawing.Image).IsAssignableFrom(propertyInfo.PropertyType))
				{
					return;
				}
				// A null value for an Image property is replaced by the funnel resource image. A
				// null for any other type leaves the property unchanged.
				value = Properties.Resources.funnel;
			}

			// If Parent then replace with object instance
			if (propertyInfo.Name == "Parent")
			{
				// Parent values are control names such as "$this", looked up in controls. An
				// unknown name throws KeyNotFoundException to the caller.
				value = controls[value.ToString()];
			}

			propertyInfo.SetValue(component, value);
		}

		internal static PropertyInfo GetPropertyInfo(object component, string propertyName)
		{
			Type type = component.GetType();


			// Several matches occur when a derived type hides a base property with new. The one
			// declared on the runtime type itself is chosen; if none is, the result is null.
			IList<PropertyInfo> properties = type.GetProperties().Where(p => p.Name == propertyName).ToList();
			if (properties.Count == 1)
			{
				return properties[0];
			}
			else
			{
				// Search first non InteritedProperty
				foreach (PropertyInfo p in properties)
				{
					if (p.DeclaringType == type)
					{
						return p;
					}
				}
			}

			return null;
		}

		internal static void UpdateResourceStream(ref Stream resourceFile, ResourceItemList resourceItems, string locale)
		{
			if (resourceFile == null)
			{
				return;
			}

			// Ensure invariant locale
			if (string.IsNullOrWhiteSpace(locale) || locale == Properties.Resources.txt_InvariantLocale
				|| string.IsNullOrWhiteSpace(locale))
			{
				locale = "nn-nn";
			}

			resourceFile.Position = 0;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(resourceFile);

			int changes = 0;
			foreach (ResourceItem item in resourceItems)
			{
				// Items without text for the requested locale fall back to their "nn-nn" entry.
				LocaleItem localeItem = item.GetLocaleItem(locale);
				if (localeItem == null && locale != "nn-nn")
				{
					localeItem = item.GetLocaleItem("nn-nn");
				}

				string xPathQuery = string.Format("descendant::value[ancestor::data[@name=\"{0}\"]]", item.Name);
				XmlNode node = xmlDoc.SelectSingleNode(xPathQuery);

				string text = null;
				if (localeItem != null)
				{
					text = localeItem.Text;
				}

				if (text != null && node != null && node.InnerText != text)
				{
					node.InnerText = text;
					++changes;
				}
			}

			// The caller's stream is replaced only when a value changed. The new stream is left
			// positioned after the saved XML, and ResourceParser.Parse rewinds it.
			if (changes > 0)
			{
				resourceFile = new MemoryStream();
				xmlDoc.Save(resourceFile);
			}
		}
	}
}
