// Stand-in for the Boo runtime (Boo.Lang), which UnityScript's compiled scripts call and no registry serves here:
// only the members that src/unityscript_boo.cs calls.
using System;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static object Coerce(object value, Type toType) {
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
		public static bool ToBool(object value) {
			return value is bool b ? b : value != null;
		}
	}
}
