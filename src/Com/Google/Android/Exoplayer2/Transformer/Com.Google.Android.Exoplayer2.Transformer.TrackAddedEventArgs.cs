/*
 * Event data for OnTrackAdded. The input format and supported output types are read-only, while
 * Handled is writable so a handler can choose the boolean answer.
 */
using System;


namespace Com.Google.Android.Exoplayer2.Transformer {
	public partial class TrackAddedEventArgs : global::System.EventArgs {
		/// <summary>
		/// The listener implementor sets this to true when it raises the event, and whatever a
		/// handler leaves here becomes OnTrackAdded's return value.
		/// </summary>
		bool handled;
		public bool Handled {
			get { return handled; }
			set { this.handled = value; }
		}

		public TrackAddedEventArgs (bool handled, global::Com.Google.Android.Exoplayer2.Format inputFormat, int supportedOutputTypes)
		{
			this.handled = handled;
			this.inputFormat = inputFormat;
			this.supportedOutputTypes = supportedOutputTypes;
		}

		global::Com.Google.Android.Exoplayer2.Format inputFormat;
		public global::Com.Google.Android.Exoplayer2.Format InputFormat {
			get { return inputFormat; }
		}

		int supportedOutputTypes;
		public int SupportedOutputTypes {
			get { return supportedOutputTypes; }
		}
	}
}
