/*
 * Wraps one PropertyInfo and a target object so a property can be read and written through
 * reflection. Get returns a value only for primitive, array, generic, string or decimal property
 * types, and null for anything else. GetCopy returns whatever the getter returns.
 */
using System;

using System.Reflection;

namespace TELNOTEC
{
	public class PropertyAccessors
	{
		private const BindingFlags ALL_FLAGS = BindingFlags.Instance 
											| BindingFlags.Static 
											| BindingFlags.Public 
											| BindingFlags.NonPublic;


		private PropertyInfo pInfo;
		private Object instance;

		public PropertyAccessors(Object target, PropertyInfo property)
		{
			if (property == null)
				throw new ArgumentException("property");

			instance = target;
			pInfo = property;
		}
		public void Set(object val)
		{
			pInfo.GetSetMethod().Invoke(instance, new object[1] { val });
		}

		public Object Get()
		{
			Object ret = null;
			try
			{
				MethodInfo m = pInfo.GetGetMethod();
				if (m != null)
				{
					// Example: for RailCom.Global, of type RC_Input, none of these tests pass, so
					// Get returns null. GetCopy on the same property returns the RC_Input
					// instance.
					if (m.ReturnType.IsPrimitive || m.ReturnType.IsArray || m.ReturnType.IsGenericType || m.ReturnType.Equals(typeof(string)) || m.ReturnType.Equals(typeof(decimal)))
						ret = m.Invoke(instance, null);
				}
			}
			catch (InvalidCastException)
			{
				throw new ArgumentException("The generic type T does not match the type of the property.");
			}

			return ret;
		}
		public Object GetCopy()
		{
			Object ret = null;
			try
			{
				MethodInfo m = pInfo.GetGetMethod();
				if (m != null)
				{
					ret = m.Invoke(instance, null);
				}
			}
			catch (InvalidCastException)
			{
				throw new ArgumentException("The generic type T does not match the type of the property.");
			}

			return ret;
		}
		public T Get<T>()
		{
			Object ret = Get();
			return (T)ret;
		}
	}
}
