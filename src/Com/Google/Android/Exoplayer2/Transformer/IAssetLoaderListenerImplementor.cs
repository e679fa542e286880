/*
 * A Java-registered object that implements the asset loader listener and turns each callback into
 * a .NET handler call with the stored sender. The constructor creates the Java peer with the
 * no-argument constructor in two steps, then records the sender. Void callbacks raise EventHandler
 * events with event-args objects. OnOutputFormat and OnTrackAdded return values to Java, taken
 * from a custom delegate or from the Handled flag.
 */
using System;
using Com.Google.Android.Exoplayer2.Transformer;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("mono/com/google/android/exoplayer2/transformer/AssetLoader_ListenerImplementor")]
	internal sealed partial class IAssetLoaderListenerImplementor : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener {
		/// <summary>
		/// Object passed as the sender to every handler call.
		/// </summary>
		private object sender;

		public IAssetLoaderListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/exoplayer2/transformer/AssetLoader_ListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java construction started in the base initializer, now that the
			// managed peer exists.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// True only when all five handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (IAssetLoaderListenerImplementor value)
		{
			return value.OnDurationUsHandler == null && value.OnErrorHandler == null && value.OnOutputFormatHandler == null && value.OnTrackAddedHandler == null && value.OnTrackCountHandler == null;
		}

		public EventHandler<global::Com.Google.Android.Exoplayer2.Transformer.DurationUsEventArgs>? OnDurationUsHandler;
#pragma warning disable 0067
		public void OnDurationUs (long durationUs)
		{
			// Reading the field into a local first means a handler removed between the null check
			// and the call cannot cause a call on null.
			var __h = OnDurationUsHandler;
			if (__h != null)
				__h (sender, new global::Com.Google.Android.Exoplayer2.Transformer.DurationUsEventArgs (durationUs));
		}

		public EventHandler<global::Com.Google.Android.Exoplayer2.Transformer.ErrorEventArgs>? OnErrorHandler;
#pragma warning disable 0067
		public void OnError (global::Com.Google.Android.Exoplayer2.Transformer.ExportException exportException)
		{
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new global::Com.Google.Android.Exoplayer2.Transformer.ErrorEventArgs (exportException));
		}

		public global::Com.Google.Android.Exoplayer2.Transformer.AssetLoaderOnOutputFormatHandler? OnOutputFormatHandler;
#pragma warning disable 0067
		public global::Com.Google.Android.Exoplayer2.Transformer.ISampleConsumer? OnOutputFormat (global::Com.Google.Android.Exoplayer2.Format format)
		{
			var __h = OnOutputFormatHandler;
			// With no handler attached, Java receives null instead of a sample consumer.
			return __h != null ? __h (format) : default (global::Com.Google.Android.Exoplayer2.Transformer.ISampleConsumer);
		}

		public EventHandler<global::Com.Google.Android.Exoplayer2.Transformer.TrackAddedEventArgs>? OnTrackAddedHandler;
#pragma warning disable 0067
		public bool OnTrackAdded (global::Com.Google.Android.Exoplayer2.Format inputFormat, int supportedOutputTypes)
		{
			var __h = OnTrackAddedHandler;
			// Without a handler, the callback answers false.
			if (__h == null)
				return default (bool);
			// Handled starts true, so a handler that leaves it alone answers true. Every
			// subscribed handler shares this one args object, so the last value written wins; for
			// example, a handler that sets Handled to false makes the call return false.
			var __e = new global::Com.Google.Android.Exoplayer2.Transformer.TrackAddedEventArgs (true, inputFormat, supportedOutputTypes);
			__h (sender, __e);
			return __e.Handled;
		}

		public EventHandler<global::Com.Google.Android.Exoplayer2.Transformer.TrackCountEventArgs>? OnTrackCountHandler;
#pragma warning disable 0067
		public void OnTrackCount (int trackCount)
		{
			var __h = OnTrackCountHandler;
			if (__h != null)
				__h (sender, new global::Com.Google.Android.Exoplayer2.Transformer.TrackCountEventArgs (trackCount));
		}

	}
}
