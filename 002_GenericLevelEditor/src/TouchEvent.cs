/*
 * Holds a read-only index and description; ToString gives "index: description", the text the
 * tileset editor's touch-event combo shows.
 */
using System;

namespace GenericLevelEditor
{
	public class TouchEvent
	{
		int index;
		string description;

		public int Index
		{
			get{ return index;}
		}

		public string Description
		{
			get{return description;  }
		}

		public TouchEvent(int idx, string desc)
		{
			index = idx;
			description = desc;
		}

		public override string ToString()
		{
			return index + ": " + description;
		}
	}
}
