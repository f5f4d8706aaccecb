/*
 * Field attribute that holds one object, set in the constructor and read back through Value.
 */
using System;

namespace TelbeTec
{

	[AttributeUsage(AttributeTargets.Field)]
	sealed public class DefaultValueAttribute : System.Attribute
	{
		object _value;
		public DefaultValueAttribute(object val)
		{
			_value = val;
		}

		public object Value
		{
			get { return this._value; }
		} 
	} 

}
