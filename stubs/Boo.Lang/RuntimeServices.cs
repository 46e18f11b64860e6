// Replacement for the Boo runtime's late-bound services (Boo.Lang.Runtime.RuntimeServices): the
// operators, conversions and property sets that the scripts dispatch on boxed values at run time.
// Written from the scripts' calls, not the library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Boo.Lang.Runtime.DynamicDispatching;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static readonly Dictionary<(string, Type, Type), Dispatcher> operators = new Dictionary<(string, Type, Type), Dispatcher>();

		/// <summary>Applies a binary operator by name to boxed operands: number arithmetic and
		/// comparisons (int when both are whole numbers), string joins, or the operands' own
		/// operator (such as Vector3 times float).</summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			var key = (operatorName, lhs?.GetType(), rhs?.GetType());
			if (!operators.TryGetValue(key, out Dispatcher dispatcher))
			{
				dispatcher = operators[key] = OperatorFor(operatorName, lhs, rhs);
			}
			return dispatcher(lhs, new[] { rhs });
		}

		static Dispatcher OperatorFor(string name, object lhs, object rhs)
		{
			if (name == "op_Addition" && (lhs is string || rhs is string))
			{
				return (l, r) => Text(l) + Text(r[0]);
			}
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				bool whole = IsWhole(lhs) && IsWhole(rhs);
				bool asDouble = lhs is double || rhs is double;
				return (l, r) => Arithmetic(name, Convert.ToDouble(l), Convert.ToDouble(r[0]), whole, asDouble);
			}
			Type[] types = { lhs?.GetType(), rhs?.GetType() };
			MethodInfo method = types.Where(t => t != null).SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 2 && Fits(m.GetParameters()[0].ParameterType, lhs) && Fits(m.GetParameters()[1].ParameterType, rhs));
			if (method == null) throw new InvalidOperationException(name + " is not defined for " + types[0] + " and " + types[1]);
			ParameterInfo[] ps = method.GetParameters();
			return (l, r) => method.Invoke(null, new[] { Coerce(l, ps[0].ParameterType), Coerce(r[0], ps[1].ParameterType) });
		}

		static object Arithmetic(string name, double a, double b, bool whole, bool asDouble)
		{
			switch (name)
			{
				case "op_Addition": return Number(a + b, whole, asDouble);
				case "op_Multiply": return whole ? unchecked((int)((long)a * (long)b)) : Number(a * b, false, asDouble);
				case "op_GreaterThan": return a > b;
				case "op_GreaterThanOrEqual": return a >= b;
				case "op_LessThan": return a < b;
				default: throw new InvalidOperationException(name + " is not defined for numbers");
			}
		}

		static object Number(double value, bool whole, bool asDouble)
		{
			if (whole) return unchecked((int)(long)value);
			if (asDouble) return value;
			return (float)value;
		}

		static bool IsNumber(object o) { return o is int || o is long || o is short || o is byte || o is float || o is double; }

		static bool IsWhole(object o) { return o is int || o is long || o is short || o is byte; }

		static bool Fits(Type parameter, object value)
		{
			if (value == null) return !parameter.IsValueType;
			return parameter.IsInstanceOfType(value) || (IsNumber(value) && (parameter == typeof(float) || parameter == typeof(double) || parameter == typeof(int)));
		}

		static string Text(object o) { return o == null ? "" : Convert.ToString(o, CultureInfo.InvariantCulture); }

		public static string op_Addition(object lhs, string rhs) { return Text(lhs) + rhs; }

		public static string op_Addition(string lhs, object rhs) { return lhs + Text(rhs); }

		/// <summary>Numbers are equal by value whatever their boxed type.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (IsNumber(value)) return Convert.ToDouble(value) != 0;
			return true;
		}

		public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }

		/// <summary>Converts a value to the type: as it is when it already is one, between number types,
		/// or through the types' own conversion operators.</summary>
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is IConvertible && toType.IsPrimitive) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			MethodInfo conversion = new[] { value.GetType(), toType }.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
				.FirstOrDefault(m => (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
			if (conversion == null) throw new InvalidCastException("Cannot convert " + value.GetType() + " to " + toType);
			return conversion.Invoke(null, new[] { value });
		}

		/// <summary>Sets a property or field by name, converting the value to its type.</summary>
		public static object SetProperty(object target, string name, object value)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null) property.SetValue(target, Coerce(value, property.PropertyType));
			else
			{
				FieldInfo field = type.GetField(name) ?? throw new MissingMemberException(type.Name, name);
				field.SetValue(target, Coerce(value, field.FieldType));
			}
			return value;
		}
	}
}
