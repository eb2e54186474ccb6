// Stand-in for the UnityScript and Boo runtimes that scripts converted from UnityScript call
// (NuGet serves neither): the dynamic array, operators on untyped values, coercion and value equality
// of boxed numbers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable array of untyped values.</summary>
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		public int length
		{
			get { return items.Count; }
			set
			{
				if (value < items.Count) items.RemoveRange(value, items.Count - value);
				while (items.Count < value) items.Add(null);
			}
		}

		public int Push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		/// <summary>Setting past the end grows the array, as in UnityScript.</summary>
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				if (index >= items.Count) length = index + 1;
				items[index] = value;
			}
		}

		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool IsNumber(object o)
		{
			return o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal;
		}

		/// <summary>op_Addition concatenates when either side is a string, else adds the numbers.</summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName != "op_Addition") throw new NotSupportedException(operatorName);
			if (lhs is string || rhs is string) return Text(lhs) + Text(rhs);
			if (lhs is int a && rhs is int b) return a + b;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) + Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			throw new InvalidOperationException("op_Addition of " + lhs + " and " + rhs);
		}

		static string Text(object o) { return Convert.ToString(o, CultureInfo.InvariantCulture); }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return Text(value);
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		/// <summary>Boxed numbers are equal by value whatever their type; other values by Equals.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}
	}
}
