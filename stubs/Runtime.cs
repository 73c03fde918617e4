// Stand-in for the UnityScript runtime: Boo.Lang.Runtime.RuntimeServices and UnityScript.Lang.Array,
// the members the scripts call.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string a, string b) { return a + b; }
		public static bool EqualityOperator(object a, object b) { return Equals(a, b); }
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();
		public void Push(object value) { items.Add(value); }
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
	}
}
