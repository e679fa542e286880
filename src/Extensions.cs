/*
 * Declares delegates shaped like JNI native callbacks, each taking the JNI environment and class
 * handles before the Java arguments.
 */
using System;

delegate void _JniMarshal_PPILZJ_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, long p3);
/// <summary>
/// Fits GetBitrate's (String, int, int, float) to int shape, with the string passed as a handle.
/// </summary>
delegate int _JniMarshal_PPLIIF_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, float p3);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate IntPtr _JniMarshal_PPLLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
