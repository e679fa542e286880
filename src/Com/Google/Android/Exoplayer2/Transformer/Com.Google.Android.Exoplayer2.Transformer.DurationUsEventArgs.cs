/*
 * Carries the long value passed to OnDurationUs to .NET handlers as read-only event data.
 */
using System;


namespace Com.Google.Android.Exoplayer2.Transformer {
	public partial class DurationUsEventArgs : global::System.EventArgs {

		public DurationUsEventArgs (long durationUs)
		{
			this.durationUs = durationUs;
		}

		long durationUs;
		public long DurationUs {
			get { return durationUs; }
		}
	}
}
