/// <summary>
/// The boss: an enemy with hp 1000.
/// </summary>
[System.Serializable]
public class boss_ai : zombie_test
{
	public boss_ai ()
	{
		hp = 1000;
	}
}
