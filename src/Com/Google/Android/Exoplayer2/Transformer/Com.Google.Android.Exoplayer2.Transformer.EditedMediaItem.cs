/*
 * Sealed managed peer for the Java EditedMediaItem class. It can only wrap an existing Java
 * reference, and the transfer flag decides who frees that reference.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/EditedMediaItem", DoNotGenerateAcw=true)]
	public sealed class EditedMediaItem : global::Java.Lang.Object {

		internal EditedMediaItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
