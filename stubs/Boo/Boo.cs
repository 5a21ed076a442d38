// Replacement for the UnityScript runtime (Boo.Lang, Boo.Lang.Runtime, UnityScript.Lang), which
// no registry serves: the hash table, the generator base classes that compiled UnityScript
// coroutines derive from, string concatenation and equality as UnityScript does them, parseInt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang
{
	public class Hash : Hashtable { }

	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A yield state machine: MoveNext switches on _state; Yield stores the value and the state to resume in.</summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;
		protected T _current;

		public T Current { get { return _current; } }
		object IEnumerator.Current { get { return _current; } }
		public abstract bool MoveNext();
		public void Reset() { throw new NotSupportedException(); }
		public void Dispose() { }

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			_state = state;
			_current = default(T);
			return true;
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object lhs, string rhs) { return Text(lhs) + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + Text(rhs); }
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

		static string Text(object o) { return o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : o == null ? "" : o.ToString(); }

		/// <summary>Numbers compare by value whatever their type; anything else by Equals.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return Equals(lhs, rhs);
		}

		static bool IsNumber(object o) { return o.GetType().IsPrimitive && !(o is bool) && !(o is char); }
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(float value) { return (int)value; }
	}
}
