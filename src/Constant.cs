using UnityEngine;

public class Constant : MonoBehaviour
{
	public static bool IsSoundOn()
	{
		if(PlayerPrefs.GetInt("IsSoundOn", 0) == 0)
			return true;

		return false;
	}

	public static bool IsMusicOn()
	{
		if(PlayerPrefs.GetInt("IsMusicOn", 0) == 0)
			return true;

		return false;
	}

	public static int SelectedLevel = 1; // default this is 1 as when first selection happens.
	
	static void Initialize() // this is only called once in the game to set default value of store data for first time
	{
		if( !PlayerPrefs.HasKey( "TotalLevelsUnlock" ) )
			PlayerPrefs.SetInt( "TotalLevelsUnlock", 1);
	}

	public static int GetTotalLevelsUnlock()
	{
		Initialize();
		return PlayerPrefs.GetInt( "TotalLevelsUnlock", 1);
	}
	
	public static void SetTotalLevelsUnlock()
	{
		int totalLevelsUnlock = GetTotalLevelsUnlock();
		totalLevelsUnlock += 1;
		
		if(totalLevelsUnlock <= 20)
			PlayerPrefs.SetInt("TotalLevelsUnlock", totalLevelsUnlock);
	}

	/// <summary>
	/// Star stuff
	/// </summary>
	/// <returns>The total stars.</returns>

	public static int GetTotalStars()
	{
		return PlayerPrefs.GetInt("TotalStars");
	}

	public static void SetTotalStars(int newCount)
	{
		int count = GetTotalStars();

		int updatedStars = count + newCount;

		PlayerPrefs.SetInt("TotalStars", updatedStars);

		PlayerPrefs.Save();
	}


	/// <summary>
	/// Dolar stuff
	/// </summary>
	/// <returns>The total dolar.</returns>
	public static int GetTotalDolar()
	{
		return PlayerPrefs.GetInt("TotalRupess");
	}
	
	public static void SetTotalDolar(int newCount)
	{
		int count = GetTotalDolar();
		
		int updatedRupessNum = count + newCount;
		
		PlayerPrefs.SetInt("TotalRupess", updatedRupessNum);
		
		PlayerPrefs.Save();
	}
	
}
