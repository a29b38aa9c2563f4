// Stand-in for the WPFTools control library (it can't be had): a property grid that lists the
// selected object's public properties and lets their values be edited.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WPFTools.PropertyChanger;

namespace WPFTools.PropertyChanger
{
	/// <summary>
	/// One property of the selected object; Value reads and writes it as text.
	/// </summary>
	public class PropertyItem
	{
		readonly object target;
		readonly PropertyInfo property;

		public PropertyItem(object target, PropertyInfo property)
		{
			this.target = target;
			this.property = property;
		}

		public string Name => property.Name;

		public bool IsReadOnly => !property.CanWrite || property.GetSetMethod() == null;

		public string Value
		{
			get { return Convert.ToString(property.GetValue(target), CultureInfo.InvariantCulture); }
			set
			{
				if (IsReadOnly)
					return;
				property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value));
			}
		}
	}
}

namespace WPFTools.PropertyGrid
{
	public class PropertyGrid : UserControl
	{
		public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
			nameof(SelectedObject), typeof(object), typeof(PropertyGrid),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((PropertyGrid)d).Fill()));

		readonly DataGrid grid;

		public PropertyGrid()
		{
			grid = new DataGrid
			{
				AutoGenerateColumns = false,
				CanUserAddRows = false,
				CanUserDeleteRows = false,
				HeadersVisibility = DataGridHeadersVisibility.Column
			};
			grid.Columns.Add(new DataGridTextColumn { Header = "Property", Binding = new Binding("Name"), IsReadOnly = true });
			grid.Columns.Add(new DataGridTextColumn { Header = "Value", Binding = new Binding("Value") { ValidatesOnExceptions = true } });
			Content = grid;
		}

		public object SelectedObject
		{
			get { return GetValue(SelectedObjectProperty); }
			set { SetValue(SelectedObjectProperty, value); }
		}

		void Fill()
		{
			object selected = SelectedObject;
			grid.ItemsSource = selected?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
				.Select(p => new PropertyItem(selected, p))
				.ToList();
		}
	}
}
