using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine;

public class FileHandler : MonoBehaviour
{
    public string thisFileName;

    private List<AppName> progress;

    // Start is called before the first frame update
    void Start()
    {
        ReadProgress();
    }

    public string GetSavefileName()
    {
        // The save file sits on the user's desktop.
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "savefile.txt");
    }

    public void ReadProgress()
    {
        string path = GetSavefileName();
        if (File.Exists(path))
        {
            //Save file contains the level of progress currently made.
            string[] progression = File.ReadAllLines(path);

            //Initialize the games progress so that it's empty to be filled and converted from a list of strings to a list of app names.
            progress = new List<AppName>();


            foreach (string line in progression)
            {
                Debug.Log(line);
                // Lines match by substring; other lines are ignored, and a line holding both names
                // counts as Trash.
                if (line.Contains("trash.exe")) progress.Add(AppName.Trash);
                else if (line.Contains("search.exe")) progress.Add(AppName.Search);
            }
        }
        else
        {
            Debug.Log("Savefile wasn't found.");
        }
    }

    public void Advance()
    {
        // AppendText creates the file if it is missing; every call adds a line, so repeated calls
        // add duplicates.
        using (StreamWriter w = File.AppendText(GetSavefileName()))
        {
            w.WriteLine(thisFileName);
        }
    }

}
