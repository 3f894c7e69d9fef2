/*
 * Drives the desktop's scripts by hand, one behaviour per test. Each test builds bare GameObjects
 * with Obj, fills the scripts' fields and runs frames, which are 0.1 s unless a test passes
 * another step. It then checks positions, active flags, animator booleans, audio state, cursor
 * textures and texts. The base class clears the engine before every test, so objects never leak
 * from one test into the next. A Frames(1) straight after wiring runs a first frame before the
 * calls under test, so anything set on that frame is already in place. Movement checks are timed
 * so that speed times elapsed time lands exactly on, or past, a target.
 */
using System.Collections.Generic;
using TMPro;
using TMPro.Examples;
using UnityEngine;
using Xunit;

/// <summary>
/// The desktop's scripts: the camera, the phone, icons, ads, animations, sound, cursors,
/// the patrol, quitting and the dropdown sample.
/// </summary>
public class DesktopTests : SceneTest
{
    /// <summary>
    /// Speed 100 at 0.1 s frames allows 10 units per frame, and every hop here is exactly 10 units:
    /// start (0,0) to level 3 (0,10), back to start, to level 1 (10,0), then to level 2 (10,10). So
    /// one frame after each click the camera must already sit on the destination.
    /// </summary>
    [Fact]
    public void CameraTravelsToTheLevelThatEachClickSets()
    {
        Seekrprokameru travel = Obj("travel").AddComponent<Seekrprokameru>();
        travel.kamera = Obj("camera");
        travel.start = Obj("start").transform;
        travel.level1 = Obj("level 1", 10, 0).transform;
        travel.level2 = Obj("level 2", 10, 10).transform;
        travel.level3 = Obj("level 3", 0, 10).transform;
        travel.speed = 100;
        Frames(1);

        travel.Klik3();
        Frames(1);
        Assert.Equal(travel.level3.position, travel.kamera.transform.position);
        // A second Klik3 while the camera is at level 3 is expected to send it back to start
        // rather than keep it there, so the same click toggles.
        travel.Klik3();
        Frames(1);
        Assert.Equal(travel.start.position, travel.kamera.transform.position);
        travel.Klik1();
        Frames(1);
        Assert.Equal(travel.level1.position, travel.kamera.transform.position);
        travel.Klik2();
        Frames(1);
        Assert.Equal(travel.level2.position, travel.kamera.transform.position);
    }

    /// <summary>
    /// Speed 5 at 0.1 s frames is 0.5 units per frame, so one frame leaves the phone 0.5 along the
    /// 2-unit path and four more frames reach (2,0). From there, target 2 at (0,2) is about 2.83
    /// away, so six frames (3.0 units) cover it, and the return trip is the same length.
    /// </summary>
    [Fact]
    public void PhoneGoesToTargetAndBackOnEachTouchAndTeleportStacksThePhones()
    {
        GameObject phone = Obj("phone");
        Seekerpromobil seeker = Obj("seeker").AddComponent<Seekerpromobil>();
        seeker.mobil = phone;
        seeker.target = Obj("target", 2, 0).transform;
        seeker.target2 = Obj("target 2", 0, 2).transform;
        seeker.speed = 5;
        Frames(1);
        Near(new Vector3(0.5f, 0, 0), phone.transform.position);
        Frames(4);
        Assert.Equal(seeker.target.position, phone.transform.position);
        // Each Dotknuti switches the goal between target 2 and target, starting with target 2.
        seeker.Dotknuti();
        Frames(6);
        Assert.Equal(seeker.target2.position, phone.transform.position);
        seeker.Dotknuti();
        Frames(6);
        Assert.Equal(seeker.target.position, phone.transform.position);

        // TeleportMobil is expected to put every phone in the list, including one that never
        // moved, on Level2Mobil's position.
        Teleportmobil teleport = Obj("teleport").AddComponent<Teleportmobil>();
        teleport.Level2Mobil = Obj("level 2 phone", 7, 7);
        teleport.mobil.AddRange(new[] { phone, Obj("old phone", -1, 0) });
        teleport.TeleportMobil();
        Assert.All(teleport.mobil, mobil => Assert.Equal(teleport.Level2Mobil.transform.position, mobil.transform.position));
    }

