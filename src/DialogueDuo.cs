/// <summary>
/// One line of the dialogue: what the boss says and what the player answers.
/// </summary>
[System.Serializable]
public class DialogueDuo
{
    public string bossLine;
    public string youLine;
}
