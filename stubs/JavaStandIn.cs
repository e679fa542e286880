// Stand-in only, not part of Android's runtime: how the code that plays the Java library's part (the
// example and the tests) makes its Java objects. Each method body is keyed by name and JNI signature,
// as in "onTrackCount(I)V"; it gets the arguments (IntPtr for objects, bool, int, long, float) and returns the
// result (IntPtr for objects, null for void).
using System;
using System.Collections.Generic;

namespace Android.Runtime {
	public static class JavaStandIn {
		public static IntPtr NewObject (string className, IEnumerable<string> supertypes, IDictionary<string, Func<object?[], object?>> methods)
		{
			return JavaObjects.Add (new JavaInstance (className, supertypes, methods));
		}
	}
}
