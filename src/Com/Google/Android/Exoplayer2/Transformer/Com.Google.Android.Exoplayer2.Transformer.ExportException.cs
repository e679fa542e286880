/*
 * Sealed managed peer for the Java ExportException, derived from Java.Lang.Exception. It only
 * wraps an existing Java throwable reference, and the transfer flag decides who owns it.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/ExportException", DoNotGenerateAcw=true)]
	public sealed class ExportException : global::Java.Lang.Exception {

		internal ExportException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
