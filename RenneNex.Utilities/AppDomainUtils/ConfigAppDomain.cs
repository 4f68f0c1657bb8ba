/*
 * Keeps session settings as strings in the current AppDomain's data slots. SetValue stores a value
 * under a key, and GetValue reads it back, falling back to the caller's default when the key is
 * unset or the lookup throws. The named getters and setters are thin wrappers that pair a fixed
 * key with a default, so a getter called before its setter, or before InitAppDomain, just returns
 * that default. InitAppDomain seeds the product, sub-product and help-URL keys that
 * ApplicationData and the sub-product checks read. Most methods swallow exceptions instead of
 * reporting them.
 */
using System;
using RenneNex.Utilities.WebUtils;
using Ac.Products;
using RenneNex.Utilities.Properties;
using RenneNex.ProgressBar;

namespace RenneNex.Utilities.AppDomainUtils
{
	/// <summary>
	/// Session-wide settings held as AppDomain data, so every component loaded in the same process
	/// shares them.
	/// </summary>
	public class ConfigAppDomain
	{

		/// <summary>
		/// Public and not readonly, so reassigning it moves both SetDesiredLanguage and
		/// GetDesiredLanguage to another key, and values already stored under the old key are no
		/// longer found.
		/// </summary>
		public static String DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

		public static string GetComponentLibaryPathToMetricOrImperial()
		{
			// Reads the LibraryPathFull key, not the LibraryPath key that SetComponentLibaryPath
			// writes, so the two values are stored independently.
			return GetValue("PelreLiaRevitBidExtentionsF99.LibraryPathFull", "").ToString();
		}

		public static void SetComponentLibaryPath(string path)
		{
			try
			{
				SetValue("PelreLiaRevitBidExtentionsF99.LibraryPath", path);
			}
			catch
			{
			}
		}

		public static string GetComponentLibaryPath()
		{
			return GetValue("PelreLiaRevitBidExtentionsF99.LibraryPath", "").ToString();
		}

		public static void SetComponentLibaryPathDomain(string path)
		{
			try
			{
				SetValue("RenneNex.Domain.LibraryPath", path);
			}
			catch
			{
			}
		}

		public static string GetComponentLibaryPathDomain()
		{
			try
			{
				return GetValue("RenneNex.Domain.LibraryPath", "").ToString();
			}
			catch
			{
			}
			return "";
		}

		public static string GetComponentDataFolderPathDomain()
		{
			try
			{
				return GetValue("Ac.Domain.DataFolderPath", "").ToString();
			}
			catch
			{
			}
			return "";
		}
		/// <summary>
		/// A later call with the same key overwrites the earlier value; failures are ignored, so a
		/// caller cannot tell whether the value was stored.
		/// </summary>
		public static void SetValue(string code, string value)
		{
			try
			{
				AppDomain.CurrentDomain.SetData(code, value);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Any stored object is returned through ToString. Missing keys and errors return the
		/// default value.
		/// </summary>
		public static string GetValue(string code, string defaulValue)
		{
			try
			{
				var val = AppDomain.CurrentDomain.GetData(code);
				if (val != null)
				{
					return val.ToString();
				}
				else
				{
					return defaulValue;
				}
			}
			catch
			{
			}

			// Reached only when GetData or ToString throws, so a failed lookup looks the same as a
			// missing key.
			return defaulValue;
		}

		public static bool IsSmartDocumentation()
		{
			// DOCUMENTATION may come from either the main or the CLT sub-product key.
			if (GetValue("ApplicationData_SubProductF99", "") == "DOCUMENTATION") return true;
			return GetValue("ApplicationData_SubProductF99CLT", "") == "DOCUMENTATION";
		}

		/// <summary>
		/// Both CLT and OAK count, compared exactly and case-sensitively, so a stored "clt" or "
		/// CLT" does not match.
		/// </summary>
		public static bool IsWoodFramingClt()
		{
			return GetValue("ApplicationData_SubProductF99", "") == "CLT" || GetValue("ApplicationData_SubProductF99", "") == "OAK";
		}

		public static bool IsWoodFramingCltOrSmartDocumentation()
		{
			// A true result makes ApplicationData.GetFileName read the static sub-folder key
			// instead of the normal sub-product.
			if (IsWoodFramingClt()) return true;
			if (IsSmartDocumentation()) return true;
			return false;
		}

		/// <summary>
		/// Session setup. The ActiveFunction value is reset to empty on every call.
		/// </summary>
		public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF99, string ApplicationData_SubProductF99, string HelpURL)
		{
			// SetValue swallows its own errors, so only an exception from HideCancelButton can
			// skip the ActiveFunction reset that follows it.
			try
			{
				SetValue("PelreLiaRevitBidExtentionsF99.LocalizationLanguage", LocalizationLanguage);

				SetValue("PelreLiaRevitBidExtentionsF99.HelpURL", HelpURL);
				SetValue("ApplicationData_ProductF99", ApplicationData_ProductF99);
				SetValue("ApplicationData_SubProductF99", ApplicationData_SubProductF99);
				Progress.HideCancelButton();
				SetValue("PelreLiaRevitBidExtentionsF99.ActiveFunction", "");
			}
			catch (Exception)
			{
			}
		}

		public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF99, string ApplicationData_SubProductF99, string HelpURL, string ComponentDisplayName)
		{
			// InitAppDomain never throws, so the display name is written even when part of the
			// base setup failed.
			InitAppDomain(LocalizationLanguage, ApplicationData_ProductF99, ApplicationData_SubProductF99, HelpURL);
			SetComponentDisplayName(ComponentDisplayName);
		}

