// Stand-in for the Boo language runtime (Boo.Lang): only the coercion that respaw calls.
using System;

namespace Boo.Lang.Runtime {

public static class RuntimeServices {
	public static object Coerce(object value, Type toType) {
		return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
	}
}
}