    [Fact]
    public void IconsShowAndHideAndTheBugIsShownHiddenAndMoved()
    {
        // All three icons start hidden, and the same list is handed to both spawners.
        List<GameObject> icons = new List<GameObject> { Obj("icon 1"), Obj("icon 2"), Obj("icon 3") };
        icons.ForEach(icon => icon.SetActive(false));
        Spawner spawner = Obj("spawner").AddComponent<Spawner>();
        spawner.listIkon.AddRange(icons);
        Spawner2 spawner2 = Obj("spawner 2").AddComponent<Spawner2>();
        spawner2.listIkon.AddRange(icons);
        Frames(1);

        // Icon 3 is destroyed before Puf, and Puf must still show the two icons that remain.
        Object.Destroy(icons[2]);
        spawner.Puf();
        Assert.True(icons[0].activeSelf && icons[1].activeSelf);
        spawner2.Puf2();
        Assert.False(icons[0].activeSelf || icons[1].activeSelf);
        // Two more Puf calls leave icon 1 shown and a third hides it, so repeated calls do not
        // simply keep showing; the test pins this exact sequence.
        spawner.Puf();
        spawner.Puf();
        Assert.True(icons[0].activeSelf);
        spawner.Puf();
        Assert.False(icons[0].activeSelf);
        // SpawnproFotky has its own list; two Puf calls on a hidden icon end with it shown.
        SpawnproFotky photos = Obj("photos").AddComponent<SpawnproFotky>();
        photos.listIkon.Add(icons[0]);
        photos.Puf();
        photos.Puf();
        Assert.True(icons[0].activeSelf);

        GameObject bug = Obj("bug");
        GameObject holder = Obj("holder");
        holder.AddComponent<setoffbrouk>().bugtp = bug;
        // One frame after setoffbrouk is added, the bug is already hidden.
        Frames(1);
        Assert.False(bug.activeSelf);
        // Setoff hides the holder the script sits on, not the bug.
        holder.GetComponent<setoffbrouk>().Setoff();
        Assert.False(holder.activeSelf);
        SetActiveBrouk show = Obj("show").AddComponent<SetActiveBrouk>();
        show.bugtp = bug;
        show.SetActive();
        Assert.True(bug.activeSelf);
        NewPositinforBrouk move = Obj("move").AddComponent<NewPositinforBrouk>();
        move.Bug = bug;
        move.Todruhy = Obj("there", 4, -1);
        move.Teleport();
        Assert.Equal(move.Todruhy.transform.position, bug.transform.position);

        // The notification object and its AudioSource both start off. PufproNotifikace, called on
        // a component of the inactive object, must turn both on.
        GameObject notification = Obj("notification");
        AudioSource sound = notification.AddComponent<AudioSource>();
        sound.enabled = false;
        notification.SetActive(false);
        notification.AddComponent<Notifikace>().PufproNotifikace();
        Assert.True(notification.activeSelf && sound.enabled);
    }

    [Fact]
    public void AdsAppearAtRandomAndTheirCloseButtonsRemoveThem()
    {
        GameObject ad = Obj("ad");
        GameObject close = Obj("close");
        close.transform.parent = ad.transform;
        close.AddComponent<Destroy>();
        Spawnerreklam spawner = Obj("spawner").AddComponent<Spawnerreklam>();
        spawner.reklamyPrefabs.Add(ad);
        spawner.positionsList.AddRange(new[] { Obj("spot 1", 3, 3).transform, Obj("spot 2", -3, -3).transform });

        // random() copies the only prefab as ad(Clone) onto one of the two spots. Its close child
        // is copied with it and keeps the copy as its parent.
        spawner.random();
        GameObject copy = GameObject.Find("ad(Clone)");
        Assert.Contains(copy.transform.position, spawner.positionsList.ConvertAll(spot => spot.position));
        GameObject copyClose = GameObject.Find("close(Clone)");
        Assert.Equal(copy.transform, copyClose.transform.parent);
        // destroy on the copied button removes both the copy and the button but leaves the prefab.
        // The null checks rely on destroyed objects comparing equal to null.
        copyClose.GetComponent<Destroy>().destroy();
        Assert.True(copy == null && copyClose == null && ad != null);
        // With no parent, destroy on the original button is expected to leave it in place.
        close.transform.parent = null;
        close.GetComponent<Destroy>().destroy();
        Assert.True(close != null);

        // Three clock ads start inactive, and random2 must show exactly one of them.
        Spawnerprohodiny clockAds = Obj("clock ads").AddComponent<Spawnerprohodiny>();
        for (int i = 0; i < 3; i++)
        {
            clockAds.reklamyPrefabs.Add(Obj("clock ad " + i));
            clockAds.reklamyPrefabs[i].SetActive(false);
        }
        clockAds.random2();
        Assert.Single(clockAds.reklamyPrefabs, shown => shown.activeSelf);
        // destroyThis.destroy removes the object the script is on.
        destroyThis window = Obj("window").AddComponent<destroyThis>();
        window.destroy();
        Assert.True(window.gameObject == null);
    }

