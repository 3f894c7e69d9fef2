/*
 * Exercises the first level's scripts against hand-built scenes: bugs that walk to a target and
 * are caught by cages, and trash triggers that count papers and fire progress thresholds. It also
 * covers the dialogue that unlocks and pages lines, the desktop save file, dragging and snapping,
 * flies, the clock and the oven. Trigger and mouse callbacks are sent by SendMessage with a
 * collider argument in place of the engine's physics and pointer events. Mouse converts world
 * points through Camera.main, so every test that uses it first creates a camera with MainCamera.
 * Counts such as PocetBrouku and PocetPapiru are read from a KonecLevlu created in the same test,
 * and catching and trashing update them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>
/// The first level's bugs, papers, dialogue and save file, and the scripts of the flies, the
/// clock and the oven.
/// </summary>
public class LevelTests : SceneTest
{
    /// <summary>
    /// The target carries the click and sound components that catching the bug must switch off. The
    /// cage sits on the target's spot at (3,0).
    /// </summary>
    [Fact]
    public void BugWalksToItsMovedTargetAndTheCageCatchesIt()
    {
        KonecLevlu level = Obj("level").AddComponent<KonecLevlu>();
        GameObject target = Obj("target", 3, 0);
        KontrolaKliku click = target.AddComponent<KontrolaKliku>();
        AudioSource targetSound = target.AddComponent<AudioSource>();
        GameObject bug = Obj("bug", tag: "Brouk");
        Seeker seeker = bug.AddComponent<Seeker>();
        seeker.target = target.transform;
        seeker.parameterName = "walk";
        seeker.maxDelay = 1;
        Animator animator = bug.AddComponent<Animator>();
        AudioSource sound = bug.AddComponent<AudioSource>();
        BoxCollider2D box = bug.AddComponent<BoxCollider2D>();
        GameObject cage = Obj("cage", 3, 0);
        Setkani setkani = cage.AddComponent<Setkani>();
        setkani.tagToCheck = "Brouk";
        setkani.klecjeaktivni = true;

        // After one frame the bug is walking: walk is on, its sound and collider are on, and it
        // has moved 0.3. That is 3 units a second at 0.1 s frames.
        Frames(1);
        Assert.True(animator.GetBool("walk") && sound.enabled && box.enabled);
        Near(new Vector3(0.3f, 0, 0), bug.transform.position);
        // Ten more frames (3.0 more units) bring it within 0.5 of the target, where walk, sound
        // and collider all turn off.
        Frames(10);
        Assert.True(Vector3.Distance(bug.transform.position, target.transform.position) < 0.5f);
        Assert.False(animator.GetBool("walk") || sound.enabled || box.enabled);
        Vector3 stopped = bug.transform.position;
        // Moving the target starts a wait. After 0.5 s the collider is back on but the bug has not
        // moved; by 1.1 s, past maxDelay 1, it has set off.
        target.transform.position = new Vector3(3, 2, 0);
        Frames(5);
        Assert.True(box.enabled);
        Assert.Equal(stopped, bug.transform.position);
        Frames(6);
        Assert.NotEqual(stopped, bug.transform.position);

        // The bug's collider entering the cage must disable the seeker, the target's click and
        // sound and the bug's collider, and clear klikEvent. It must also record the bug in brouci
        // and raise the level's bug count to 1.
        cage.SendMessage("OnTriggerEnter2D", box);
        Assert.False(seeker.enabled || click.Clickable || targetSound.enabled || box.enabled);
        Assert.Null(click.klikEvent);
        Assert.Equal(new[] { bug }, setkani.brouci);
        Assert.Equal(1, level.PocetBrouku);
        // Dragging the cage carries the caught bug to the cage's new position.
        cage.transform.position = new Vector3(-2, 1, 0);
        cage.SendMessage("OnMouseDrag");
        Assert.Equal(cage.transform.position, bug.transform.position);

        // Klec must disable a re-enabled seeker and pull the bug onto the klec at (5,5).
        Klec klec = Obj("klec", 5, 5).AddComponent<Klec>();
        klec.tagtochec = "Brouk";
        klec.klecjeaktivni = true;
        seeker.enabled = true;
        klec.gameObject.SendMessage("OnTriggerEnter2D", box);
        Assert.False(seeker.enabled);
        Assert.Equal(klec.transform.position, bug.transform.position);
    }

    [Fact]
    public void PapersInTheTrashAreCountedAndFireEveryProgressAtTheirThreshold()
    {
        KonecLevlu level = Obj("level").AddComponent<KonecLevlu>();
        List<int> fired = new List<int>();
        // Thresholds 1, 2 and 2 each log their own number when their onDone fires.
        foreach (int threshold in new[] { 1, 2, 2 })
        {
            GameProgress progress = new GameProgress { thresholdNum = threshold };
            progress.onDone.AddListener(() => fired.Add(threshold));
            level.papiryProgress.Add(progress);
        }
        GameObject trash = Obj("trash");
        Setkani papers = trash.AddComponent<Setkani>();
        papers.tagToCheck = "Papir";
        papers.Papir = true;
        Setkani bugPapers = Obj("bug trash").AddComponent<Setkani>();
        bugPapers.tagToCheck = "Papir";
        bugPapers.bugPapir = true;
        Frames(1);

        // The first paper is destroyed on entering and reaches only threshold 1. The second brings
        // the count to 2 and fires both threshold-2 progresses, in list order.
        GameObject paper = Obj("paper", tag: "Papir");
        trash.SendMessage("OnTriggerEnter2D", paper.AddComponent<BoxCollider2D>());
        Assert.True(paper == null);
        Assert.Equal(new[] { 1 }, fired);
        trash.SendMessage("OnTriggerEnter2D", Obj("paper", tag: "Papir").AddComponent<BoxCollider2D>());
        Assert.Equal(new[] { 1, 2, 2 }, fired);
        Assert.Equal(2, level.PocetPapiru);
        // A Setkani with bugPapir counts into PocetBugPapiru.
        bugPapers.gameObject.SendMessage("OnTriggerEnter2D", Obj("bug paper", tag: "Papir").AddComponent<BoxCollider2D>());
        Assert.Equal(1, level.PocetBugPapiru);
    }

    /// <summary>
    /// Builds a dialogue of three boss and you line pairs with its texts and buttons. It then runs
    /// one frame so the first line is already shown before a test acts.
    /// </summary>
    private static DialogManager Dialogue()
    {
        DialogManager dialog = Obj("dialog").AddComponent<DialogManager>();
        for (int line = 1; line <= 3; line++)
        {
            dialog.dialogueLines.Add(new DialogueDuo { bossLine = "boss " + line, youLine = "you " + line });
        }
        dialog.bossText = Obj("boss").AddComponent<TextMeshPro>();
        dialog.youText = Obj("you").AddComponent<TextMeshPro>();
        dialog.numberText = Obj("number").AddComponent<TextMeshPro>();
        dialog.nextButton = Obj("next").AddComponent<SpriteRenderer>();
        dialog.prevButton = Obj("prev").AddComponent<SpriteRenderer>();
        Frames(1);
        return dialog;
    }

    /// <summary>
    /// The number text reads current line over unlocked lines. UnlockNext both unlocks and moves to
    /// the new line, and unlocking past the third line stays at 3 / 3.
    /// </summary>
    [Fact]
    public void DialogueShowsTheFirstLineAndUnlockNextOpensTheNext()
    {
        DialogManager dialog = Dialogue();
        Assert.Equal(("boss 1", "you 1", "1 / 1"), (dialog.bossText.text, dialog.youText.text, dialog.numberText.text));
        dialog.UnlockNext();
        Assert.Equal(("boss 2", "you 2", "2 / 2"), (dialog.bossText.text, dialog.youText.text, dialog.numberText.text));
        dialog.UnlockNext();
        dialog.UnlockNext();
        Assert.Equal(("boss 3", "you 3", "3 / 3"), (dialog.bossText.text, dialog.youText.text, dialog.numberText.text));
    }

    [Fact]
    public void DialogueMovesOnlyInsideTheUnlockedLinesAndDimsTheButtonsAtTheEnds()
    {
        DialogManager dialog = Dialogue();
        // Dim is white at alpha 0.2. A button is dimmed when it cannot move further, so with one
        // line unlocked both buttons are dim.
        Color dim = new Color(1, 1, 1, .2f);
        dialog.MoveNext();
        Assert.Equal("1 / 1", dialog.numberText.text);
        Assert.Equal((dim, dim), (dialog.nextButton.color, dialog.prevButton.color));
        dialog.UnlockNext();
        dialog.MovePrevious();
        Assert.Equal(("boss 1", "1 / 2"), (dialog.bossText.text, dialog.numberText.text));
        Assert.Equal((Color.white, dim), (dialog.nextButton.color, dialog.prevButton.color));
        dialog.MovePrevious();
        Assert.Equal("1 / 2", dialog.numberText.text);
        // Two MoveNext calls stop at the last unlocked line, 2 / 2, where Next dims and Previous
        // lights.
        dialog.MoveNext();
        dialog.MoveNext();
        Assert.Equal("2 / 2", dialog.numberText.text);
        Assert.Equal((dim, Color.white), (dialog.nextButton.color, dialog.prevButton.color));
    }

    [Fact]
    public void AdvanceAppendsToTheDesktopSaveFileAndReadProgressTurnsItIntoApps()
    {
        // HOME points at a fresh temporary directory with a Desktop folder, where savefile.txt is
        // expected. The finally block restores the old value and deletes the directory even if an
        // assertion fails.
        string home = Directory.CreateTempSubdirectory().FullName;
        string oldHome = Environment.GetEnvironmentVariable("HOME");
        Environment.SetEnvironmentVariable("HOME", home);
        try
        {
            string save = Path.Combine(Directory.CreateDirectory(Path.Combine(home, "Desktop")).FullName, "savefile.txt");
            FileHandler handler = Obj("files").AddComponent<FileHandler>();
            handler.thisFileName = "search.exe";
            // Each Advance appends thisFileName as a new line after any lines already in the file.
            handler.Advance();
            handler.thisFileName = "trash.exe";
            handler.Advance();
            // A third line is appended directly to the file. After a frame, the private progress
            // list holds only Search and Trash, so notes.txt yields no app.
            File.AppendAllLines(save, new[] { "notes.txt" });
            Assert.Equal(new[] { "search.exe", "trash.exe", "notes.txt" }, File.ReadAllLines(save));
            Frames(1);
            Assert.Equal(new[] { AppName.Search, AppName.Trash }, Get<List<AppName>>(handler, "progress"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("HOME", oldHome);
            Directory.Delete(home, true);
        }
    }

    [Fact]
    public void DragKeepsTheGrabOffsetAndTheBackgroundIsLockedUntilTheBugsAreCaught()
    {
        MainCamera();
        GameObject background = Obj("background", 1, 1);
        DragandDrop drag = background.AddComponent<DragandDrop>();
        Pozadiprogres progres = background.AddComponent<Pozadiprogres>();
        int drops = 0;
        drag.OnDrop.AddListener(() => drops++);
        // This second drag script starts locked, and Pozadi has unlocked canDragnDrop by the first
        // frame.
        DragandDrop other = Obj("desktop").AddComponent<DragandDrop>();
        other.canDragnDrop = false;
        other.gameObject.AddComponent<Pozadi>();
        Frames(1);
        Assert.True(other.canDragnDrop);

        // The same grab and drag runs twice. Before DochytanyBrouky it must neither move the
        // background nor fire OnDrop; afterwards it must do both.
        foreach (bool caught in new[] { false, true })
        {
            if (caught)
            {
                progres.DochytanyBrouky();
            }
            // Grabbing at (1.5,1) on a background at (1,1) keeps an offset of (-0.5,0), so the
            // mouse at (3.5,2) leaves the background at (3,2) rather than under the cursor.
            Mouse(1.5f, 1);
            background.SendMessage("OnMouseDown");
            Mouse(3.5f, 2);
            background.SendMessage("OnMouseDrag");
            background.SendMessage("OnMouseUpAsButton");
        }
        Near(new Vector3(3, 2, 0), background.transform.position);
        // Only the unlocked pass dropped, so OnDrop has fired once.
        Assert.Equal(1, drops);
    }

    [Fact]
    public void ItemFollowsTheCursorAndSnapsOnlyWithinSnapDistanceShowingOneSpider()
    {
        MainCamera();
        GameObject item = Obj("item");
        DragAndDropLevl2 snap = item.AddComponent<DragAndDropLevl2>();
        Rigidbody2D body = item.AddComponent<Rigidbody2D>();
        BoxCollider2D box = item.AddComponent<BoxCollider2D>();
        // One snap point at (5,0) with snapDistance 1; the three spiders start hidden.
        snap.snapDistance = 1;
        snap.snapPoints.Add(Obj("point", 5, 0).transform);
        for (int i = 0; i < 3; i++)
        {
            snap.pavouk.Add(Obj("spider " + i));
            snap.pavouk[i].SetActive(false);
        }

        // Pressing at (2,1) brings the item straight onto the cursor, with no offset kept.
        Mouse(2, 1);
        item.SendMessage("OnMouseDown");
        Near(new Vector3(2, 1, 0), item.transform.position);
        // Released at (3.9,0), which is 1.1 from the point and beyond snapDistance, the item stays
        // where it was dropped and its body keeps simulating.
        Mouse(3.9f, 0);
        item.SendMessage("OnMouseDrag");
        item.SendMessage("OnMouseUpAsButton");
        Near(new Vector3(3.9f, 0, 0), item.transform.position);
        Assert.True(body.simulated);
        // Released at (4.5,0.5), about 0.71 from the point, it snaps to (5,0). Its body stops
        // simulating, its collider becomes a trigger, and exactly one spider shows.
        Mouse(4.5f, 0.5f);
        item.SendMessage("OnMouseDrag");
        item.SendMessage("OnMouseUpAsButton");
        Near(new Vector3(5, 0, 0), item.transform.position);
        Assert.False(body.simulated);
        Assert.True(box.isTrigger);
        Assert.Single(snap.pavouk, spider => spider.activeSelf);
    }

    [Fact]
    public void FlyChasesPausesAndIsStunnedByAClickThenAWebHoldsIt()
    {
        MainCamera();
        GameObject target = Obj("target", 5, 0);
        GameObject fly = Obj("fly");
        Seekrpromouchu seeker = fly.AddComponent<Seekrpromouchu>();
        seeker.target = target.transform;
        seeker.maxDelay = 2;
        DragandDrop drag = fly.AddComponent<DragandDrop>();
        DragAndDropLevl2 snap = fly.AddComponent<DragAndDropLevl2>();
        Rigidbody2D body = fly.AddComponent<Rigidbody2D>();
        BoxCollider2D box = fly.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        fly.AddComponent<Ombracenimouchy>();
        Rigidbody2D web = Obj("web").AddComponent<Rigidbody2D>();
        web.gameObject.AddComponent<Pavucina>();

        // After one frame the plain drag script is off while the fly chases.
        Frames(1);
        Assert.False(drag.enabled);
        // Twenty frames make 2 s, with maxDelay 2. The fly ends between 0.5 and 1 from the target
        // at (5,0), so it halts short of the target.
        Frames(20);
        float distance = Vector3.Distance(fly.transform.position, target.transform.position);
        Assert.InRange(distance, 0.5f, 1f);
        // While the fly's collider is a trigger, touching the web makes the web Dynamic.
        web.gameObject.SendMessage("OnTriggerEnter2D", box);
        Assert.Equal(RigidbodyType2D.Dynamic, web.bodyType);

        // A press stuns the fly: seeker speed 0, seeker and snapping off, a solid collider and
        // gravity 3. Release restores only the speed, to 3.
        fly.SendMessage("OnMouseDown");
        Assert.Equal(0, seeker.speed);
        Assert.False(seeker.enabled || snap.enabled || box.isTrigger);
        Assert.Equal(3, body.gravityScale);
        fly.SendMessage("OnMouseUp");
        Assert.Equal(3, seeker.speed);
        // With the fly's collider solid, the web turns Static instead.
        web.gameObject.SendMessage("OnTriggerEnter2D", box);
        Assert.Equal(RigidbodyType2D.Static, web.bodyType);
    }

    [Fact]
    public void ClockFollowsTheCursorUntilHitThenFallsAndBringsAGrainAndItsFly()
    {
        Camera camera = MainCamera();
        GameObject clock = Obj("clock");
        Pohybhodinek follow = clock.AddComponent<Pohybhodinek>();
        Set(follow, "mainCamera", camera);
        Rigidbody2D body = clock.AddComponent<Rigidbody2D>();
        // The clock starts weightless and undraggable with a trigger capsule. Three grains wait at
        // x -5 and three flies start hidden.
        body.gravityScale = 0;
        DragandDrop drag = clock.AddComponent<DragandDrop>();
        drag.enabled = false;
        CapsuleCollider2D capsule = clock.AddComponent<CapsuleCollider2D>();
        capsule.isTrigger = true;
        Animator animator = clock.AddComponent<Animator>();
        Teleport teleport = clock.AddComponent<Teleport>();
        teleport.hodiny = clock;
        for (int i = 0; i < 3; i++)
        {
            teleport.zrnka.Add(Obj("grain " + i, -5, i));
            teleport.moucha.Add(Obj("fly " + i));
            teleport.moucha[i].SetActive(false);
        }
        Setkani setkani = clock.AddComponent<Setkani>();
        setkani.hodiny = true;
        setkani.tagToCheck = "Mucha";

        Mouse(2, 3);
        // One frame puts the clock on the cursor at (2,3).
        Frames(1);
        Near(new Vector3(2, 3, 0), clock.transform.position);
        // A Mucha-tagged hit drops the clock: gravity 1 and drag on; following, the trigger and
        // the animator off. The grain at index random moves onto the clock at x 2, and only the
        // fly at that same index shows.
        clock.SendMessage("OnTriggerEnter2D", Obj("hit", tag: "Mucha").AddComponent<BoxCollider2D>());
        Assert.Equal(1, body.gravityScale);
        Assert.True(drag.enabled);
        Assert.False(follow.enabled || capsule.isTrigger || animator.enabled);
        Assert.Equal(clock.transform.position, teleport.zrnka[teleport.random].transform.position);
        Assert.Single(teleport.zrnka, grain => grain.transform.position.x == 2);
        Assert.Single(teleport.moucha, fly => fly.activeSelf);
        Assert.True(teleport.moucha[teleport.random].activeSelf);
        // With following off, moving the mouse to the origin leaves the clock at (2,3).
        Mouse(0, 0);
        Frames(1);
        Near(new Vector3(2, 3, 0), clock.transform.position);

        // Rotate sets the z angle to 268.369 degrees, checked to within 0.01.
        clock.AddComponent<BoxColiderProHodiny>().Rotate();
        Assert.Equal(268.369f, clock.transform.eulerAngles.z, 0.01f);
    }

    [Fact]
    public void OvenWakesWhenATaggedObjectEntersAndTheBrokenOvenSwitchesSetkaniOff()
    {
        GameObject oven = Obj("oven");
        Setkani ovenTrigger = oven.AddComponent<Setkani>();
        BoxCollider2D ovenBox = oven.AddComponent<BoxCollider2D>();
        GameObject room = Obj("room");
        Setkanipropozadi watch = room.AddComponent<Setkanipropozadi>();
        watch.Pec = oven;
        watch.tagToCheck = "Papir";
        // Setkanipropozadi switches the oven's Setkani and collider off by the first frame.
        Frames(1);
        Assert.False(ovenTrigger.enabled || ovenBox.enabled);

        // An entry tagged Brouk is ignored; only the Papir tag wakes the oven.
        room.SendMessage("OnTriggerEnter2D", Obj("bug", tag: "Brouk").AddComponent<BoxCollider2D>());
        Assert.False(ovenTrigger.enabled || ovenBox.enabled);
        BoxCollider2D paper = Obj("paper", tag: "Papir").AddComponent<BoxCollider2D>();
        room.SendMessage("OnTriggerEnter2D", paper);
        Assert.True(ovenTrigger.enabled && ovenBox.enabled);

        ovenTrigger.enabled = ovenBox.enabled = false;
        // A Setkani with pecjeaktivni wakes the same oven through Pec when the paper enters.
        Setkani door = Obj("door").AddComponent<Setkani>();
        door.tagToCheck = "Papir";
        door.pecjeaktivni = true;
        door.Pec = oven;
        door.gameObject.SendMessage("OnTriggerEnter2D", paper);
        Assert.True(ovenTrigger.enabled && ovenBox.enabled);

        // Nefunkcnipece matches the oven's Untagged collider and switches off the Setkani on that
        // object.
        Nefunkcnipece broken = Obj("broken").AddComponent<Nefunkcnipece>();
        broken.tagToCheck = "Untagged";
        broken.gameObject.SendMessage("OnTriggerEnter2D", ovenBox);
        Assert.False(ovenTrigger.enabled);
    }

    /// <summary>
    /// Only the tag in tagToCheck invokes onTrigger. The entering object survives until
    /// destroyTriggerAfterCollision is set; the next match then destroys it, while the unmatched
    /// bug remains.
    /// </summary>
    [Fact]
    public void TriggerFiresOnlyForItsTagAndDestroysTheEnteringObjectWhenSet()
    {
        OnTrigger trigger = Obj("zone").AddComponent<OnTrigger>();
        trigger.tagToCheck = "Papir";
        int fired = 0;
        trigger.onTrigger.AddListener(() => fired++);
        BoxCollider2D bug = Obj("bug", tag: "Brouk").AddComponent<BoxCollider2D>();
        BoxCollider2D paper = Obj("paper", tag: "Papir").AddComponent<BoxCollider2D>();

        trigger.gameObject.SendMessage("OnTriggerEnter2D", bug);
        Assert.Equal(0, fired);
        trigger.gameObject.SendMessage("OnTriggerEnter2D", paper);
        Assert.Equal(1, fired);
        Assert.True(paper != null);
        trigger.destroyTriggerAfterCollision = true;
        trigger.gameObject.SendMessage("OnTriggerEnter2D", paper);
        Assert.Equal(2, fired);
        Assert.True(paper == null && bug != null);
    }
}
