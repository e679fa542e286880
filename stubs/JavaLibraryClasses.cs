// Stand-ins for Java classes outside this binding: Android's Looper and Surface (Mono.Android) and
// Format, which belongs to the core binding that no registry serves. Each only wraps a Java object.
using System;
using Android.Runtime;

namespace Android.OS {
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object {
		internal Looper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Views {
	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public sealed class Surface : Java.Lang.Object {
		internal Surface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Google.Android.Exoplayer2 {
	[Register ("com/google/android/exoplayer2/Format", DoNotGenerateAcw = true)]
	public sealed class Format : Java.Lang.Object {
		internal Format (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
