[System.Serializable]
public class zombie3_ai : zombie_test
{
}