    [Fact]
    public void AnimationsFollowHoverClicksAndCallsAndBipSweepsItsColour()
    {
        Animator folder = Obj("folder").AddComponent<Animator>();
        folder.gameObject.AddComponent<AnimaceFolder>().parameterName = "hover";
        Animator paper = Obj("paper").AddComponent<Animator>();
        paper.gameObject.AddComponent<AnimacePapir>();
        Animator bug = Obj("bug").AddComponent<Animator>();
        bug.gameObject.AddComponent<Animacebrouk>();
        Animator button = Obj("button").AddComponent<Animator>();
        Animacebutton buttonScript = button.gameObject.AddComponent<Animacebutton>();
        buttonScript.parameterName = "open";
        Animator phone = Obj("phone").AddComponent<Animator>();
        Animacemobil phoneScript = phone.gameObject.AddComponent<Animacemobil>();
        phoneScript.parameterName = "open";
        phone.SetBool("open", true);
        Animator setter = Obj("setter").AddComponent<Animator>();
        setter.gameObject.AddComponent<AnimatorSetBool>().parameterName = "on";
        Renderer light = Obj("light").AddComponent<Renderer>();
        light.gameObject.AddComponent<Bip>();
        Changboxcolider resize = Obj("resize").AddComponent<Changboxcolider>();
        BoxCollider2D box = resize.gameObject.AddComponent<BoxCollider2D>();
        resize.sirka = 2;
        resize.viska = 3;

        // Frames here are 0.125 s. One frame without a mouse press leaves TrOpen off on both the
        // paper and the bug.
        Frames(1, 0.125f);
        Assert.False(paper.GetBool("TrOpen") || bug.GetBool("TrOpen"));
        // After the press, three frames (0.5 s of frames in all) set TrOpen on both and put the
        // light at (0.5, 0, 0.5). Four more frames, 1.0 s in all, end at blue.
        Engine.PressMouseButton(0);
        Frames(3, 0.125f);
        Assert.True(paper.GetBool("TrOpen") && bug.GetBool("TrOpen"));
        Assert.Equal(new Color(0.5f, 0, 0.5f, 1), light.material.color);
        Frames(4, 0.125f);
        Assert.Equal(Color.blue, light.material.color);

        // OnMouseEnter is sent directly because nothing points at the folder. It sets the hover
        // parameter and keepAnimatorStateOnDisable, and OnMouseExit clears only the parameter.
        folder.gameObject.SendMessage("OnMouseEnter");
        Assert.True(folder.GetBool("hover") && folder.keepAnimatorStateOnDisable);
        folder.gameObject.SendMessage("OnMouseExit");
        Assert.False(folder.GetBool("hover"));
        // klikklik2 flips open from its default false, so two calls return it to false. klikklik
        // on the phone flips from the true set earlier and so ends at true.
        buttonScript.klikklik2();
        Assert.True(button.GetBool("open"));
        buttonScript.klikklik2();
        Assert.False(button.GetBool("open"));
        phoneScript.klikklik();
        Assert.False(phone.GetBool("open"));
        phoneScript.klikklik();
        Assert.True(phone.GetBool("open"));
        setter.GetComponent<AnimatorSetBool>().SetBool(true);
        Assert.True(setter.GetBool("on"));
        // The BoxColider message copies sirka and viska, 2 and 3, into the collider's size.
        resize.gameObject.SendMessage("BoxColider");
        Assert.Equal(new Vector2(2, 3), box.size);
    }

    [Fact]
    public void MusicStartsEffectsPlayOverItAndThePaperSoundPlaysASliceThenStops()
    {
        AudioManager manager = Obj("audio").AddComponent<AudioManager>();
        AudioSource music = manager.gameObject.AddComponent<AudioSource>();
        AudioSource effects = manager.gameObject.AddComponent<AudioSource>();
        // Set writes the two source fields by reflection, whether they are public or not.
        Set(manager, "musicSource", music);
        Set(manager, "SFXSource", effects);
        // 44100 samples at 44100 Hz make a 1 s background clip; the crumple clip's 441000 samples
        // make 10 s.
        manager.background = AudioClip.Create("background", 44100, 1, 44100, false);
        AudioClip crumple = AudioClip.Create("crumple", 441000, 1, 44100, false);
        SoundPapir paper = Obj("paper").AddComponent<SoundPapir>();
        AudioSource paperSound = paper.gameObject.AddComponent<AudioSource>();
        paperSound.clip = crumple;
        paper.timerLength = 2;

        // After one frame the manager is playing the background clip on the music source.
        Frames(1);
        Assert.True(music.isPlaying);
        Assert.Equal(manager.background, music.clip);
        // PlaySFX plays the clip as a one-shot on the effects source and leaves the music clip
        // unchanged.
        manager.PlaySFX(crumple);
        Assert.Equal(crumple, effects.lastOneShot);
        Assert.Equal(manager.background, music.clip);

        // After the first frame the paper's source is off. Soundpapir turns it on at a start time
        // from 0 to 8 s, which with timerLength 2 keeps a 2 s slice inside the 10 s clip.
        Assert.False(paperSound.enabled);
        paper.Soundpapir();
        Assert.True(paperSound.isPlaying);
        Assert.InRange(paperSound.time, 0, 8);
        // 19 frames of 0.1 s make 1.9 s, still under timerLength, so the sound is playing; two
        // more frames make 2.1 s, and it has stopped.
        Frames(19);
        Assert.True(paperSound.isPlaying);
        Frames(2);
        Assert.False(paperSound.isPlaying);
        // Soundmobil starts the same source playing again after a frame.
        paper.Soundmobil();
        Frames(1);
        Assert.True(paperSound.isPlaying);
    }

