/*
 * Wraps the ExportException that the listener's OnError callback receives so it reaches .NET
 * handlers as event data, set once in the constructor and then read-only.
 */
using System;


namespace Com.Google.Android.Exoplayer2.Transformer {
	public partial class ErrorEventArgs : global::System.EventArgs {

		public ErrorEventArgs (global::Com.Google.Android.Exoplayer2.Transformer.ExportException exportException)
		{
			this.exportException = exportException;
		}

		global::Com.Google.Android.Exoplayer2.Transformer.ExportException exportException;
		public global::Com.Google.Android.Exoplayer2.Transformer.ExportException ExportException {
			get { return exportException; }
		}
	}
}
