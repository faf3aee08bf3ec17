/*
 * Holds the session's level, pack and car selection and reads and writes the saved progress in
 * PersistentObjectData through the base singleton. Levels are given as a pack and a level within
 * it, turned into one normal index (pack times nine plus level) for the saved arrays. Completing a
 * level stores stars and unlocks the next index; levelCompleteReward pays diamonds once per level.
 */
using System.Collections.Generic;

public class DataManager : BaseDataManager {

	public new static DataManager Instance { get { return (DataManager)_instance; } }

	public const int globalMaxPacks = 3;
	public const int levelsPerPack = 9;
	public const int globablTotalLevels = 27;
	internal bool isMenuActive;
	internal bool isMoreGamesActive;

	internal List<object> sceneParams = new List<object>();
	internal int crosspromotionGameIndex = -1;
	internal int currentPack = 0;
	internal int currentLevel = 0;
	internal int currentCar = 0;
	internal int defaultScreen = 0;

	public float upgradeLevel = 0;
	public readonly int[] rewardValues = {4000, 6000, 7500}; 

	//Level functions
	public int maxPacks
	{
		get { return globalMaxPacks; }
	}
	public int totalLevels { get { return maxPacks * levelsPerPack; } }
	public new PersistentObjectData persistentObject { get { return base.persistentObject as PersistentObjectData; } }
	public int maxHealth { get { return 3; } }

	//Level with packs excluded, is the main index for all methods related to the level
	public int currentLevelNormal
	{
		get
		{
			// For example pack 2, level 3 gives 3 + 9 * 2 = 21; the range is 0 to 26.
			return currentLevel + levelsPerPack * currentPack;
		}
	}
	
	#region CustomFunctions

	public decimal totalStars
	{
		get
		{
			int starTotal = 0;
			for (int i = 0; i < totalLevels; i++)
			{
				// Stars count for every playable level, the first one included.
				if (isLevelActive(i / levelsPerPack, i % levelsPerPack))
					starTotal += persistentObject.starsLevels[i];
			}
			return starTotal;
		}
	}
	
	public void resetProgress()
	{
		persistentObject.resetProgress();
	}
	
	public void levelCompleteReward()
	{
		// The saved flag makes the payout happen once per level; the amount depends on the pack,
		// so a level in pack 1 gives 6000 diamonds.
		if (!persistentObject.isRewardChecked[currentLevelNormal])
		{
			persistentObject.isRewardChecked[currentLevelNormal] = true;
			persistentObject.diamonds += rewardValues[currentPack];
			print("Reward Given");
		}
	}
	
	public void levelComplete(int place)
	{
		// Stars keep the best value seen; on the last level the unlock writes index 27, the extra
		// slot the saved arrays carry.
		persistentObject.starsLevels[currentLevelNormal] = UnityEngine.Mathf.Max(place, persistentObject.starsLevels[currentLevelNormal]);
		persistentObject.unlockLevels[currentLevelNormal + 1] = true;
	}

	public void setNextLevel()
	{
		// At level 8 of any pack but the last it moves to level 0 of the next pack; at level 8 of
		// the last pack nothing changes.
		if (currentPack < maxPacks - 1 && currentLevel == 8)
		{
			currentPack++;
			currentLevel = 0;
		}
		else if (currentLevel < 8)
			currentLevel++;
	}
	
	public bool isPackActive(int pack)
	{
		return pack < maxPacks;
	}
	
	public bool isLevelActive(int pack, int level)
	{
		// Pack 0 level 0 counts as active even when its saved flag is false.
		return (pack == 0 && level == 0) || persistentObject.unlockLevels[pack * levelsPerPack + level];
	}
	
	public void setLastLevel()
	{
		// The active packs are searched from the highest, each from its last level down; the first
		// active level found becomes the current one.
		for (int i = maxPacks - 1; i >= 0; i--)
		{
			if (isPackActive(i))
			{
				for (int j = levelsPerPack - 1; j >= 0; j--)
				{
					if (isLevelActive(i, j))
					{
						// Since pack 0 level 0 is always active, the search always ends with a
						// position set.
						currentPack = i;
						currentLevel = j;
						return;
					}
				}
			}
		}
	}
	
	public void onPurchase()
	{
		// The saved flag makes the Spender event go out only on the first purchase.
		if (!persistentObject.analyticsUserType)
		{
			persistentObject.analyticsUserType = true;
			CustomUnitySingletonPersistent<AnalyticsManager>.Instance.SendEventHit("Spender", new Dictionary<string, object>
			{
				{"Spender", 1},
			});
		}
	}
	
	public int getLevelNormal(int i)
	{
		return currentPack * levelsPerPack + i;
	}
	
	public bool isLastLevel
	{
		get
		{
			return currentLevel == 8 && currentPack == maxPacks - 1;
		}
	}	

	public void unlockLevel(int pack, int level)
	{
		// Unlocking also resets the stored stars of that level to zero.
		persistentObject.starsLevels[pack * levelsPerPack + level] = 0;
		persistentObject.unlockLevels[pack * levelsPerPack + level] = true;
	}

	//For debug purpose
	public void unlockAllLevels()
	{
		for (int i = 0; i < totalLevels; i++)
			persistentObject.unlockLevels[i] = true;
	}

	#endregion
}
