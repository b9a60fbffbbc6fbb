/*
 * One stair: whether it turns, and its block object.
 */
using UnityEngine;

public struct BlockInfo
{
	public bool turn;
	public GameObject ojbBlock;
}
