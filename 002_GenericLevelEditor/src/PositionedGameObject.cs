/*
 * Pairs a game object with integer x and y grid positions; serializable.
 */
using System;

namespace GenericLevelEditor
{
	[Serializable()]
	public struct PositionedGameObject
	{
		public GameObject obj;
		public int xpos, ypos;
	}
}
