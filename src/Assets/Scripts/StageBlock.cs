using UnityEngine;
using System.Collections.Generic;

public class StageBlock
{
	// 계단 한 줄의 길이들 (StageMgr.CreateStage 가 좌우로 번갈아 놓는다)
	public List<int> listBlock = new List<int>();
	// 놓인 계단 블럭
	public List<GameObject> listBlockInfo = new List<GameObject>();

	public void AddRandomBlcokType(int count, params int[][] types)
	{
		for (int i = 0; i < count; i++)
		{
			int[] type = types[Random.Range(0, types.Length)];
			listBlock.AddRange(type);
		}
	}
}
