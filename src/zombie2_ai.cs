[System.Serializable]
public class zombie2_ai : zombie_test
{
}
