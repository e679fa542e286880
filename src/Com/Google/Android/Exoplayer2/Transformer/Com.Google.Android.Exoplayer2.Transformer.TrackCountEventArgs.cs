/*
 * Passes the int from OnTrackCount to .NET handlers as read-only event data.
 */
using System;


namespace Com.Google.Android.Exoplayer2.Transformer {
	public partial class TrackCountEventArgs : global::System.EventArgs {

		public TrackCountEventArgs (int trackCount)
		{
			this.trackCount = trackCount;
		}

		int trackCount;
		public int TrackCount {
			get { return trackCount; }
		}
	}
}
