// Stand-in for the XMLTool library that 001_OpenGL reads its figure XML with (the library itself
// can't be had): reads an XML document into classes marked with the attributes below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace XMLTool
{
	/// <summary>
	/// The element tag a class is read from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TagAttribute : System.Attribute
	{
		public TagAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	/// <summary>
	/// The XML attribute a property is set from; Default when the attribute is missing.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class Attribute : System.Attribute
	{
		public Attribute(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public string Default { get; set; }
	}

	/// <summary>
	/// An array property that takes the child elements whose classes implement its element type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ContentAttribute : System.Attribute
	{
	}

	public class XML<T> where T : class
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		readonly Stream stream;

		public XML(Stream stream)
		{
			this.stream = stream;
		}

		/// <summary>
		/// Throws on malformed XML or a root whose tag is not T's.
		/// </summary>
		public T Read()
		{
			XElement root = XDocument.Load(stream).Root;
			string tag = typeof(T).GetCustomAttribute<TagAttribute>()?.Name;
			if (tag != null && root.Name.LocalName != tag)
				throw new InvalidDataException("Root <" + root.Name.LocalName + "> is not <" + tag + ">.");
			return (T)Read(typeof(T), root);
		}

		static object Read(Type type, XElement element)
		{
			object result = Activator.CreateInstance(type, true);
			var contents = new List<KeyValuePair<PropertyInfo, IList>>();

			// Inherited properties are walked too, each on its declaring type, so a property
			// hidden by one of the same name is still set by its own attribute.
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (PropertyInfo property in t.GetProperties(Members))
				{
					Attribute attribute = property.GetCustomAttribute<Attribute>();
					if (attribute != null)
					{
						string text = element.Attribute(attribute.Name)?.Value ?? attribute.Default;
						if (text != null)
							property.GetSetMethod(true).Invoke(result, new[] { Convert(text, property.PropertyType) });
					}
					else if (property.GetCustomAttribute<ContentAttribute>() != null && property.PropertyType.IsArray)
						contents.Add(new KeyValuePair<PropertyInfo, IList>(property, new List<object>()));
				}
			}

			foreach (XElement child in element.Elements())
			{
				Type childType = FindTagged(type, child.Name.LocalName);
				if (childType == null)
					continue;
				var target = contents.FirstOrDefault(c => c.Key.PropertyType.GetElementType().IsAssignableFrom(childType));
				target.Value?.Add(Read(childType, child));
			}

			foreach (var content in contents)
			{
				Array array = Array.CreateInstance(content.Key.PropertyType.GetElementType(), content.Value.Count);
				content.Value.CopyTo(array, 0);
				content.Key.GetSetMethod(true).Invoke(result, new object[] { array });
			}
			return result;
		}

		/// <summary>
		/// The class tagged so, looked for among the nested types of the element's class, then of
		/// its base classes.
		/// </summary>
		static Type FindTagged(Type type, string tag)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				Type found = t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(n => n.GetCustomAttribute<TagAttribute>()?.Name == tag);
				if (found != null)
					return found;
			}
			return null;
		}

		static object Convert(string text, Type type)
		{
			if (type == typeof(string))
				return text;
			return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
