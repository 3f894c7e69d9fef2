using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class DialogManager : MonoBehaviour
{
    public List<DialogueDuo> dialogueLines;
    public TextMeshPro bossText;
    public TextMeshPro youText;
    public TextMeshPro numberText;

    private int currentLine;
    /// <summary>
    /// Starts at one so the first line can be shown before anything is unlocked.
    /// </summary>
    private int unlocked = 1;


    public SpriteRenderer nextButton;
    public SpriteRenderer prevButton;



    void Start()
    {
        ShowCurrent();

        CheckClickable();
    }
    #region Button Methods
    public void MoveNext()
    {
        
        // Clamping to unlocked - 1 makes next a no-op on the last opened line; with unlocked 3 and
        // currentLine 2, it stays at 2.
        currentLine = Mathf.Clamp(currentLine + 1, 0, unlocked - 1);

        ShowCurrent();
        CheckClickable();
    }

    public void MovePrevious()
    {
        
        currentLine = Mathf.Clamp(currentLine - 1, 0, unlocked - 1);

        ShowCurrent();
        CheckClickable();
    }
    #endregion

    void CheckClickable()
    {
        // White at 20% alpha marks an arrow that would not move.
        Color unclickable = new Color(1, 1, 1, .2f);

        nextButton.color = (currentLine + 1 > unlocked - 1) ? unclickable : Color.white;
        prevButton.color = (currentLine - 1 < 0) ? unclickable : Color.white;
    }

    void ShowCurrent()
    {
        bossText.text = dialogueLines[currentLine].bossLine;
        youText.text = dialogueLines[currentLine].youLine;

        numberText.text = (currentLine + 1).ToString() + " / " + unlocked.ToString();
    }

    public void UnlockNext()
    {
        // Moves to the newly opened line before the count is raised; with every line open it stays on the last.
        currentLine = Mathf.Clamp(unlocked, 0, dialogueLines.Count - 1);
        unlocked = Mathf.Clamp(unlocked + 1, 0, dialogueLines.Count);

        ShowCurrent();
        CheckClickable();
    }
}
