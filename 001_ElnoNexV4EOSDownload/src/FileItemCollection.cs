/*
 * Walks a camera's storage tree through the session's host calls. It visits the camera, each
 * volume, and inside each volume only the DCIM folder and its subfolders, recursively. Each visit
 * is recorded as a flat StorageEntry row with its depth and path, and one shared pathStack follows
 * the current position. Scan walks the tree again and compares each folder's last file name with
 * the previous scan to find the newest image, then runs a search pass. FindFile runs only the
 * search pass and returns the matching handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using App.Events.Commands;
using App.Events.Items;


namespace App.Events.Results
{
	public class StorageBrowser
	{
		private const uint EdsErrOk = 0;
		private IntPtr cameraDevice;
		private string cameraName;
		private Stack pathStack;
		private CameraSession session;
		/// <summary>
		/// Rows in walk order: the camera, then each volume, folder and file as it is visited.
		/// previousItems holds the earlier scan's rows for comparison in Scan.
		/// </summary>
		private ArrayList items;
		private ArrayList previousItems;
		private bool showAll;
		public IntPtr newestHandle;
		public string newestName;
		public string newestFolder;
		public IntPtr lastHandle;
		public string lastFolder;
		public string CameraDeviceInfo;
		/// <summary>
		/// Set when a file name matches the search string; FindFile clears it first, so a name that
		/// is not found returns zero.
		/// </summary>
		private IntPtr foundHandle;
		public bool ShowAll
		{
			set { showAll = value; }
			get { return showAll; }
		}
		private void Initialize()
		{
			showAll = true;
			newestHandle = IntPtr.Zero;
			newestName = "";
			newestFolder = "";
			CameraDeviceInfo = "";
			lastFolder = "";
			lastHandle = IntPtr.Zero;
			previousItems = new ArrayList();
			items = new ArrayList();
			newestHandle = lastHandle;
			newestName = String.Copy(CameraDeviceInfo);
			newestFolder = String.Copy(lastFolder);
			pathStack = new Stack(10);
		}
		public StorageBrowser()
		{
			Initialize();
		}
		public StorageBrowser(CameraSession parent)
		{
			Initialize();
			cameraDevice = parent.CameraDevice;
			cameraName = parent.Name;
			session = parent;
			// The constructor runs a full enumeration at once, so parent.host must already work;
			// afterwards the newest fields equal the last file seen.
			EnumerateCamera(cameraDevice, true, "");
			newestHandle = lastHandle;
			newestName = String.Copy(CameraDeviceInfo);
			newestFolder = String.Copy(lastFolder);
			pathStack = new Stack(10);
		}
		public void Scan(bool enumerate)
		{
			if (enumerate)
			{
				previousItems = items;
			}
			items = new ArrayList();
			EnumerateCamera(cameraDevice, true, null);
			if (enumerate)
			{
				foreach (StorageEntry item in items)
				{
					switch (item.Kind)
					{
						case StorageKind.Folder:
							// A folder matches an old row by case-insensitive name only, whatever
							// its path. When its last file name differs, that folder's path, last
							// file and handle become the newest.
							foreach (StorageEntry oldItem in previousItems)
							{
								if (String.Compare(item.Name, oldItem.Name, true) == 0)
								{
									if (String.Compare(item.LastChildName, oldItem.LastChildName, true) != 0)
									{
										newestFolder = item.Path;
										newestName = item.LastChildName;
										newestHandle = item.Handle;
									}
								}
							}
							break;
						case StorageKind.Volume:
							break;
						case StorageKind.Camera:
							break;
						case StorageKind.File:
							break;
					}
				}
			}
			// The search pass sets foundHandle on a match. File rows are added whatever the
			// enumerate flag, so this pass appends them to items again.
			EnumerateCamera(cameraDevice, false, newestName);
		}
		public IntPtr FindFile(string s)
		{
			foundHandle = (IntPtr)0;
			EnumerateCamera(cameraDevice, false, s);
			return foundHandle;
		}
		private uint EnumerateCamera(IntPtr cameraBase, bool enumerate, string search)
		{
			int pCount;
			pCount = 0;// volumes
			// A fresh stack for each walk means the camera row's Path is empty.
			pathStack = new Stack(10);
			uint err = session.host.EdsGetChildCount(cameraBase, out pCount);
			if (err == EdsErrOk)
			{
				if (enumerate)
				{
					StorageEntry fileitem;
					fileitem = new StorageEntry(cameraName, StorageKind.Camera, pCount, 0, pathStack);
					items.Add(fileitem);
				}
				int i = 0;
				// The loop stops at the first failing host call and returns that error code; each
				// volume reference is released after its walk.
				while (i < pCount && err == EdsErrOk)
				{
					IntPtr p;
					p = (IntPtr)0;// volume
					err = session.host.EdsGetChildAtIndex(cameraBase, i, out p);
					if (err == EdsErrOk)
					{
						err = EnumerateVolume(p, enumerate, search);// enumerate or search
						uint releaseCameraRef = session.host.EdsRelease(p);
					}
					i++;
				}
			}
			return err;
		}
		private uint EnumerateVolume(IntPtr volume, bool enumerate, string search)
		{
			int pCount;
			pCount = 0; // entries
			uint err = session.host.EdsGetChildCount(volume, out pCount);
			if (err == EdsErrOk)
			{
				SOLDAFEN.EDSDK.EdsVolumeInfo volInfo;
				err = session.host.EdsGetVolumeInfo(volume, out volInfo);
				string vname = volInfo.szVolumeLabel;
				// The label is pushed before the children are walked and popped afterwards, so it
				// is the first path segment of every entry below it.
				pathStack.Push(vname);
				if (enumerate)
				{
					StorageEntry fileitem;
					fileitem = new StorageEntry(vname, StorageKind.Volume, pCount, 1, volInfo.MaxCapacity, volInfo.FreeSpaceInBytes, pathStack);
					items.Add(fileitem);
				}
				int i = 0;
				while (i < pCount && err == EdsErrOk)
				{
					IntPtr child;
					child = (IntPtr)0;
					err = session.host.EdsGetChildAtIndex(volume, i, out child);
					if (err == EdsErrOk)
					{
						SOLDAFEN.EDSDK.EdsDirectoryItemInfo entry;
						err = session.host.EdsGetDirectoryItemInfo(child, out entry);
						// Only a folder named exactly "DCIM" (case-sensitive) is entered, at depth
						// 2; other entries are skipped but still released.
						if (entry.isFolder != 0 && String.Compare(entry.szFileName, "DCIM") == 0)
						{
							err = EnumerateFolder(child, 2, enumerate, search);
						}
						uint releaseCameraRef = session.host.EdsRelease(child);
					}
					i++;
				}
				pathStack.Pop();
			}
			return err;
		}
		private uint EnumerateFolder(IntPtr cameradir, int depth, bool enumerate, string search)
		{
			int pCount;
			pCount = 0;// total entries, can be zero
			uint totalRefCt = 0;
			bool result = false;
			uint err = session.host.EdsGetChildCount(cameradir, out pCount);
			if (err == EdsErrOk)
			{
				SOLDAFEN.EDSDK.EdsDirectoryItemInfo cameradirInfo;
				err = session.host.EdsGetDirectoryItemInfo(cameradir, out cameradirInfo); // camera folder
				string dname = cameradirInfo.szFileName;
				pathStack.Push(dname);
				StorageEntry folderitem;
				// The folder row is built before its children, so file visits can record the last
				// file name and handle on it; it joins items only when enumerating.
				folderitem = new StorageEntry(dname, StorageKind.Folder, pCount, depth, pathStack);
				if (enumerate)
				{
					items.Add(folderitem);
				}
				int i = 0;
				while (i < pCount && err == EdsErrOk)
				{
					IntPtr file;
					file = (IntPtr)0; // image
					err = session.host.EdsGetChildAtIndex(cameradir, i, out file);
					if (err == EdsErrOk)
					{
						SOLDAFEN.EDSDK.EdsDirectoryItemInfo fileInfo;
						err = session.host.EdsGetDirectoryItemInfo(file, out fileInfo);
						if (fileInfo.isFolder != 0)
						{
							err = EnumerateFolder(file, depth + 1, enumerate, search);
						}
						else
						{
							// With ShowAll off, only the child at the last index is recorded, and
							// only if it is a file: with 5 children, index 4.
							if (ShowAll || i == pCount - 1)
							{
								string fname = fileInfo.szFileName;
								StorageEntry fileitem;
								fileitem = new StorageEntry(fname, StorageKind.File, 0, depth + 1, pathStack);
								items.Add(fileitem);
								if (fname.Length > 0)
								{
									// Each recorded file overwrites the folder's and the browser's
									// last-file fields, so after the walk they hold the last file
									// recorded.
									folderitem.Handle = file;
									folderitem.LastChildName = fname;
									lastHandle = file;
									CameraDeviceInfo = fname;
									lastFolder = fileitem.Path;
									if (search != null && String.Compare(fname, search, true) == 0) // return a file with this name
									{
										result = true;
										foundHandle = file;
									}
								}
							}
						}
						// Once result is set, this file and later children in the same folder are
						// not released, so foundHandle still holds a reference.
						if (result == false)
						{
							totalRefCt = session.host.EdsRelease(file);
						}
					}
					i++;
				}
				pathStack.Pop();
			}
			return err;
		}
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Newest Image is '" + newestName + "' at " + newestHandle.ToString("X") + " in " + newestFolder);
			sb.Append(Environment.NewLine);
			sb.Append("Last Image is '" + CameraDeviceInfo + "' at " + lastHandle.ToString("X") + " in " + lastFolder);
			sb.Append(Environment.NewLine);
			sb.Append("-------------Camera Storage Contents--------------" + Environment.NewLine);
			int usedRows = 0;
			foreach (StorageEntry fileitem in items)
			{
				for (int i = 0; i < fileitem.Depth; i++)
					sb.Append("    ");
				switch (fileitem.Kind)
				{
					case StorageKind.Camera:
						sb.Append("Camera '" + fileitem.Name + "': " + fileitem.ChildCount + " volume(s)");
						sb.Append(Environment.NewLine);
						break;
					case StorageKind.Volume:
						sb.Append("Volume '" + fileitem.Name + "': " + fileitem.ChildCount + " folder(s), capacity=" + fileitem.Capacity + ", free space=" + fileitem.FreeSpace);
						sb.Append(Environment.NewLine);
						break;
					case StorageKind.Folder:
						sb.Append("Folder '" + fileitem.Name + "': " + fileitem.ChildCount + " entry(s), last is '" + fileitem.LastChildName + "' at " + fileitem.Handle.ToString("X"));
						sb.Append(Environment.NewLine);
						break;
					case StorageKind.File:
						usedRows++;
						// usedRows counts files across the whole listing. Rows 1 to 19 print
						// names; later rows print an ellipsis unless the count equals that file's
						// depth.
						if (usedRows == 1 || usedRows < 20 || usedRows == fileitem.Depth)
							sb.Append("'" + fileitem.Name + "'");
						else
							sb.Append("   ...   ");
						sb.Append(Environment.NewLine);
						break;
				}
			}
			sb.Append("---------------------------------------" + Environment.NewLine);
			return sb.ToString();
		}
		public ArrayList GetFileNames(string nameToExclude)
		{
			ArrayList files = new ArrayList();
			foreach (StorageEntry item in items)
			{
				switch (item.Kind)
				{
					case StorageKind.Camera:
						break;
					case StorageKind.Volume:
						break;
					case StorageKind.Folder:
						break;
					case StorageKind.File:
						bool unique = false;
						int i = 0;
						// unique becomes true when the name is already in the list; the entry is
						// then skipped, so each name appears once.
						while (!unique && i < files.Count)// O(n^2)
						{
							if (String.Compare((string)files[i], item.Name) == 0)
								unique = true;
							i++;
						}
						if (!unique)
						{
							// A non-empty nameToExclude that matches throws away everything
							// collected so far and is not added itself: A, B, X, C with X excluded
							// gives only C.
							if (nameToExclude.Length > 0 && String.Compare(nameToExclude, item.Name, StringComparison.CurrentCulture) == 0)
							{
								files = new ArrayList();
							}
							else
								files.Add(item.Name);
						}
						continue;
				}
			}
			files.Sort();
			return files; 
		}
	}
}
