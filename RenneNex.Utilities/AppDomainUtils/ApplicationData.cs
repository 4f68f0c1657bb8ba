/*
 * Builds and prepares file and folder paths under the user's roaming and local application-data
 * folders, creates missing directories along the way, and settles name clashes according to
 * FileExistsAction. The product folder name comes from ConfigAppDomain with a resource default,
 * and the sub-product folder can be replaced by further configuration keys. The XML serialize and
 * deserialize helpers resolve a path through these builders and then call Serializer. The clash
 * rules work the same way in every builder: Delete removes the existing file, AddIndex appends 1,
 * 2, … before the extension, and DeleteOrAddIndex tries deletion and falls back to indexing. The
 * Revit helpers rewrite library path entries whose keys carry the T4B or T4R prefixes.
 */
using System;
using System.IO;
using System.Windows;

using Autodesk.Revit.UI;

using RenneNex.Utilities;
using RenneNex.Utilities.SerializationUtils;
using System.Collections.Generic;

namespace RenneNex.Utilities.AppDomainUtils
{
	public class ApplicationData
	{
		/// <summary>
		/// Chooses what the path builders do when the target file already exists; None returns the
		/// existing path unchanged and leaves the file in place.
		/// </summary>
		public enum FileExistsAction
		{
			None,
			Delete,
			DeleteOrAddIndex,
			AddIndex
		}

		public static string GetFileName(string FileName, bool DeleteIfExist)
		{
			// true maps to Delete and false to None, so the existing file is either removed or
			// left alone and its path returned.
			return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
		}

		public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
		{
			return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
		}

		public static string GetApplicationDataAndToolFolder()
		{
			string specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			string defautValue = Properties.Resources.ApplicationData_ProductF99;
			string AppDataProduct = ConfigAppDomain.GetValue("ApplicationData_ProductF99", defautValue);

			string defautValuesubfolderproduct = Properties.Resources.ApplicationData_SubProductF99;
			string AppDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF99", defautValuesubfolderproduct);

			// The result of the first lookup is passed as the default for the _HACK key, so this
			// key can replace the sub-product folder.
			AppDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF99_HACK", AppDataSubProduct);

			string anotherPart = Path.Combine(AppDataProduct, AppDataSubProduct);

			// The result is roaming AppData\product\sub-product; unlike the folder overloads
			// below, this method creates no directory.
			string result = Path.Combine(specialFolder, anotherPart);
			return result;
		}



		/// <summary>
		/// Передать имя папки, папка создаётся внутри папки инструмента.
		/// </summary>
		public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
		{
			string baseFolder = GetApplicationDataAndToolFolder();
			string result = Path.Combine(baseFolder, folderName);
			// The folder is created only when asked; an existing folder is left as it is.
			if (createIfNotExist && !InputOutputUtilities.DirectoryExists(result)) InputOutputUtilities.CreateDirectory(result);
			return result;
		}

		/// <summary>
		/// Через имя тула.
		/// </summary>
		public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
		{
			string specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			string defautValue = Properties.Resources.ApplicationData_ProductF99;
			string AppDataProduct = ConfigAppDomain.GetValue("ApplicationData_ProductF99", defautValue);

			// The tool name takes the place of the configured sub-product folder, so no
			// sub-product keys are read.
			string AppDataSubProduct = toolName;

			string anotherPart = Path.Combine(AppDataProduct, AppDataSubProduct);

			string result = Path.Combine(specialFolder, anotherPart);
			if (createIfNotExist && !InputOutputUtilities.DirectoryExists(result)) InputOutputUtilities.CreateDirectory(result);
			return result;
		}

		/// <summary>
		/// Получаем папку проекта tools4revit в AppDataAndTool
		/// </summary>
		public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
		{
			string specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			// Both segments come from the caller, so the configured product folder plays no part
			// here.
			return Path.Combine(specialFolder, t4rName, toolWithVersionName);
		}

		/// <summary>
		/// Получаем папку tools4revit в AppData
		/// </summary>
		public static string GetApplicationData()
		{
			string specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			string defautValue = Properties.Resources.ApplicationData_ProductF99;
			string AppDataProduct = ConfigAppDomain.GetValue("ApplicationData_ProductF99", defautValue);

			return Path.Combine(specialFolder, AppDataProduct);
		}

