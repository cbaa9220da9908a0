using UnityEngine;

public static class GetSaveData {

	// stones (images) and medallions (audio) that each gallery item needs, times its id
	public const int imageThreshold = 25;
	public const int audioThreshold = 5;

	public static int totalBlueStone {
		get { return PlayerPrefs.GetInt("TotalBlueStone", 0); }
	}

	public static int totalMedallion {
		get { return PlayerPrefs.GetInt("TotalMedallion", 0); }
	}

	public static int LevelStar (string levelName) {
		return PlayerPrefs.GetInt(levelName + "_Star", 0);
	}
}
