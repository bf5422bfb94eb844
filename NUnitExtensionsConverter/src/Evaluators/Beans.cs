/*
 * Reflection helpers that read a public member by name and list an object's public instance
 * properties and fields.
 */
using System;
using System.Reflection;

namespace NUnit.Extensions.Converter.Evaluators 
{
	public class Beans 
	{
		public static Object GetPropertyValue(Object bean, string name) 
		{
			Type type = bean.GetType();
			// Lookup order is property, then field, then method, so a property hides a field or
			// method of the same name; if none matches, an ArgumentException is thrown.
			PropertyInfo property = type.GetProperty(name);
			if (property != null) 
			{
				return property.GetValue(bean, null);
			}
			FieldInfo field = type.GetField(name);
			if (field != null) 
			{
				return field.GetValue(bean);
			}
			MethodInfo method = type.GetMethod(name);
			if (method != null) 
			{
				// The method is invoked with no arguments.
				return method.Invoke(bean, null);
			}
			throw new ArgumentException(type.Name + 
				" does not have " + name + " property.");
		}

		public static string[] GetPropertyNames(Object bean) 
		{
			Type type = bean.GetType();
			BindingFlags bindings = BindingFlags.Public | BindingFlags.Instance;
			PropertyInfo[] properties = type.GetProperties(bindings);
			FieldInfo[] fields = type.GetFields(bindings);
			string[] names = new string[properties.Length + fields.Length];
			for (int i = 0; i < properties.Length; i++) 
			{
				names[i] = properties[i].Name;
			}
			for (int i = 0; i < fields.Length; i++) 
			{
				names[properties.Length + i] = fields[i].Name;
			}
			// Property and field names are merged and sorted together with the default string
			// comparer, e.g. fields Y and X and property Z give X, Y, Z.
			Array.Sort(names);
			return names;
		}

	}

}
