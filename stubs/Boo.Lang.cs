// Stand-in for Boo.Lang, which no registry here serves: only the one call that the scripts make.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Compares by value: equal strings are equal, anything against null is not.
		public static bool EqualityOperator(object lhs, object rhs) {
			return Equals(lhs, rhs);
		}
	}
}
