// Stand-in for UnityScript.Lang, the UnityScript runtime helpers that the converted scripts call;
// it is not served here. Only the members the scripts call.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array)
		{
			return array.Length;
		}
	}

	public static class UnityBuiltins
	{
		/// <summary>
		/// The whole number, truncated.
		/// </summary>
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}
