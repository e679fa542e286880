// Stand-in for the Java VM behind Android's runtime: the process's table of Java objects keyed by handle,
// and the dispatch of Java method calls to C# bodies (Java's objects) or to managed peers (through the
// [Register] connectors, as the runtime does).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Android.Runtime {
	sealed class JavaInstance {
		public JavaInstance (string className, IEnumerable<string> types, IDictionary<string, Func<object?[], object?>>? methods)
		{
			ClassName = className;
			Types = new HashSet<string> (types) { className, "java/lang/Object" };
			Methods = methods;
		}

		public string ClassName { get; }
		public HashSet<string> Types { get; }
		// Null for a managed peer, whose methods run through their connectors.
		public IDictionary<string, Func<object?[], object?>>? Methods { get; }
		public string? Text { get; init; }
		public object? Peer { get; set; }
	}

	static class JavaObjects {
		const string ThrowableConstructor = "(Ljava/lang/String;Ljava/lang/Throwable;)V";

		static readonly Dictionary<IntPtr, JavaInstance> objects = new ();
		static readonly Dictionary<string, IntPtr> classes = new ();
		static readonly List<string> methods = new ();

		internal static IntPtr Add (JavaInstance instance)
		{
			lock (objects) {
				// Handles count up from 1 and entries are never removed, unlike a real VM, whose
				// references are opaque and whose objects are collected.
				var handle = (IntPtr) (objects.Count + 1);
				objects.Add (handle, instance);
				return handle;
			}
		}

		internal static JavaInstance Get (IntPtr handle)
		{
			lock (objects)
				return objects.TryGetValue (handle, out var instance) ? instance : throw new ArgumentException ($"No Java object has handle {handle}.", nameof (handle));
		}

		internal static IntPtr Class (string name)
		{
			lock (classes) {
				if (!classes.TryGetValue (name, out var handle))
					classes.Add (name, handle = Add (new JavaInstance ("java/lang/Class", [], null) { Text = name }));
				return handle;
			}
		}

		internal static IntPtr Method (string nameAndSignature)
		{
			lock (methods) {
				int index = methods.IndexOf (nameAndSignature);
				if (index < 0) {
					methods.Add (nameAndSignature);
					index = methods.Count - 1;
				}
				return (IntPtr) (index + 1);
			}
		}

		internal static void Bind (IntPtr handle, object value)
		{
			if (handle == IntPtr.Zero)
				return;
			var instance = Get (handle);
			lock (instance)
				instance.Peer ??= value;
		}

		internal static Type RegisteredType (string jniName)
		{
			return AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => !a.IsDynamic && a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android"))
				.SelectMany (a => a.GetTypes ())
				.First (t => t.IsClass && t.GetCustomAttribute<RegisterAttribute> (false)?.Name == jniName);
		}

		// A class that the Java library holds (DoNotGenerateAcw) makes a Java object; any other makes a peer.
		internal static unsafe IntPtr New (Type type, string signature, long* args)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			var types = type.GetInterfaces ().Concat (Bases (type)).Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name).OfType<string> ();
			Dictionary<string, Func<object?[], object?>>? javaMethods = null;
			if (register?.DoNotGenerateAcw == true) {
				javaMethods = new ();
				if (signature == ThrowableConstructor) {
					IntPtr message = (IntPtr) args [0], cause = (IntPtr) args [1];
					javaMethods ["getMessage()Ljava/lang/String;"] = _ => message;
					javaMethods ["getCause()Ljava/lang/Throwable;"] = _ => cause;
				}
			}
			return Add (new JavaInstance (register?.Name ?? type.FullName!.Replace ('.', '/'), types, javaMethods));
		}

		static IEnumerable<Type> Bases (Type? type)
		{
			for (; type != null; type = type.BaseType)
				yield return type;
		}

		internal static unsafe object? Invoke (IntPtr self, IntPtr methodId, long* args)
		{
			string nameAndSignature;
			lock (methods)
				nameAndSignature = methods [(int) methodId - 1];
			int paren = nameAndSignature.IndexOf ('(');
			string name = nameAndSignature.Substring (0, paren), signature = nameAndSignature.Substring (paren);
			var values = Read (signature, args);
			var instance = Get (self);
			if (instance.Methods != null)
				return instance.Methods.TryGetValue (nameAndSignature, out var body) ? body (values) : throw new MissingMethodException (instance.ClassName, nameAndSignature);

			var register = instance.Peer?.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
				.Select (m => m.GetCustomAttribute<RegisterAttribute> (false))
				.FirstOrDefault (r => r?.Name == name && r.Signature == signature)
				?? throw new MissingMethodException (instance.ClassName, nameAndSignature);
			var connector = register.Connector!.Split (':', 2);
			var handler = (Delegate) Type.GetType (connector [1], true)!
				.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!.Invoke (null, null)!;
			try {
				// Passes IntPtr.Zero as the JNIEnv argument, whereas a real VM gives every native
				// method a valid JNIEnv pointer.
				return handler.DynamicInvoke ([IntPtr.Zero, self, .. values]);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException!);
				throw;
			}
		}

		static unsafe object?[] Read (string signature, long* args)
		{
			var values = new List<object?> ();
			for (int i = 1; signature [i] != ')'; i++) {
				char type = signature [i];
				for (; signature [i] == '['; i++)
					type = 'L';
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				long raw = args [values.Count];
				// Reads only Z, I, J, F and object slots; JNI's jvalue also carries byte, char,
				// short and double, which throw NotSupportedException here.
				values.Add (type switch {
					'Z' => raw != 0,
					'I' => (int) raw,
					'J' => raw,
					'F' => BitConverter.Int32BitsToSingle ((int) raw),
					'L' => (IntPtr) raw,
					_ => throw new NotSupportedException ($"JNI type '{type}' in {signature}"),
				});
			}
			return values.ToArray ();
		}
	}
}
