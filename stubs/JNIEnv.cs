// Stand-in for Android's runtime (Mono.Android): the JNIEnv calls that the binding code makes, answered
// from the stand-in's table of Java objects. Global and local references are the handles themselves.
using System;

namespace Android.Runtime {
	public static class JNIEnv {
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return JavaObjects.Get (obj).Types.Contains (JavaObjects.Get (clazz).Text!);
		}

		public static string GetClassNameFromInstance (IntPtr obj)
		{
			return JavaObjects.Get (obj).ClassName;
		}

		public static IntPtr GetObjectClass (IntPtr obj)
		{
			return JavaObjects.Class (JavaObjects.Get (obj).ClassName);
		}

		public static IntPtr NewGlobalRef (IntPtr handle)
		{
			// Returns the handle itself, whereas Mono.Android creates a new global reference.
			return handle;
		}

		/// <summary>
		/// Does nothing, whereas Mono.Android frees the global reference here.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr handle)
		{
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
		}

		public static IntPtr ToLocalJniHandle (IJavaObject? value)
		{
			return value?.Handle ?? IntPtr.Zero;
		}

		public static IntPtr NewString (string? text)
		{
			return text == null ? IntPtr.Zero : JavaObjects.Add (new JavaInstance ("java/lang/String", [], null) { Text = text });
		}

		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			// Ignores transfer, whereas Mono.Android deletes the local reference for
			// TransferLocalRef.
			return value == IntPtr.Zero ? null : JavaObjects.Get (value).Text;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JavaObjects.Method (name + signature);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			JavaObjects.Invoke (jobject, jmethod, (long*) parms);
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (IntPtr) (JavaObjects.Invoke (jobject, jmethod, (long*) parms) ?? IntPtr.Zero);
		}

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (bool) JavaObjects.Invoke (jobject, jmethod, (long*) parms)!;
		}

		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (int) JavaObjects.Invoke (jobject, jmethod, (long*) parms)!;
		}

		public static unsafe IntPtr StartCreateInstance (string jniClassName, string signature)
		{
			return JavaObjects.New (JavaObjects.RegisteredType (jniClassName), signature, null);
		}

		public static void FinishCreateInstance (IntPtr handle, string signature)
		{
		}
	}
}