    [Fact]
    public void CursorsStepThroughTheirTextures()
    {
        Texture2D[] textures = { new Texture2D(32, 32), new Texture2D(16, 8), new Texture2D(8, 8) };
        CursorManager manager = Obj("cursor").AddComponent<CursorManager>();
        // Three textures with frameCout 3 and frameRate 0.25 s, sampled every 0.125 s. The
        // expected run is texture 1 at 0.125 s, texture 2 at 0.25 and 0.375 s, then texture 0 at
        // 0.5 s, wrapping past the last of the three.
        Set(manager, "cursorTextureArray", textures);
        Set(manager, "frameCout", 3);
        Set(manager, "frameRate", 0.25f);
        List<Texture2D> shown = new List<Texture2D>();
        for (int frame = 0; frame < 4; frame++)
        {
            Frames(1, 0.125f);
            shown.Add(Cursor.texture);
        }
        Assert.Equal(new[] { textures[1], textures[2], textures[2], textures[0] }, shown);

        // The scene is cleared so the CursorManager no longer drives Cursor.texture during the
        // SpriteList checks.
        Engine.Clear();
        SpriteList list = Obj("sprites").AddComponent<SpriteList>();
        list.cursorTexture.AddRange(textures);
        Frames(1);
        // The expected hotspot is half the texture size: 32 by 32 gives (16,16), and 16 by 8 gives
        // (8,4).
        Assert.Equal((textures[0], new Vector2(16, 16)), (Cursor.texture, Cursor.hotspot));
        Engine.PressKey(KeyCode.Space);
        Frames(2);
        Assert.Equal((textures[1], new Vector2(8, 4)), (Cursor.texture, Cursor.hotspot));
        // Two more Space presses step past texture 2 and wrap around to texture 0.
        Engine.PressKey(KeyCode.Space);
        Frames(1);
        Engine.PressKey(KeyCode.Space);
        Frames(1);
        Assert.Equal(textures[0], Cursor.texture);
    }

    [Fact]
    public void PatrolHeadsForBAndTurnsBackToAWithinHalfAUnit()
    {
        GameObject enemy = Obj("enemy", 1, 0);
        Rigidbody2D body = enemy.AddComponent<Rigidbody2D>();
        EnemyPatrol patrol = enemy.AddComponent<EnemyPatrol>();
        patrol.PointA = Obj("A");
        patrol.PointB = Obj("B", 3, 0);
        patrol.speed = 2;
        // The enemy at (1,0), between A at 0 and B at 3, heads for B at speed 2, so its velocity
        // is (2,0).
        Frames(1);
        Assert.Equal(new Vector2(2, 0), body.linearVelocity);
        // At 2.6 it is 0.4 from B, inside half a unit, so the next frames turn it back toward A at
        // (-2,0).
        enemy.transform.position = new Vector3(2.6f, 0, 0);
        Frames(2);
        Assert.Equal(new Vector2(-2, 0), body.linearVelocity);
    }

    [Fact]
    public void QuittingAsksTheApplicationToQuit()
    {
        // The quit message is sent by hand, and ApplycationQuit must then ask the application to
        // quit.
        Obj("quit").AddComponent<ApplycationQuit>().gameObject.SendMessage("OnApplicationQuit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void DropdownSampleShowsBothValuesOrTheErrorWithoutASelection()
    {
        // The dropdown with a placeholder keeps its default 0, so the first click shows 2 - 0.
        // Setting it to -1 counts as no selection and produces the error text.
        DropdownSample sample = Obj("sample").AddComponent<DropdownSample>();
        TextMeshProUGUI text = Obj("text").AddComponent<TextMeshProUGUI>();
        TMP_Dropdown without = Obj("without").AddComponent<TMP_Dropdown>();
        TMP_Dropdown with = Obj("with").AddComponent<TMP_Dropdown>();
        Set(sample, "text", text);
        Set(sample, "dropdownWithoutPlaceholder", without);
        Set(sample, "dropdownWithPlaceholder", with);
        without.value = 2;
        sample.OnButtonClick();
        Assert.Equal("Selected values:\n2 - 0", text.text);
        with.value = -1;
        sample.OnButtonClick();
        Assert.Equal("Error: Please make a selection", text.text);
    }
}
