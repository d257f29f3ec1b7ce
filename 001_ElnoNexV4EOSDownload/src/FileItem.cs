/*
 * StorageEntry is one flat row from the camera storage walk, holding a kind, depth, child count,
 * optional volume sizes and a colon-joined path taken from the walker's stack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Events.Commands;

namespace App.Events.Items
{
	class StorageEntry
	{
		public string Name;
		public StorageKind Kind;
		public int ChildCount;
		public IntPtr Handle;
		public string LastChildName;
		public int Depth;
		public ulong Capacity;
		public ulong FreeSpace;
		public string Path;
		public StorageEntry(string n, StorageKind t, int c, int d, Stack p)
		{
			Name = n;
			Kind = t;
			ChildCount = c;
			Handle = IntPtr.Zero;
			LastChildName = "";
			Depth = d;
			Path = "";
			// A Stack is enumerated from top to bottom and each item is put in front, so pushes of
			// VOL, DCIM, 100A give "VOL:DCIM:100A:" with a trailing colon.
			foreach (string pp in p)
				Path = pp + ":" + Path;
		}
		public StorageEntry(string n, StorageKind t, int c, int d, ulong tc, ulong bf, Stack p)
		{
			Name = n;
			Kind = t;
			ChildCount = c;
			Handle = IntPtr.Zero;
			LastChildName = "";
			Depth = d;
			Capacity = tc;
			FreeSpace = bf;
			Path = "";
			foreach (string pp in p)
				Path = pp + ":" + Path;
		}
	}
}
