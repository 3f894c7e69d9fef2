/// <summary>
/// An app that the save file records as done.
/// </summary>
[System.Serializable]
public enum AppName
{
    Trash,
    Search
}
