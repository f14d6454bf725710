// Stand-in for the two script-runtime helpers that the scripts name (from the Boo and
// UnityScript runtimes): joining a value and a string as text, and an array's length.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object lhs, string rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(System.Array array) => array.Length;
	}
}
