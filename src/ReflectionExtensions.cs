using System;
using System.Reflection;
using System.Xml.Serialization;

namespace TELNOTEC
{
	public class ReflectionExtensions
	{
		/// <summary>
		/// A null property, or one marked XmlIgnore, is skipped by CopyFrom.
		/// </summary>
		public static bool IsSerializable(PropertyInfo property)
		{
			if (property == null)
				return false;

			Object[] attrs = property.GetCustomAttributes(false);

			foreach(Object att in attrs)
				if (att is XmlIgnoreAttribute )
					return false;

			return true;
		}
		/// <summary>
		/// Copies property values from one object to another
		/// </summary>
		public static void CopyFrom(object instance, Object from)
		{
			if (from == null || instance == null)
				return;

			// Properties come from the source's type; any failure skips just that property and the
			// loop goes on.
			foreach (PropertyInfo property in from.GetType().GetProperties())
			{
				if (IsSerializable(property))
				{
					try
					{
						PropertyAccessors pFrom = new PropertyAccessors(from, property);
						PropertyAccessors pTo = new PropertyAccessors(instance, property);
						bool skip = false;
						object oTo = pTo.Get();
						object oFrom = pFrom.Get();

							// When both sides hold an object, copy into the existing target object
							// rather than replace it; values and strings are set.
							if (oTo != null && oFrom != null && !property.PropertyType.IsValueType && property.PropertyType != typeof(string))
							{
								CopyFrom(oTo, oFrom);
								skip = true;
							}

						if (!skip)
							pTo.Set(pFrom.GetCopy());

					}
					catch (Exception)
					{

					}
				}
			}
		}
	}
}
