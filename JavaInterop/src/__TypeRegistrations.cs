/*
 * Resolves Java class names in one Java package to managed types. RegisterPackages gives
 * TypeManager the package prefix and a lookup delegate. When the delegate runs, it builds the
 * mapping table once, looks up the managed type name, then loads that type by name.
 */
using System;
using Android.Runtime;
namespace Java.Interop {
	/// <summary>
	///  This class is used to ensure that all Java wrappers are registered
	///  using the Java.Interop.TypeManager class. DO NOT REMOVE!
	///</summary>
	class __TypeRegistrations {
		/// <summary>
		/// Stays null until the first lookup; each entry pairs a Java class name with a managed
		/// type name.
		/// </summary>
		static string[] package_com_felipecsl_gifimageview_library_mappings;
		public static void RegisterPackages () {
			TypeManager.RegisterPackages (new string[]{"com/felipecsl/gifimageview/library"}, new[]{new Converter<string, Type> (lookup_com_felipecsl_gifimageview_library_package)} );
		}
		private static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java class yields null without calling Type.GetType.
			if (managedType == null) {
				return null;
			}
			return Type.GetType (managedType);
		}
		static Type lookup_com_felipecsl_gifimageview_library_package (string klass)
		{
			// The table is built on the first call and reused after that.
			if (package_com_felipecsl_gifimageview_library_mappings == null) {
				package_com_felipecsl_gifimageview_library_mappings = new string[]{
					"com/felipecsl/gifimageview/library/GifHeader:Felipecsl.GifImageViewLib.GifHeader",
					"com/felipecsl/gifimageview/library/GifHeaderParser:Felipecsl.GifImageViewLib.GifHeaderParser",
					"com/felipecsl/gifimageview/library/GifImageView:Felipecsl.GifImageViewLib.GifImageView"
				};
			}
			return Lookup (package_com_felipecsl_gifimageview_library_mappings, klass);
		}
	} //class __TypeRegistrations
} //namespace