		public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
		{
			// FileName may contain subfolders; these are moved into the directory part below.
			FileName = StringUtils.PrepareFileName(FileName);

			var specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			string defautValue = Properties.Resources.ApplicationData_ProductF99;
			string AppDataProduct = ConfigAppDomain.GetValue("ApplicationData_ProductF99", defautValue);

			string defautValuesubfolderproduct = Properties.Resources.ApplicationData_SubProductF99;
			string AppDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF99", defautValuesubfolderproduct);

			// For configurations this check accepts, the sub-product folder comes from the
			// StaticFolder key, still defaulting to the resource value; the _HACK key below can
			// override either.
			if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
			{
				AppDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF99StaticFolder", defautValuesubfolderproduct);
			}

			AppDataSubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF99_HACK", AppDataSubProduct);

			string anotherPart = Path.Combine(AppDataProduct, AppDataSubProduct);
			// Combining and then splitting moves any folders inside FileName into the directory:
			// product P, sub-product S and "a\b.xml" give fileName "b.xml" and anotherPart
			// "P\S\a".
			string combine = Path.Combine(anotherPart, FileName);
			string fileName = Path.GetFileName(combine);
			anotherPart = Path.GetDirectoryName(combine);
			string directoryName = Path.Combine(specialFolder, anotherPart);
			if (!Directory.Exists(directoryName))
			{
				// Walks the relative segments from the AppData root and creates each missing
				// level; only backslashes are split on, so the relative part is expected in
				// Windows form.
				string[] folders = anotherPart.Split('\\');
				string path = specialFolder;
				foreach (var item in folders)
				{
					path = Path.Combine(path, item);
					if (!Directory.Exists(path))
						Directory.CreateDirectory(path);
				}
			}
			// When nothing exists at this path, it is returned as it is for the caller to write.
			string result = directoryName + "\\" + fileName;
			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						{
							// The old file is removed and the same path is returned, so the caller
							// writes to the original name.
							InputOutputUtilities.DeleteFile(result);
							break;
						}
					case FileExistsAction.DeleteOrAddIndex:
						{
							try
							{
								// If deletion throws, for example on a locked file, the loop below
								// searches for the first free indexed name.
								File.Delete(result);
							}
							catch (Exception)
							{
								int index = 1;
								do
								{
									// Only the bare name and extension of FileName are used,
									// because its subfolders are already in directoryName:
									// "log.txt" tries "log1.txt", then "log2.txt", until no such
									// file exists.
									string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
									result = Path.Combine(directoryName, indexedName);
									index++;
								}
								while (File.Exists(result));
							}
							break;
						}
					case FileExistsAction.AddIndex:
						{
							// The existing file is never touched; numbering starts at 1, so the
							// result always carries an index.
							int index = 1;
							do
							{
								string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
								result = Path.Combine(directoryName, indexedName);
								index++;
							}
							while (File.Exists(result));
							break;
						}
				}
			}
			return result;
		}

		public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
		{
			// Uses the local, non-roaming AppData root; only Delete acts on an existing file here,
			// and every other action returns the existing path.
			var specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

			var directoryName = Path.Combine(specialFolder, Folder);
			if (!Directory.Exists(directoryName))
			{
				var folders = Folder.Split('\\');
				var path = specialFolder;
				foreach (var item in folders)
				{
					path = path + "\\" + item;
					if (!Directory.Exists(path))
						Directory.CreateDirectory(path);
				}
			}
			string result = Path.Combine(directoryName, FileName);
			if (File.Exists(result))
				if (fileExistsAction == FileExistsAction.Delete)
					InputOutputUtilities.DeleteFile(result);
			return result;
		}

		/// <summary>
		/// Folder is used as an absolute base; FileName is appended with a backslash and may carry
		/// relative subfolders.
		/// </summary>
		public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
		{
			var directoryName = Folder;
			if (!Directory.Exists(directoryName))
			{
				// The segments come from the directory part of FileName, not from Folder; for a
				// plain name the single empty segment makes the loop target Folder itself, so
				// Folder gets created.
				var folders = (Path.GetDirectoryName(FileName) ?? string.Empty).Split('\\');
				var path = Folder;
				foreach (var item in folders)
				{
					path = path + "\\" + item;
					if (!Directory.Exists(path))
						Directory.CreateDirectory(path);
				}
			}
			string result = directoryName + "\\" + FileName;
			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						{
							InputOutputUtilities.DeleteFile(result);
							break;
						}
					case FileExistsAction.DeleteOrAddIndex:
						{
							try
							{
								File.Delete(result);
							}
							catch (Exception)
							{
								int index = 1;
								do
								{
									string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
									// Indexed names go directly into Folder.
									result = Path.Combine(Folder, indexedName);
									index++;
								}
								while (File.Exists(result));
							}
							break;
						}
					case FileExistsAction.AddIndex:
						{
							int index = 1;
							do
							{
								string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
								result = Path.Combine(Folder, indexedName);
								index++;
							}
							while (File.Exists(result));
							break;
						}
				}
			}
			return result;
		}

		public static string GetToolNameFolderName()
		{
			string defautValue = Properties.Resources.ApplicationData_ProductF99;
			// Returns only the configured product folder name, with no AppData root in front.
			return ConfigAppDomain.GetValue("ApplicationData_ProductF99", defautValue);
		}

		public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
		{
			// 2023.09.22
			// Папка, если пытаемся называть сплошной строкой пробовал так - не сработало. Only \\ works [but does not fail] for me"
			// If I want to create a directory under "C:\MyDir" I could either enter "C:\MyDir\NewFolder" or "C:\MyDir/NewFolder",
			// giving the directory name as a forward slash delimited string directly to Directory.CreateDirectory, but not giving
			// a path where one of the directories are forward slash delimited? It seems quite inconsistent that you both can and
			// can't set mixed forward and backslash in one path.
			// Он потом сам сворит недостоющие папки. Разделяет слэшами.

			string directory = Path.Combine(Folder, FolderName);
			if (!Directory.Exists(directory))
			{
				var folders = FolderName.Split('\\');
				var path = Folder;
				foreach (var item in folders)
				{
					path = path + "\\" + item;
					if (!Directory.Exists(path))
						Directory.CreateDirectory(path);
				}
			}
			return directory;
		}

		/// <summary>
		/// Puts the file directly in the product folder, without the sub-product level that
		/// GetFileName adds and without calling PrepareFileName.
		/// </summary>
		public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
		{
			var specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			string defautValue = Properties.Resources.ApplicationData_ProductF99;
			string folderName = ConfigAppDomain.GetValue("ApplicationData_ProductF99", defautValue);

			var directoryName = Path.Combine(specialFolder, folderName);
			if (!Directory.Exists(directoryName))
			{
				var folders = folderName.Split('\\');
				var path = specialFolder;
				foreach (var item in folders)
				{
					path = path + "\\" + item;
					if (!Directory.Exists(path))
						Directory.CreateDirectory(path);
				}
			}
			string result = directoryName + "\\" + FileName;
			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						{
							InputOutputUtilities.DeleteFile(result);
							break;
						}
					case FileExistsAction.DeleteOrAddIndex:
						{
							try
							{
								File.Delete(result);
							}
							catch (Exception)
							{
								int index = 1;
								do
								{
									string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
									result = Path.Combine(directoryName, indexedName);
									index++;
								}
								while (File.Exists(result));
							}
							break;
						}
					case FileExistsAction.AddIndex:
						{
							int index = 1;
							do
							{
								string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
								result = Path.Combine(directoryName, indexedName);
								index++;
							}
							while (File.Exists(result));
							break;
						}
				}
			}
			return result;
		}

		public static void SerializeXml(object oSerializationObject, string sFileName)
		{
			// Resolving with true removes any previous file at the target before writing, and
			// creates the product folders if they are missing.
			string fileName = GetFileName(sFileName, true);
			Serializer.SerializeXml(oSerializationObject, fileName);
		}

		public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
		{
			string subProductGlobalFolder = Path.Combine(productFolder, subProductFolder);
			var specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			var directoryName = Path.Combine(specialFolder, subProductGlobalFolder);

			if (!Directory.Exists(directoryName))
			{
				var folders = subProductGlobalFolder.Split('\\');
				var path = specialFolder;
				foreach (var item in folders)
				{
					path = path + "\\" + item;
					if (!Directory.Exists(path))
						Directory.CreateDirectory(path);
				}
			}
			// The directory is created above, so GetFullPath, which creates no folders, can return
			// a writable path; Delete clears any old file first.
			string fullPath = GetFullPath(directoryName, sFileName, FileExistsAction.Delete);
			Serializer.SerializeXml(oSerializationObject, fullPath);
		}
		public static void DeleteFile(string sFileName)
		{
			// Resolving the path with true already deletes an existing file and creates the
			// folders if they are missing.
			InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
		}


		public static object DeserializeXml(Type oSerializationClass, string sFileName)
		{
			// Resolving with false leaves the file untouched; a missing file gives null rather
			// than an exception.
			string fileName = GetFileName(sFileName, false);
			if (File.Exists(fileName))
			{
				return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
			}
			return null;

		}

		public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
		{
			string subProductGlobalFolder = Path.Combine(productFolder, subProductFolder);
			// No directories are created on this path, so a missing folder simply leads to null.
			string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), subProductGlobalFolder), sFileName, FileExistsAction.None);
			if (File.Exists(fullPath))
			{
				return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
			}
			return null;

		}


		public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
		{
			string subProductGlobalFolder = Path.Combine(productFolder, subProductFolder);
			// Builds the same path that the product/sub-product DeserializeXml reads, without
			// touching the file system.
			return GetFullPath(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), subProductGlobalFolder), sFileName, FileExistsAction.None);
		}

		public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
		{
			// Joins with a backslash and applies the same clash rules as GetFileName; no folders
			// are created, so folder must already exist for a later write.
			string result = folder + "\\" + FileName;
			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						{
							InputOutputUtilities.DeleteFile(result);
							break;
						}
					case FileExistsAction.DeleteOrAddIndex:
						{
							try
							{
								File.Delete(result);
							}
							catch (Exception)
							{
								int index = 1;
								do
								{
									string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
									result = Path.Combine(folder, indexedName);
									index++;
								}
								while (File.Exists(result));
							}
							break;
						}
					case FileExistsAction.AddIndex:
						{
							int index = 1;
							do
							{
								string indexedName = Path.GetFileNameWithoutExtension(FileName) + index.ToString() + Path.GetExtension(FileName);
								result = Path.Combine(folder, indexedName);
								index++;
							}
							while (File.Exists(result));
							break;
						}
				}
			}
			return result;
		}

		public static bool CheckWritePermissionsInApplicationDataFolder() //for Applicationdata
		{
			string specialFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			// Reads the resource values directly, so ConfigAppDomain overrides do not change which
			// folder is probed.
			string applicationData = Path.Combine(Properties.Resources.ApplicationData_ProductF99, Properties.Resources.ApplicationData_SubProductF99);
			string anotherPart = Path.Combine(specialFolder, applicationData);

			string fullPath = anotherPart + "\\" + "test_Permissions.txt";
			if (Directory.Exists(anotherPart))
			{
				try
				{
					// Write access is tested by creating, writing and deleting a small file; any
					// exception counts as no permission.
					using (FileStream fileStream = new FileStream(fullPath, FileMode.Create))
					{
						using (TextWriter writer = new StreamWriter(fileStream))
						{
							writer.WriteLine("some text");
						}
					}

					File.Delete(fullPath);
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
			else
			{
				// If the product folder does not exist yet, the AppData root itself is probed
				// instead.
				fullPath = specialFolder + "\\" + "test_Permissions.txt";
				try
				{
					using (FileStream fileStream = new FileStream(fullPath, FileMode.Create))
					{
						using (TextWriter writer = new StreamWriter(fileStream))
						{
							writer.WriteLine("sometext");
						}
					}

					File.Delete(fullPath);
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
			return true;
		}


		public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
		{
			string anotherPart = folder;
			string fullPath = anotherPart + "\\" + "test_Permissions.txt";
			// A folder that does not exist is not probed and gives true.
			if (Directory.Exists(anotherPart))
			{
				try
				{
					using (FileStream fileStream = new FileStream(fullPath, FileMode.Create))
					{
						using (TextWriter writer = new StreamWriter(fileStream))
						{
							writer.WriteLine("some text");
						}
					}

					File.Delete(fullPath);
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns null when the file does not exist. Exceptions turn into null only when
		/// catchExceptions is set.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
		{
			try
			{
				string fileName = GetFileName(sFileName, false);
				if (File.Exists(fileName))
				{
					return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
				}
				return null;
			}
			catch (Exception)
			{
				if (!catchExceptions)
					throw;
				return null;
			}

		}

		/// <summary>
		/// Takes an absolute path and bypasses the AppData folder logic; useCanDeserializeToCheck
		/// is passed on as Serializer's last argument.
		/// </summary>
		public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
		{
			if (File.Exists(fullPath))
			{
				return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
			}
			return null;
		}

		public static string GetFilePath(string sFileName)
		{
			string fileName = GetFileName(sFileName, false);
			return fileName;
		}

		/// <summary>
		/// Copy-then-delete replaces any existing target; a failed copy leaves the target as it was.
		/// All failures are silently ignored.
		/// </summary>
		public static void RenameFile(string pathOld, string pathNew)
		{
			try
			{
				// Both names are resolved with false, so nothing is deleted while resolving; both
				// files sit under the same product and sub-product folder.
				string pathOldFull = GetFileName(pathOld, false);
				string pathNewFull = GetFileName(pathNew, false);
				File.Copy(pathOldFull, pathNewFull, true);
				File.Delete(pathOldFull);
			}
			catch (Exception)
			{

			}
		}

		public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
		{
			Serializer.SerializeXml(oSerializationObject, fullPath);
		}

		public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
		{
			if (System.IO.File.Exists(fullPath))
			{ //If Exists - preserve create tume and lastwritetime
				try
				{
					string fullPathTemp = RenneNex.Utilities.FileUtils.FileNameUtils.GetFileTempName(fullPath);
					DateTime lastWriteTime = RenneNex.Utilities.FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
					DateTime CreationTime = RenneNex.Utilities.FileUtils.FileInfoUtils.GetCreationTime(fullPath);
					Serializer.SerializeXml(oSerializationObject, fullPathTemp);
					RenneNex.Utilities.FileUtils.FileInfoUtils.SetCreationTime(fullPathTemp, CreationTime);
					RenneNex.Utilities.FileUtils.FileInfoUtils.SetLastWriteTime(fullPathTemp, lastWriteTime);
					InputOutputUtilities.CopyFile(fullPathTemp, fullPath);
					InputOutputUtilities.DeleteFile(fullPathTemp);
				}
				catch
				{
					// If any step fails, the object is written straight to fullPath, so the data
					// is still saved but without the time handling.
					Serializer.SerializeXml(oSerializationObject, fullPath);
				}
			}
			else
			{
				Serializer.SerializeXml(oSerializationObject, fullPath);
			}
		}

		public static string GetFolderPath(string productFolder, string subProductFolder)
		{
			string subProductGlobalFolder = Path.Combine(productFolder, subProductFolder);
			// Builds the folder path only; nothing is checked or created.
			return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), subProductGlobalFolder);
		}

		public static void DeleteFileByFullPath(string fullPath)
		{
			try
			{
				// Errors, including a missing file or denied access, are ignored.
				File.Delete(fullPath);
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Returns the destination path, or an empty string on failure. Any existing destination is
		/// replaced only by a successful copy.
		/// </summary>
		public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
		{
			// The destination name is resolved under the product and sub-product AppData folder
			// through GetFileName, which also creates those folders.
			string destinationFullFileName = GetFileName(destinationFileName, false);
			try
			{
				File.Copy(sourceFullFileName, destinationFullFileName, true);
				return destinationFullFileName;
			}
			catch
			{
			}
			return string.Empty;
		}


		public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
		{
			// Removal runs first, so after it succeeds no T4B entry remains and the loop below
			// falls through to the final Add.
			RemoveFromLibraryPath(application, displayName);
			var dictionairy = application.ControlledApplication.GetLibraryPaths();
			displayName = "T4B " + displayName;
			foreach (var item in dictionairy)
			{
				if (item.Key.Equals(displayName))
				{
					if (!item.Value.Equals(libraryPath))
					{
						// The pair is replaced with the new path and written back; the method
						// returns right away, so enumeration does not continue over the changed
						// dictionary.
						dictionairy.Remove(item);
						dictionairy.Add(displayName, libraryPath);
						application.ControlledApplication.SetLibraryPaths(dictionairy);
					}
					return;
				}
			}

			dictionairy.Add(displayName, libraryPath);
			application.ControlledApplication.SetLibraryPaths(dictionairy);
		}

		public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
		{
		}

		public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
		{
			// Checks three keys, the bare display name and its T4B and T4R forms, writes back only
			// when one was removed, and ignores all errors.
			try
			{
				IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();
				string value = "T4B " + displayName;
				bool changed = false;
				if (paths.ContainsKey(displayName))
				{
					paths.Remove(displayName);
					changed = true;
				}
				if (paths.ContainsKey(value))
				{
					paths.Remove(value);
					changed = true;
				}
				value = "T4R " + displayName;
				if (paths.ContainsKey(value))
				{
					paths.Remove(value);
					changed = true;
				}
				if (changed)
				{
					application.ControlledApplication.SetLibraryPaths(paths);
				}
			}
			catch
			{
			}
		}
	}
}
