// Stand-in for Boo.Lang's RuntimeServices, the runtime helpers that the UnityScript-to-C#
// conversion calls; Boo.Lang is not served here. Only the members the scripts call.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Boo equality: numbers compare by value whatever their boxed types.
		/// </summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return object.Equals(lhs, rhs);
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}
	}
}
