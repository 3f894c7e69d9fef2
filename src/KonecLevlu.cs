/*
 * Counts three kinds of collected items: bugs, bug papers and papers. AddBrouk, AddBugPapir and
 * AddPapir each go through AddAndCheck, which raises the count by one and fires the onDone event
 * of every progress entry whose threshold equals the new count. Update also refreshes private
 * flags that record whether each count equals its maximum.
 */
using System.Collections.Generic;
using UnityEngine;

public class KonecLevlu : MonoBehaviour
{
    public int PocetBrouku;
    public int maxBrouku;
    public List<GameObject> broukuList;
    public List<GameProgress> brouciProgress;

    private bool broukuFound;

    public int PocetBugPapiru;
    public int maxBugPapiru;
    public List<GameObject> BugPapirList;
    public List<GameProgress> bugPapiryProgress;

    private bool BugPapirFound;

    public int PocetPapiru;
    public int maxPapiru;
    public List<GameObject> PapirList;
    public List<GameProgress> papiryProgress;

    private bool PapirFound;
    // Start is called before the first frame update
    void Start()
    {
        PocetBrouku = 0;
        PocetBugPapiru = 0;
        PocetPapiru = 0;
        broukuFound = false;
        BugPapirFound = false;
        PapirFound = false;

    }

    // Update is called once per frame
    void Update()
    {
        // The test is equality rather than at-least, so a count that passes its maximum turns the
        // flag false again.
        broukuFound = PocetBrouku == maxBrouku;
        BugPapirFound = PocetBugPapiru == maxBugPapiru;
        PapirFound = PocetPapiru == maxPapiru;




    }
    public void AddBrouk()
    {
        PocetBrouku = AddAndCheck(PocetBrouku, brouciProgress);
       
    }

    public void AddBugPapir()
    {
        PocetBugPapiru = AddAndCheck(PocetBugPapiru, bugPapiryProgress);
           
    }

    public void AddPapir()
    {
        PocetPapiru = AddAndCheck(PocetPapiru, papiryProgress);
            
    }

    /// <summary>
    /// With num 2 and thresholds 3 and 5, only the first entry fires and 3 is returned; duplicate
    /// thresholds all fire, and the count itself is not capped.
    /// </summary>
    public static int AddAndCheck(int num, List<GameProgress> progression)
    {
        int next = num + 1;

        foreach (GameProgress progress in progression)
        {
            if (progress.thresholdNum == next)
                progress.onDone.Invoke();
        }
        return next;
    }
}
