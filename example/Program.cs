/*
 * Builds a level scene in code (camera, dialogue, draggable background, file handler, a level
 * object with one progress step, a cage trigger and two bugs) and then drives it. One frame starts
 * every behaviour. Then, for each bug, the target is dragged to the cage in four steps and up to
 * 400 frames follow; the cage gets OnTriggerEnter2D whenever the bug stands inside its box. The
 * dialogue, the background's drag flag and the save file's lines are read before and after, and
 * only the new lines are printed.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;

/// <summary>
/// Plays the first level through the stand-in engine: builds in code what the level's scene holds,
/// then does the engine's part, the player's clicks and drags and the cage's trigger.
/// </summary>
public static class Program
{
    /// <summary>
    /// Seconds per frame for every Engine.Frame call, so the 400-frame cap below allows 20 seconds
    /// per bug and the log every 10 frames comes each half second.
    /// </summary>
    private const float FrameTime = 0.05f;

    public static void Main()
    {
        // Tagged MainCamera so Camera.main finds it for MouseAt; with the stub's orthographic size
        // 5 on a 600-pixel-high screen, one world unit is 60 pixels.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();

        DialogManager dialog = new GameObject("Dialog").AddComponent<DialogManager>();
        dialog.dialogueLines.Add(new DialogueDuo { bossLine = "The desktop is full of bugs. Catch them.", youLine = "I'll lure them into the cage." });
        dialog.dialogueLines.Add(new DialogueDuo { bossLine = "Well done, the bugs are caught.", youLine = "Now the trash can go." });
        dialog.bossText = new GameObject("Boss text").AddComponent<TextMeshPro>();
        dialog.youText = new GameObject("You text").AddComponent<TextMeshPro>();
        dialog.numberText = new GameObject("Number text").AddComponent<TextMeshPro>();
        dialog.nextButton = new GameObject("Next").AddComponent<SpriteRenderer>();
        dialog.prevButton = new GameObject("Previous").AddComponent<SpriteRenderer>();

        GameObject background = new GameObject("Background");
        DragandDrop backgroundDrag = background.AddComponent<DragandDrop>();
        Pozadiprogres backgroundProgress = background.AddComponent<Pozadiprogres>();
        FileHandler files = new GameObject("Files").AddComponent<FileHandler>();
        files.thisFileName = "trash.exe";

        KonecLevlu level = new GameObject("Level").AddComponent<KonecLevlu>();
        level.maxBrouku = 2;
        // The threshold of 2 equals the two bugs made below and level.maxBrouku; the three
        // listeners run in the order added.
        GameProgress allCaught = new GameProgress { thresholdNum = 2 };
        allCaught.onDone.AddListener(dialog.UnlockNext);
        allCaught.onDone.AddListener(backgroundProgress.DochytanyBrouky);
        allCaught.onDone.AddListener(files.Advance);
        level.brouciProgress.Add(allCaught);

        GameObject cage = new GameObject("Cage");
        // With the 2 x 2 box below, the cage covers x from -1 to 1 and y from -4 to -2.
        cage.transform.position = new Vector3(0, -3, 0);
        Setkani cageTrigger = cage.AddComponent<Setkani>();
        cageTrigger.tagToCheck = "Brouk";
        cageTrigger.klecjeaktivni = true;
        BoxCollider2D cageBox = cage.AddComponent<BoxCollider2D>();
        cageBox.size = new Vector2(2, 2);

        Seeker[] bugs = { Bug("Bug 1", new Vector3(-5, 2, 0), new Vector3(-4, 3, 0)), Bug("Bug 2", new Vector3(5, 2, 0), new Vector3(4, 3, 0)) };

        // Runs Awake and Start of everything made above, so the state printed next is the state
        // after start-up.
        Engine.Frame(FrameTime);
        Console.WriteLine("Dialogue: " + Dialogue(dialog));
        Console.WriteLine("Background draggable: " + backgroundDrag.canDragnDrop);
        // Counting the lines before play lets the end print only lines added during the run; a
        // missing file counts as 0.
        string saveFile = Path.GetFullPath(files.GetSavefileName());
        int savedLines = File.Exists(saveFile) ? File.ReadAllLines(saveFile).Length : 0;

        foreach (Seeker bug in bugs)
        {
            GameObject target = bug.target.gameObject;
            // The mouse is placed over the target before the press, so a handler reading
            // Input.mousePosition sees where it was grabbed.
            MouseAt(target.transform.position);
            target.SendMessage("OnMouseDown");
            Vector3 start = target.transform.position;
            for (int step = 1; step <= 4; step++)
            {
                // A quarter of the way per step: Bug 1's target goes from (-4, 3) through (-3,
                // 1.5), (-2, 0) and (-1, -1.5) to (0, -3).
                MouseAt(start + (cage.transform.position - start) * (step / 4f));
                target.SendMessage("OnMouseDrag");
                Engine.Frame(FrameTime);
            }
            target.SendMessage("OnMouseUpAsButton");

            BoxCollider2D bugBox = bug.GetComponent<BoxCollider2D>();
            for (int frame = 1; bug.enabled && frame <= 400; frame++)
            {
                Engine.Frame(FrameTime);
                if (frame % 10 == 0)
                {
                    Console.WriteLine(bug.gameObject.name + " at " + (Vector2)bug.transform.position);
                }
                // The check repeats on every frame in which the bug's box is still enabled and its
                // position, z dropped, lies in the cage box, so one bug can send more than once.
                if (bugBox.enabled && cageBox.OverlapPoint(bug.transform.position))
                {
                    // The bug's collider is the argument, which Engine.Call passes on when
                    // OnTriggerEnter2D takes a parameter.
                    cage.SendMessage("OnTriggerEnter2D", bugBox);
                    Console.WriteLine(bug.gameObject.name + " caught at " + (Vector2)bug.transform.position + ", bugs caught: " + level.PocetBrouku);
                }
            }
        }

        Console.WriteLine("Dialogue: " + Dialogue(dialog));
        Console.WriteLine("Background draggable: " + backgroundDrag.canDragnDrop);
        string[] saved = File.ReadAllLines(saveFile);
        Console.WriteLine("Save file " + saveFile + " gained: " + string.Join(", ", saved[savedLines..]));
    }

    /// <summary>
    /// A bug and the target it walks to, which the player drags.
    /// </summary>
    private static Seeker Bug(string name, Vector3 position, Vector3 targetPosition)
    {
        GameObject target = new GameObject(name + " target");
        target.transform.position = targetPosition;
        KontrolaKliku click = target.AddComponent<KontrolaKliku>();
        click.klikEvent.AddListener(() => Console.WriteLine(name + "'s target picked up"));
        target.AddComponent<AudioSource>();
        target.AddComponent<DragandDrop>();

        GameObject bug = new GameObject(name) { tag = "Brouk" };
        bug.transform.position = position;
        Seeker seeker = bug.AddComponent<Seeker>();
        seeker.target = target.transform;
        seeker.parameterName = "walk";
        seeker.maxDelay = 0.5f;
        bug.AddComponent<Animator>();
        bug.AddComponent<AudioSource>();
        bug.AddComponent<BoxCollider2D>();
        return seeker;
    }

    private static void MouseAt(Vector3 world)
    {
        // With the camera at the origin, world (-4, 3) becomes pixel (160, 480), as x*60+400 and
        // y*60+300.
        Engine.SetMouse(Camera.main.WorldToScreenPoint(world));
    }

    private static string Dialogue(DialogManager dialog)
    {
        return "[" + dialog.numberText.text + "] boss: " + dialog.bossText.text + " / you: " + dialog.youText.text;
    }
}
