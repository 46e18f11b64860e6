// Replacement for the UnityScript runtime's late-bound services (UnityScript.Lang.UnityRuntimeServices):
// calls and property reads by name on untyped values, and writing changed value types back to the
// member they came from. Written from the scripts' calls, not the library.
using System;
using System.Linq;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		/// <summary>Calls the method of that name that fits the arguments: on the type itself when the
		/// target is a Type (a static call), else on the object.</summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			Type type = target as Type ?? target.GetType();
			BindingFlags flags = BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
			MethodInfo method = type.GetMethods(flags).Where(m => m.Name == name && m.GetParameters().Length == args.Length)
				.OrderByDescending(m => m.GetParameters().Select((p, i) => args[i] != null && p.ParameterType == args[i].GetType()).Count(exact => exact))
				.FirstOrDefault(m => m.GetParameters().Select((p, i) => Fits(p.ParameterType, args[i])).All(fit => fit));
			if (method == null) throw new MissingMethodException(type.Name, name);
			ParameterInfo[] ps = method.GetParameters();
			return method.Invoke(target is Type ? null : target, args.Select((a, i) => RuntimeServices.Coerce(a, ps[i].ParameterType)).ToArray());
		}

		static bool Fits(Type parameter, object value)
		{
			if (value == null) return !parameter.IsValueType;
			return parameter.IsInstanceOfType(value) || (value is IConvertible && parameter.IsPrimitive && !(value is string) && !(value is bool));
		}

		/// <summary>Reads a property or field by name.</summary>
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null) return property.GetValue(target);
			FieldInfo field = type.GetField(name) ?? throw new MissingMemberException(type.Name, name);
			return field.GetValue(target);
		}

		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes) change.Propagate();
		}

		public abstract class ValueTypeChange
		{
			internal abstract void Propagate();
		}

		/// <summary>A member read as a value; a value type (a copy) is written back, a reference
		/// changes in place and needs nothing.</summary>
		public class MemberValueTypeChange : ValueTypeChange
		{
			readonly object target;
			readonly string member;
			readonly object value;

			public MemberValueTypeChange(object target, string member, object value)
			{
				this.target = target;
				this.member = member;
				this.value = value;
			}

			internal override void Propagate()
			{
				if (value is ValueType) RuntimeServices.SetProperty(target, member, value);
			}
		}
	}
}