		public static void SetComponentDisplayName(string ComponentDisplayName)
		{
			SetValue("PelreLiaRevitBidExtentionsF99.ComponentDisplayName", ComponentDisplayName);
		}

		public static void SetComponentName(string componentName)
		{
			SetValue("PelreLiaRevitBidExtentionsF99.ComponentName", componentName);
		}
		public static string GetComponentDisplayName()
		{
			return GetValue("PelreLiaRevitBidExtentionsF99.ComponentDisplayName", "").ToString();
		}

		public static void SetActiveFunction(string value)
		{
			SetValue("PelreLiaRevitBidExtentionsF99.ActiveFunction", value);
		}

		public static string GetActiveFunction()
		{
			return GetValue("PelreLiaRevitBidExtentionsF99.ActiveFunction", "").ToString();
		}

		public static string GetComponentName()
		{
			// Defaults to "tools4revit" when no component name is stored, unlike the neighbouring
			// getters, which default to an empty string.
			return GetValue("PelreLiaRevitBidExtentionsF99.ComponentName", "tools4revit").ToString();
		}
		public static void SetDisplayVersion(string displayVersion)
		{
			SetValue("PelreLiaRevitBidExtentionsF99.DisplayVersion", displayVersion);
		}

		public static string GetDisplayVersion()
		{
			return GetValue("PelreLiaRevitBidExtentionsF99.DisplayVersion", "").ToString();
		}

		public static void SetComponentProgramDataForlder(string programDataForlder)
		{
			SetValue("PelreLiaRevitBidExtentionsF99.ProgramDataForlder", programDataForlder);
		}

		public static string GetComponentProgramDataForlder()
		{
			return GetValue("PelreLiaRevitBidExtentionsF99.ProgramDataForlder", "").ToString();
		}

		public static void ShowHelp()
		{
			try
			{
				string outstr = GetHelpUrl();
				// GetHelpUrl defaults to an empty string, so this check never skips the call for a
				// missing URL.
				if (null != outstr)
					HttpLinkLauncher.OpenLink(outstr);
			}
			catch (Exception)
			{
			}
		}
		public static string GetHelpUrl(string defaultValue = "")
		{
			return GetValue("PelreLiaRevitBidExtentionsF99.HelpURL", defaultValue);
		}



		public static void SetComponentLibraryUnitType(string unitType)
		{
			try
			{
				SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
			}
			catch
			{
			}
		}
		public static string GetComponentLibraryUnitType()
		{
			try
			{
				return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Адресс инструкции по использованию Инструмента.
		/// </summary>
		public static string GetHelpAdress(Component component)
		{
			try
			{
				// Only the parameter keyed "AppGuid" is used, and its value prefixes the lookup
				// key. For example, a value "abc" reads the key "abcHelpUrl".
				Parameter p = component.Parameters.Find(x => x.Key == "AppGuid");
				if (p != null && !string.IsNullOrWhiteSpace(p.Value))
				{
					string key = p.Value + "HelpUrl";
					string helpUrl = GetValue(key, "");
					if (!string.IsNullOrWhiteSpace(helpUrl))
					{
						return helpUrl;
					}
				}
			}
			catch
			{
			}
			// Returned when the parameter is absent or blank, when no non-blank URL is stored
			// under the derived key, or when anything throws.
			return string.Empty;
		}

		public static void SetDesiredLanguage(string twoLetterIsoLanguage)
		{
			// Empty input falls back to English, so the stored language is never blank.
			if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage)) twoLetterIsoLanguage = "en";
			SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
		}

		public static string GetDesiredLanguage(string defaultValue = "en")
		{
			return GetValue(DesiredLanguageDomainKey, defaultValue);
		}

		/// <summary>
		/// Only read in this class; a value appears under it only after some caller passes this key
		/// to SetValue.
		/// </summary>
		public static String SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

		public static String SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

		public static string GetDockVendorDomainValue(string defaultValue)
		{
			return GetValue(SmartDockVendorDomainKey, defaultValue);
		}

		public static string GetPanelNameBySmartDock()
		{
			// Falls back to "TOOLS 4 BIM" when no panel name is stored, so the result is never
			// empty unless an empty string was stored.
			return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
		}
	}
}
