/*
 * Builds and extends a climbing staircase of block sprites, and scatters coins over it. initStage
 * runs from Awake: it picks the sprite name for the selected map, resets the counters, queues run
 * lengths into stage1 and calls CreateStage. CreateStage lays each run diagonally, alternating
 * left and right, and shifts nextWidthSize and nextHeightCount so the next run starts where the
 * last one turned. Each block goes through _createBlock, which may add a time-finish marker and
 * calls _createCoin. NextBlock later prunes old blocks and coins, queues fresh runs into the same
 * stage1 and calls CreateStage again, continuing from the saved offsets.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageMgr : MonoBehaviour
{  
    public GameObject prefabBlock;
	public GameObject prefabCoin;
	public GameObject prefabBigCoin;
	public GameObject prefabTimeFinish;
	/// <summary>
	/// Blocks created since initStage. It is incremented before _createCoin, so coins record a
	/// 1-based block index. It also drives the time-attack limit and the coin odds.
	/// </summary>
	private int _stairsCount;
	
	/// <summary>
	/// One spawned coin: stairsCount is the 1-based index of the block it sits on, count is the
	/// coin value added on pickup (1 or 5), and coin is the spawned object.
	/// </summary>
	public struct CoinInfo
	{
		public int stairsCount;
		public int count;
		public GameObject coin;
		
		public CoinInfo(int _stairsCount, int _count, GameObject _coin)
		{
			this.stairsCount = _stairsCount;
			this.count = _count;
			this.coin = _coin;
		}
	};
	
	/// <summary>
	/// Coins still alive, in spawn order. getCoin matches entries by stairsCount, and removeBlock
	/// destroys and removes entries that are well below the player.
	/// </summary>
	private List<CoinInfo> _coinList = new List<CoinInfo>();
	
    /// <summary>
    /// Never assigned in this class, so it stays 0 and every listStage[StageNumber] lookup reads
    /// the first stage added, stage1.
    /// </summary>
    private int StageNumber;
    /// <summary>
    /// Fixed origin offsets added to every block position. initStage sets them to 0 and 100.
    /// </summary>
    private float startX, startY;
    
    public float fWidth;
    public float fHeight;
    /// <summary>
    /// Total height in block rows laid so far. It is the row of the next run's first block, and
    /// removeBlock uses it to decide how many old blocks to destroy.
    /// </summary>
    public int nextHeightCount;
    /// <summary>
    /// Horizontal offset, in world units, where the next run's first block is placed. Left runs
    /// lower it and right runs raise it.
    /// </summary>
    private float nextWidthSize;
    
    public List<StageBlock> listStage = new List<StageBlock>();
    public List<BlockInfo> listStageBlock = new List<BlockInfo>();
    
    public StageBlock stage1 = new StageBlock();
    public StageBlock stage2 = new StageBlock();
    public StageBlock stage3 = new StageBlock();
    
    /// <summary>
    /// Sprite name applied to every block. initStage overwrites it according to the selected map.
    /// </summary>
    public string blockName = "Staircase_main";
    
    /// <summary>
    /// Each blockTypeA_B field holds the pair {A, B}. They are only passed to
    /// StageBlock.AddRandomBlcokType, so how a pair is read is decided there.
    /// </summary>
    private int[] blockType1_1 = {1, 1};
    private int[] blockType1_2 = {1, 2};
    private int[] blockType1_3 = {1, 3};
    private int[] blockType1_4 = {1, 4};
    private int[] blockType1_5 = {1, 5};
    private int[] blockType1_6 = {1, 6};
    private int[] blockType1_7 = {1, 7};
    private int[] blockType1_8 = {1, 8};
    private int[] blockType1_9 = {1, 9};

    private int[] blockType2_1 = {2, 1};
    private int[] blockType2_2 = {2, 2};
    private int[] blockType2_3 = {2, 3};
    private int[] blockType2_4 = {2, 4};
    private int[] blockType2_5 = {2, 5};
    private int[] blockType2_6 = {2, 6};
    private int[] blockType2_7 = {2, 7};
    private int[] blockType2_8 = {2, 8};
    private int[] blockType2_9 = {2, 9};

    private int[] blockType3_1 = {3, 1};
    private int[] blockType3_2 = {3, 2};
    private int[] blockType3_3 = {3, 3};
    private int[] blockType3_4 = {3, 4};
    private int[] blockType3_5 = {3, 5};
    private int[] blockType3_6 = {3, 6};
    private int[] blockType3_7 = {3, 7};
    private int[] blockType3_8 = {3, 8};
    private int[] blockType3_9 = {3, 9};

    private int[] blockType4_1 = {4, 1};
    private int[] blockType4_2 = {4, 2};
    private int[] blockType4_3 = {4, 3};
    private int[] blockType4_4 = {4, 4};
    private int[] blockType4_5 = {4, 5};
    private int[] blockType4_6 = {4, 6};
    private int[] blockType4_7 = {4, 7};
    private int[] blockType4_8 = {4, 8};
    private int[] blockType4_9 = {4, 9};

    private int[] blockType5_1 = {5, 1};
    private int[] blockType5_2 = {5, 2};
    private int[] blockType5_3 = {5, 3};
    private int[] blockType5_4 = {5, 4};
    private int[] blockType5_5 = {5, 5};
    private int[] blockType5_6 = {5, 6};
    private int[] blockType5_7 = {5, 7};
    private int[] blockType5_8 = {5, 8};
    private int[] blockType5_9 = {5, 9};

    private int[] blockType6_1 = {6, 1};
    private int[] blockType6_2 = {6, 2};
    private int[] blockType6_3 = {6, 3};
    private int[] blockType6_4 = {6, 4};
    private int[] blockType6_5 = {6, 5};
    private int[] blockType6_6 = {6, 6};
    private int[] blockType6_7 = {6, 7};
    private int[] blockType6_8 = {6, 8};
    private int[] blockType6_9 = {6, 9};

    private int[] blockType7_1 = {7, 1};
    private int[] blockType7_2 = {7, 2};
    private int[] blockType7_3 = {7, 3};
    private int[] blockType7_4 = {7, 4};
    private int[] blockType7_5 = {7, 5};
    private int[] blockType7_6 = {7, 6};
    private int[] blockType7_7 = {7, 7};
    private int[] blockType7_8 = {7, 8};
    private int[] blockType7_9 = {7, 9};

    private int[] blockType8_1 = {8, 1};
    private int[] blockType8_2 = {8, 2};
    private int[] blockType8_3 = {8, 3};
    private int[] blockType8_4 = {8, 4};
    private int[] blockType8_5 = {8, 5};
    private int[] blockType8_6 = {8, 6};
    private int[] blockType8_7 = {8, 7};
    private int[] blockType8_8 = {8, 8};
    private int[] blockType8_9 = {8, 9};

    private int[] blockType9_1 = {9, 1};
    private int[] blockType9_2 = {9, 2};
    private int[] blockType9_3 = {9, 3};
    private int[] blockType9_4 = {9, 4};
    private int[] blockType9_5 = {9, 5};
    private int[] blockType9_6 = {9, 6};
    private int[] blockType9_7 = {9, 7};
    private int[] blockType9_8 = {9, 8};
    private int[] blockType9_9 = {9, 9};

    private int[] blockTypeTest1000 = {2000, 1};

    public void Awake()
    {
        // Awake, rather than Start, builds the stage, so blocks exist before any Start method
        // runs.
        initStage(); 
    }
    // start func
    public void initStage()
    {
        // City and bonus maps always use their single sprite. The other four maps use the "_off"
        // variant while GameData reports them locked. A map ID with no case keeps the current
        // blockName.
        switch(Singleton<GameData>.Instance.SelectMap) {
            case GameData.MAP_ID.MAP_CITY:
                blockName = "Staircase_main";
                break;
            case GameData.MAP_ID.MAP_JUNGLE:
                if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap)) {
                    blockName = "Staircase_jungle";
                } else {
                    blockName = "Staircase_jungle_off";
                }
                break;
            case GameData.MAP_ID.MAP_SPACECITY:
                if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap)) {
                    blockName = "Staircase_future";
                } else {
                    blockName = "Staircase_future_off";
                }
                break;
            case GameData.MAP_ID.MAP_TOWER:
                if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap)) {
                    blockName = "Staircase_tower";
                } else {
                    blockName = "Staircase_tower_off";
                }
                break;
            case GameData.MAP_ID.MAP_TREE:
                if(Singleton<GameData>.Instance.getIsUnlockMap(Singleton<GameData>.Instance.SelectMap)) {
                    blockName = "Staircase_beanstalk";
                } else {
                    blockName = "Staircase_beanstalk_off";
                }
                break;
            case GameData.MAP_ID.MAP_BONUS:
                blockName = "Staircase_bonus";
                break;
        }
        
        // Resets the shared staircase counter that getCoin and removeBlock compare against coin
        // indexes.
        Singleton<GameData>.Instance.StaircaseCount = 0;

        // The prefab sprite's bounds become the grid step. Each block is placed one fWidth
        // sideways and one fHeight up from the previous one.
        fWidth = prefabBlock.GetComponent<tk2dSprite>().GetBounds().size.x;
        fHeight = prefabBlock.GetComponent<tk2dSprite>().GetBounds().size.y;

		// Clearing the coin list and the block counter restarts coin indexes and the time-attack
		// limit at block 1.
		_coinList.Clear();
		_stairsCount = 0;
        
        startX = 0;
        startY = 100;
        
        // Opening runs are drawn from a narrower set: pairs whose first value is 3 to 5 and whose
        // second is 3 to 9.
        stage1.AddRandomBlcokType(1, 
        blockType3_3, blockType3_4, blockType3_5, blockType3_6, blockType3_7, blockType3_8, blockType3_9,
        blockType4_3, blockType4_4, blockType4_5, blockType4_6, blockType4_7, blockType4_8, blockType4_9,
        blockType5_3, blockType5_4, blockType5_5, blockType5_6, blockType5_7, blockType5_8, blockType5_9);
        
        // This loop body runs exactly once.
        for( int i = 0; i < 1; i++ ) {  
        // Pairs listed several times appear that many times in the params array. Here types A_3 to
        // A_5 appear six times each for A from 1 to 5.
        stage1.AddRandomBlcokType(4,
            blockType1_1, blockType1_1, blockType1_1, 
            blockType1_2, blockType1_2, blockType1_2, 
            blockType1_3, blockType1_3, blockType1_3,  blockType1_3,  blockType1_3,  blockType1_3,
            blockType1_4, blockType1_4, blockType1_4,  blockType1_4,  blockType1_4,  blockType1_4,
            blockType1_5, blockType1_5, blockType1_5,  blockType1_5,  blockType1_5,  blockType1_5,
            blockType1_6, blockType1_6, blockType1_6,  blockType1_7,  blockType1_8,  blockType1_9,
       
            blockType2_1, blockType2_1, blockType2_1, 
            blockType2_2, blockType2_2, blockType2_2, 
            blockType2_3, blockType2_3, blockType2_3,  blockType2_3,  blockType2_3,  blockType2_3,
            blockType2_4, blockType2_4, blockType2_4,  blockType2_4,  blockType2_4,  blockType2_4,
            blockType2_5, blockType2_5, blockType2_5,  blockType2_5,  blockType2_5,  blockType2_5,
            blockType2_6, blockType2_6, blockType2_6,  blockType2_7,  blockType2_8,  blockType2_9,
            
            blockType3_1, blockType3_1, blockType3_1, 
            blockType3_2, blockType3_2, blockType3_2, 
            blockType3_3, blockType3_3, blockType3_3,  blockType3_3,  blockType3_3,  blockType3_3,
            blockType3_4, blockType3_4, blockType3_4,  blockType3_4,  blockType3_4,  blockType3_4,
            blockType3_5, blockType3_5, blockType3_5,  blockType3_5,  blockType3_5,  blockType3_5,
            blockType3_6, blockType3_6, blockType3_6,  blockType3_7,  blockType3_8,  blockType3_9,
            
            blockType4_1, blockType4_1, blockType4_1, 
            blockType4_2, blockType4_2, blockType4_2, 
            blockType4_3, blockType4_3, blockType4_3,  blockType4_3,  blockType4_3,  blockType4_3,
            blockType4_4, blockType4_4, blockType4_4,  blockType4_4,  blockType4_4,  blockType4_4,
            blockType4_5, blockType4_5, blockType4_5,  blockType4_5,  blockType4_5,  blockType4_5,
            blockType4_6, blockType4_6, blockType4_6,  blockType4_7,  blockType4_8,  blockType4_9,
            
            blockType5_1, blockType5_1, blockType5_1, 
            blockType5_2, blockType5_2, blockType5_2, 
            blockType5_3, blockType5_3, blockType5_3,  blockType5_3,  blockType5_3,  blockType5_3,
            blockType5_4, blockType5_4, blockType5_4,  blockType5_4,  blockType5_4,  blockType5_4,
            blockType5_5, blockType5_5, blockType5_5,  blockType5_5,  blockType5_5,  blockType5_5,
            blockType5_6, blockType5_6, blockType5_6,  blockType5_7,  blockType5_8,  blockType5_9,
            
            blockType6_1, blockType6_1, blockType6_1,
            blockType6_2, blockType6_2, blockType6_2, 
            blockType6_3, blockType6_3, blockType6_3,
            blockType6_4, blockType6_4, blockType6_4,
            blockType6_5, blockType6_5, blockType6_5,
            blockType6_6, blockType6_7, blockType6_8,  blockType6_9,  
            
            blockType7_1,  blockType7_2,  blockType7_3,  blockType7_4,   blockType7_5,
            blockType7_6,  blockType7_7,  blockType7_8,  blockType7_9,   
            
            blockType8_1,  blockType8_2,  blockType8_3,  blockType8_4,   blockType8_5,  
            blockType8_6,  blockType8_7,  blockType8_8,  blockType8_9,   
            
            blockType9_1,  blockType9_2,  blockType9_3,  blockType9_4,   blockType9_5,  
            blockType9_6,  blockType9_7,  blockType9_8,  blockType9_9
            );
        }

        // stage1 goes to index 0 and stage2 to index 1. With StageNumber at 0, CreateStage only
        // reads stage1.
        AddStage(stage1, stage2);
        CreateStage();
    }
    
    /// <summary>
    /// Appends the given stages in order, with no duplicate check.
    /// </summary>
    public void AddStage(params StageBlock[] stage)
    {
        for( int i = 0; i < stage.Length; i++ ) {
            listStage.Add(stage[i]);
        }
    }
    
    /// <summary>
    /// Turns every run length in listStage[StageNumber].listBlock into blocks. Each block's
    /// GameObject goes to that stage's listBlockInfo, and a BlockInfo goes to listStageBlock. A
    /// null from _createBlock ends the method at once, leaving that run short and nextHeightCount
    /// not advanced for it.
    /// </summary>
    public void CreateStage()
    {
        // One BlockInfo value is reused for every block. Its fields are set again before each Add.
        BlockInfo BlockInfo = new BlockInfo();
        // bonus stage
        if(Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS) {
            // The bonus map ignores the queued runs and lays one leftward run of 20 blocks on each
            // call.
            for( int j = 0; j < 20; j++ ) {
              GameObject ojbBlock =  _createBlock(j, true);
              if(ojbBlock == null) {
                  return;
              }
              BlockInfo.turn = false;
              BlockInfo.ojbBlock = ojbBlock;
              listStage[StageNumber].listBlockInfo.Add(ojbBlock);
              this.listStageBlock.Add(BlockInfo);
              this.listStageBlock[this.listStageBlock.Count-1].ojbBlock.GetComponent<tk2dSprite>()
                    .SetSprite(blockName);
            }
            // After 20 blocks at offsets 0 to -19 widths, the next run starts 20 widths left and
            // 20 rows up.
            nextWidthSize -= this.fWidth * 20;
            nextHeightCount += 20;
            return;
        }
        
        // Runs alternate direction: even indexes climb to the left and odd indexes climb to the
        // right.
        for( int i = 0; i < listStage[StageNumber].listBlock.Count; i++ ) {
            int BlockSize = listStage[StageNumber].listBlock[i];
            if(i % 2 == 0) {
            for( int j = 0; j < BlockSize; j++ ) {
              GameObject ojbBlock =  _createBlock(j, true);
              if(ojbBlock == null) {
                  return;
              }
              BlockInfo.turn = false;
              BlockInfo.ojbBlock = ojbBlock;
              listStage[StageNumber].listBlockInfo.Add(ojbBlock);
              this.listStageBlock.Add(BlockInfo);
              this.listStageBlock[this.listStageBlock.Count-1].ojbBlock.GetComponent<tk2dSprite>()
                    .SetSprite(blockName);
            }
            // The last block of each run is stored again with turn set to true, marking where the
            // direction flips.
            BlockInfo.turn = true;
            this.listStageBlock[this.listStageBlock.Count-1] = BlockInfo;
            this.listStageBlock[this.listStageBlock.Count-1].ojbBlock.GetComponent<tk2dSprite>()
                .SetSprite(blockName);
                
            // The minus 2 starts the next, rightward run one block right of this run's turn block.
            // Example: a 3-block left run from offset 0 fills x = 0, -w, -2w. nextWidthSize drops
            // by w to -w, so the next run's first block sits at -w, one row above the block at
            // -2w.
            nextWidthSize -= this.fWidth * (BlockSize-2);
            } 
            else {
            for( int j = 0; j < BlockSize; j++ ) {
              // Passing false makes direction +1, so block j is placed j widths to the right of
              // nextWidthSize.
              GameObject ojbBlock =  _createBlock(j, false);
              if(ojbBlock == null) {
                  return;
              }
              BlockInfo.turn = false;
              BlockInfo.ojbBlock = ojbBlock;
              listStage[StageNumber].listBlockInfo.Add(ojbBlock);
              this.listStageBlock.Add(BlockInfo);
              this.listStageBlock[this.listStageBlock.Count-1].ojbBlock.GetComponent<tk2dSprite>()
                    .SetSprite(blockName);
              this.listStageBlock[this.listStageBlock.Count-1].ojbBlock.GetComponent<tk2dSprite>()
                    .SetSprite(blockName);
            }
            BlockInfo.turn = true;
            this.listStageBlock[this.listStageBlock.Count-1] = BlockInfo;
            this.listStageBlock[this.listStageBlock.Count-1].ojbBlock.GetComponent<tk2dSprite>()
                .SetSprite(blockName);
            
            // The mirror of the left case. A 4-block right run from x = -w ends at 2w, and the
            // offset rises by 2w to w, one block left of the turn block.
            nextWidthSize += this.fWidth * (BlockSize-2);
            }
                
            // Adding the run length means the next run's first block is one row above this run's
            // last block.
            nextHeightCount += listStage[StageNumber].listBlock[i];
        }
    }
    
	/// <summary>
	/// Places the time-finish prefab just below and in front of the given block. GameData keeps it
	/// in timeFinishObject.
	/// </summary>
	private void _createTimeFinish(GameObject block)
	{
		// The block's localPosition is passed as a world position, then the object is parented to
		// this manager.
		GameObject obj = Instantiate(prefabTimeFinish, block.transform.localPosition + new Vector3(0.0f, -0.35f, -1), Quaternion.identity) as GameObject;
		obj.transform.parent = gameObject.transform;
		Singleton<GameData>.Instance.timeFinishObject = obj;
	}

	/// <summary>
	/// Creates one block at step index within the current run, mirrored left when isLeft is true.
	/// It returns null once time attack has already produced 201 blocks, and CreateStage stops on
	/// that null.
	/// </summary>
	private GameObject _createBlock(int index, bool isLeft)
    {
		// The check runs before the increment, so blocks created at counts 0 to 200 pass. That
		// gives 201 blocks, and the 202nd call returns null.
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK
			&& _stairsCount > 200) {
			return null;
		}

        int direction = 1;
        if (isLeft) {
            direction = -1;
        }
		// Example: with nextWidthSize 0, nextHeightCount 10, startX 0 and startY 100, a left block
		// at index 2 lands at x = -2 * fWidth and y = 12 * fHeight + 100.
		GameObject obj = Instantiate(prefabBlock, 
			new Vector3(
				index*direction * fWidth + nextWidthSize + startX,
				((index + nextHeightCount) * fHeight) + startY,
				0 ), 
			Quaternion.identity) as GameObject;
		// Blocks are parented to this manager, so Reset's Destroy of the manager takes them with
		// it.
		obj.transform.parent = gameObject.transform;

		// In time attack, the marker goes on the 201st block, the last one that mode creates.
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK
			&& _stairsCount == 200) {
			_createTimeFinish(obj);
		}

		// Incrementing before _createCoin makes the coin's stairsCount the 1-based index of this
		// block.
		_stairsCount++;
		
		_createCoin(obj);

		return obj;
    }// createBlock
	
	/// <summary>
	/// Randomly spawns at most one coin on a block and records it in _coinList. On the bonus map,
	/// every block from the second on gets a coin. On other maps, blocks 1 to 24 get none, blocks
	/// 25 to 199 get one with 15% odds, and later blocks with 10% odds.
	/// </summary>
	private void _createCoin(GameObject block)
	{
		int rndValue = 15;
		if(Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS) {
			// With _stairsCount at 1 this is the first block of the bonus stage, which gets no
			// coin.
			if(_stairsCount <= 1) {
				return;
			}
			// Random.Range(0, 100) on ints yields 0 to 99, so a threshold of 100 always passes.
			rndValue = 100;
		}
		else {
			if(_stairsCount < 25) {
				return ;
			}
			if(_stairsCount >= 200) {
				rndValue = 10;
			}
		}

		if(Random.Range(0,100) < rndValue) {
			// Chance that a spawned coin is the big one: 7% below block 200, 6% from 200 to 499,
			// and 5% from 500 on. Example: on block 100 of a normal map a big coin appears with
			// 15% times 7%, about 1.05%.
			int value = 5;
			if(_stairsCount < 200) {
				value = 7;
			}
			else if(_stairsCount < 500) {
				value = 6;
			}

			if(Random.Range(0,100) < value) {
				// Big coins sit lower, at -0.7, are scaled to 1.2 and are worth 5.
				GameObject obj = Instantiate(prefabBigCoin, block.transform.localPosition + new Vector3(0.0f, -0.7f, -1), Quaternion.identity) as GameObject;
				obj.transform.localScale = new Vector3(1.2f, 1.2f, 1);
				obj.GetComponent<tk2dSpriteAnimator>().Play("coin_turn2");
				obj.transform.parent = gameObject.transform;
				_coinList.Add(new CoinInfo(_stairsCount, 5, obj));
			}
			else {
				// Regular coins sit 0.2 below the block and are worth 1.
				GameObject obj = Instantiate(prefabCoin, block.transform.localPosition + new Vector3(0.0f, -0.2f, -1), Quaternion.identity) as GameObject;
				obj.GetComponent<tk2dSpriteAnimator>().Play("coin_turn");
				obj.transform.parent = gameObject.transform;
				_coinList.Add(new CoinInfo(_stairsCount, 1, obj));
			}
		}
	}
    
    /// <summary>
    /// Destroying the manager's GameObject also destroys every block, coin and time-finish object
    /// parented to it.
    /// </summary>
    public void Reset() 
    {
        Debug.Log("reset");
        Destroy(this.gameObject);
    }
    
    /// <summary>
    /// Re-skins every block already created for the stage at index stage with the given sprite
    /// name.
    /// </summary>
    public void SetStage(int stage, string blockName)
    {
        for( int j = 0; j < listStage[stage].listBlockInfo.Count; j++ ) {
          listStage[stage].listBlockInfo[j].GetComponent<tk2dSprite>().SetSprite(blockName);
        }
    }
    
    private void Start()
    {
    }
    
	/// <summary>
	/// Credits the coin on the block just ahead of the current staircase count. Example: with
	/// StaircaseCount 24 it matches the coin whose stairsCount is 25. The break stops after the
	/// first match. The entry stays in _coinList until removeBlock prunes it.
	/// </summary>
	public void getCoin()
	{
		for(int i=0;i<_coinList.Count;++i) {
			if(_coinList[i].stairsCount == (Singleton<GameData>.Instance.StaircaseCount + 1)) {
				_coinList[i].coin.GetComponent<CoinManager>().getAnimation();
				// The coin's count (1 or 5) is added to the user's total.
				Singleton<UserData>.Instance.coinCount = Singleton<UserData>.Instance.coinCount + _coinList[i].count;
				
				// The label object is looked up by name on every pickup.
				GameObject.Find("game_coin_bg").GetComponent<UICoin>().updateUI();
				break;
			}
		}
	}
	
    /// <summary>
    /// Trims old objects so only recent ones stay in the scene. It destroys the oldest blocks and
    /// clears the queued run lengths, then destroys every coin more than 10 below StaircaseCount.
    /// </summary>
    public void removeBlock()
    {
        // Example: with nextHeightCount 120, entries 0 to 69 are destroyed and the last 50 blocks
        // remain. listBlockInfo is never shrunk, so its indexes stay aligned with nextHeightCount.
        for (int j = 0; j < this.nextHeightCount-50; j++) {
            Destroy(listStage[StageNumber].listBlockInfo[j]);
        }
        // CreateStage walks the whole listBlock. Without this Clear, NextBlock would rebuild the
        // runs that already exist.
        stage1.listBlock.Clear();
        
		// Iterating from the end keeps the indexes still to visit valid while entries are removed.
		for(int i = _coinList.Count-1; i >= 0 ; --i) {
			CoinInfo info = _coinList[i];
			// Example: with StaircaseCount 40, coins on blocks 1 to 29 are destroyed and removed.
			if(info.stairsCount < (Singleton<GameData>.Instance.StaircaseCount-10)) {
				Destroy(info.coin);
				_coinList.Remove(info);
			}
		}
    }
    
    /// <summary>
    /// Extends the staircase: prune first, then queue fresh runs and build them from the saved
    /// nextWidthSize and nextHeightCount.
    /// </summary>
    public void NextBlock()
    {
        removeBlock();
        
        for (int j = 0; j < 1; j++) { 
        // This list has five copies of types A_3 to A_5 for A from 1 to 5, where initStage's list
        // has six.
        stage1.AddRandomBlcokType(4,
            blockType1_1, blockType1_1, blockType1_1, 
            blockType1_2, blockType1_2, blockType1_2, 
            blockType1_3, blockType1_3, blockType1_3,  blockType1_3,  blockType1_3,
            blockType1_4, blockType1_4, blockType1_4,  blockType1_4,  blockType1_4,
            blockType1_5, blockType1_5, blockType1_5,  blockType1_5,  blockType1_5,
            blockType1_6, blockType1_6, blockType1_6,  blockType1_7,  blockType1_8,  blockType1_9,
       
            blockType2_1, blockType2_1, blockType2_1, 
            blockType2_2, blockType2_2, blockType2_2, 
            blockType2_3, blockType2_3, blockType2_3,  blockType2_3,  blockType2_3,
            blockType2_4, blockType2_4, blockType2_4,  blockType2_4,  blockType2_4,
            blockType2_5, blockType2_5, blockType2_5,  blockType2_5,  blockType2_5,
            blockType2_6, blockType2_6, blockType2_6,  blockType2_7,  blockType2_8,  blockType2_9,
            
            blockType3_1, blockType3_1, blockType3_1, 
            blockType3_2, blockType3_2, blockType3_2, 
            blockType3_3, blockType3_3, blockType3_3,  blockType3_3,  blockType3_3,
            blockType3_4, blockType3_4, blockType3_4,  blockType3_4,  blockType3_4,
            blockType3_5, blockType3_5, blockType3_5,  blockType3_5,  blockType3_5,
            blockType3_6, blockType3_6, blockType3_6,  blockType3_7,  blockType3_8,  blockType3_9,
            
            blockType4_1, blockType4_1, blockType4_1, 
            blockType4_2, blockType4_2, blockType4_2, 
            blockType4_3, blockType4_3, blockType4_3,  blockType4_3,  blockType4_3,
            blockType4_4, blockType4_4, blockType4_4,  blockType4_4,  blockType4_4,
            blockType4_5, blockType4_5, blockType4_5,  blockType4_5,  blockType4_5,
            blockType4_6, blockType4_6, blockType4_6,  blockType4_7,  blockType4_8,  blockType4_9,
            
            blockType5_1, blockType5_1, blockType5_1, 
            blockType5_2, blockType5_2, blockType5_2, 
            blockType5_3, blockType5_3, blockType5_3,  blockType5_3,  blockType5_3,
            blockType5_4, blockType5_4, blockType5_4,  blockType5_4,  blockType5_4,
            blockType5_5, blockType5_5, blockType5_5,  blockType5_5,  blockType5_5,
            blockType5_6, blockType5_6, blockType5_6,  blockType5_7,  blockType5_8,  blockType5_9,
            
            blockType6_1, blockType6_1, blockType6_1,
            blockType6_2, blockType6_2, blockType6_2, 
            blockType6_3, blockType6_3, blockType6_3,
            blockType6_4, blockType6_4, blockType6_4,
            blockType6_5, blockType6_5, blockType6_5,
            blockType6_6, blockType6_7, blockType6_8,  blockType6_9,  
            
            blockType7_1,  blockType7_2,  blockType7_3,  blockType7_4,   blockType7_5,
            blockType7_6,  blockType7_7,  blockType7_8,  blockType7_9,   
            
            blockType8_1,  blockType8_2,  blockType8_3,  blockType8_4,   blockType8_5,  
            blockType8_6,  blockType8_7,  blockType8_8,  blockType8_9,   
            
            blockType9_1,  blockType9_2,  blockType9_3,  blockType9_4,   blockType9_5,  
            blockType9_6,  blockType9_7,  blockType9_8,  blockType9_9
            );  
        }
          
        // Only the runs queued just above are built, because removeBlock emptied listBlock.
        CreateStage();
    }

    public class CompleteAnimation : tk2dSpriteAnimationClip
    {
        public CompleteAnimation() : base()
        {
            
        }
    }
}
