using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string [] package_in_galaxyofandroid_spinerdialog_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{ "in/galaxyofandroid/spinerdialog" },
					new[]{ new System.Converter<string, Type> (lookup_in_galaxyofandroid_spinerdialog_package) });
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Java types with no entry map to null.
			if (type == null) {
				return null;
			}
			// Returns null if the named type cannot be loaded.
			return Type.GetType (type);
		}

		// Returns the managed type for the specified java type.  May return null if there is no such
		// managed type, say if that Java type was not bound.
		static Type lookup_in_galaxyofandroid_spinerdialog_package (string klass)
		{
			// Each entry pairs a slash-separated Java name with a managed type name, split at the
			// colon. The array is built on the first lookup only.
			if (package_in_galaxyofandroid_spinerdialog_mappings == null) {
				package_in_galaxyofandroid_spinerdialog_mappings = new string[] {
					"in/galaxyofandroid/spinerdialog/SpinnerDialog:IN.GalaxyOfAndroid.SpinerDialogLib.SpinnerDialog",
				};
			}
			return Lookup (package_in_galaxyofandroid_spinerdialog_mappings, klass);
		}
	}
}
