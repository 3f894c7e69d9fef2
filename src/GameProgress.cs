using UnityEngine.Events;

/// <summary>
/// A step of the level: onDone fires when the count reaches thresholdNum.
/// </summary>
[System.Serializable]
public class GameProgress
{
    public int thresholdNum;
    public UnityEvent onDone = new UnityEvent();
}
