/*
 * Lists the world folders saved on this device and uploads the clicked one to Dropbox as a zip
 * archive. Refresh builds one row per subdirectory of the user's worlds folder, labelled with the
 * folder name. OnClickItem passes that name to UploadWorld, which zips the folder into
 * persistentDataPath/tmp and uploads it to /worlds/<name>.zip, the same remote path
 * ListAvailableWorlds downloads from.
 */
using Boxit;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = System.Object;

public class ListMyWorlds : MonoBehaviour
{
    public GameObject myWindow;
    public BoxitClient client;
    public MenuActions menuActions;

    public GameObject template;
    public UITable table;

    void OnEnable()
    {
        Refresh();
    }

    void Clear()
    {
        Helper.DestroyChildren(gameObject, false);
    }

    void Refresh()
    {
        Dbg.DEBUG_MSG("Listing local worlds");

        Clear();

        // Get list of worlds
        string dataPath;
        if (!string.IsNullOrEmpty(LDUtil.UserID))
            dataPath = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
        else
            dataPath = Path.Combine(Application.persistentDataPath, "worlds");

        // The worlds folder must already exist, because Directory.GetDirectories throws if it is
        // missing; an empty folder gives an empty table.
        string[] worlds = Directory.GetDirectories(dataPath);

        // For each world, make a table entry for it
        foreach (string m in worlds)
        {
            GameObject tmp = Instantiate(template) as GameObject;
            tmp.transform.parent = table.transform;
            tmp.transform.localScale = Vector3.one;
            tmp.transform.localPosition = Vector3.zero;

            UILabel label = tmp.GetComponentInChildren<UILabel>();
            // Path.GetFileName on a directory path gives its last segment, so .../worlds/castle
            // gives castle.
            label.text = Path.GetFileName(m);
        }
        table.repositionNow = true;
    }

    public void OnClickItem(GameObject go)
    {
        StartCoroutine(UploadWorld(go.GetComponentInChildren<UILabel>().text));
    }

    IEnumerator UploadWorld(string worldName)
    {
        Dbg.DEBUG_MSG("Uploading world " + worldName);

        string worldPath = GetWorldPath(worldName);
        string remoteWorldPath = GetRemoteWorldPath(worldName);

        // Zip into temp folder
        string tmpPath = Path.Combine(Application.persistentDataPath, "tmp");
        Directory.CreateDirectory(tmpPath);
        string zipPath = Path.Combine(tmpPath, worldName + ".zip");
        Dbg.DEBUG_MSG("Compressing directory " + zipPath, this);
        // UploadWorld has no yield, so zipping runs synchronously at click time, before the upload
        // starts.
        try
        {
            Zipper.ZipFolder(zipPath, worldPath);
        }
        catch (NotSupportedException e)
        {
            Dbg.ERROR_MSG(e, this);
            // An empty enumerator makes the caller's coroutine end at once without uploading
            // anything.
            return Enumerable.Empty<object>().GetEnumerator();
        }

        // Upload to DropBox
        return client.UploadFile(ROOT.dropbox, zipPath, remoteWorldPath, 
            m => 
            {
                myWindow.SetActive(false);
                menuActions.Confirm(T.UI("Successfully uploaded world {0}", worldName), () =>
                {
                    myWindow.SetActive(true);
                });
                // The archive is deleted only after a successful upload; on failure it stays in
                // tmp.
                File.Delete(zipPath);
            },
            (error) => 
            {
                myWindow.SetActive(false);
                menuActions.Confirm(T.UI("Failed to upload {0}, {1}", worldName, error), () =>
                {
                    myWindow.SetActive(true);
                });
                Dbg.DEBUG_MSG(error);
            });
    }

    string GetWorldPath(string worldName)
    {
        string folder;
        if (!string.IsNullOrEmpty(LDUtil.UserID))
            folder = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
        else
            folder = Path.Combine(Application.persistentDataPath, "worlds");

        string worldPath = Path.Combine(folder, worldName);
        Dbg.DEBUG_MSG("World path: " + worldPath);
        return worldPath;
    }

    string GetRemoteWorldPath(string worldPath)
    {
        return "/worlds/" + worldPath + ".zip";
    }
}
