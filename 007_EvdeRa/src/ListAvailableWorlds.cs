/*
 * Lists the world archives in the linked Dropbox account's worlds folder, and when one is clicked,
 * downloads it and unpacks it into the local worlds folder. Refresh asks the client for the
 * folder's metadata, and Success builds one table row per entry, labelled with the file name minus
 * its extension. That label text is the only key: OnClickItem reads it back, and DownloadWorld
 * rebuilds both the remote archive path and the local folder from it. The isRefreshing flag stops
 * Refresh from starting another metadata request while one is pending.
 */
using Boxit;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = System.Object;

public class ListAvailableWorlds : MonoBehaviour
{
    public GameObject myWindow;
    public BoxitClient client;
    public MenuActions menuActions;
    public DropboxLogin dropboxLogin;
    public GameObject template;
    public UITable table;

    bool isRefreshing;

    void OnEnable()
    {
        // The flag is reset on both enable and disable, so a request cut short while the object
        // was off cannot leave it set and block every later Refresh.
        isRefreshing = false;
        Refresh();
        // Handlers are added after the first Refresh and removed again in OnDisable, so each
        // enable adds one handler per event.
        dropboxLogin.LoginEvent += Refresh;
        dropboxLogin.LogoutEvent += Clear;
    }

    void OnDisable()
    {
        isRefreshing = false;
        dropboxLogin.LoginEvent -= Refresh;
        dropboxLogin.LogoutEvent -= Clear;
    }

    void Refresh()
    {
        Clear();

        // When the client is not linked, or a request is pending, the list stays cleared and the
        // table is only told to lay itself out again.
        if (client.IsLinked && !isRefreshing)
        {
            isRefreshing = true;
            StartCoroutine(client.GetMetaData(ROOT.dropbox, "worlds",
                metadata => Success(metadata),
                error => Failure(error)));
        }
        else
        {
            table.repositionNow = true;
        }
    }
    
    void Clear()
    {
        Helper.DestroyChildren(gameObject, true);
    }

    void Success(MetaData metadata)
    {
        Dbg.DEBUG_MSG("Retrieved worlds metadata");

        foreach (MetaData child in metadata.Contents)
        {
            GameObject tmp = Instantiate(template) as GameObject;
            tmp.transform.parent = table.transform;
            tmp.transform.localScale = Vector3.one;
            tmp.transform.localPosition = Vector3.zero;

            UILabel label = tmp.GetComponentInChildren<UILabel>();
            // For example, a child path of /worlds/castle.zip gives the label castle, which
            // GetRemoteWorldPath later turns back into /worlds/castle.zip.
            label.text = Path.GetFileNameWithoutExtension(child.Path);
        }
        table.repositionNow = true;

        isRefreshing = false;
    }

    void Failure(String error)
    {
        Clear();
        Dbg.ERROR_MSG(error);
        isRefreshing = false;
    }

    public void OnClickItem(GameObject go)
    {
        StartCoroutine(DownloadWorld(go.GetComponentInChildren<UILabel>().text));
    }

    IEnumerator DownloadWorld(string worldName)
    {
        Dbg.DEBUG_MSG( "Downloading world " + worldName );

        string worldPath = GetWorldPath(worldName);
        string remoteWorldPath = GetRemoteWorldPath(worldName);

        string tmpPath = Path.Combine(Application.persistentDataPath, "tmp");
        Directory.CreateDirectory(tmpPath);
        string zipPath = Path.Combine(tmpPath, worldName + ".zip");

        // Download from dropbox
        bool succeed = false;
        var _syncYield = client.DownloadFile(ROOT.dropbox, remoteWorldPath, zipPath,
            (string m) => {succeed = true; },
            (error) => {
                Analytics.LogError("downloadfail", error, this.GetType().Name);
                menuActions.Confirm(T.UI("Failed to download {0}, {1}", worldName, error), () => { }); Dbg.DEBUG_MSG(error); });
        // Steps the client's download enumerator by hand and passes each yield on, so the download
        // runs inside this coroutine and succeed is set before it is read.
        while (_syncYield.MoveNext()) { yield return _syncYield.Current; }

        // The error callback has already told the user, and nothing local has been changed yet.
        if (!succeed) yield break;

        // Extract zip to a staging folder, so the existing world stays if unpacking fails
        string stagingPath = Path.Combine(tmpPath, worldName);
        // Removes a staging folder left by an earlier attempt for the same name.
        if (Directory.Exists(stagingPath))
            Directory.Delete(stagingPath, true);
        // If unpacking fails, the existing world folder is still intact and the archive stays in
        // tmp.
        if (!Zipper.UnzipFolder(zipPath, stagingPath)) yield break;

        // Delete any existing world directory
        if (Directory.Exists(worldPath))
            Directory.Delete(worldPath, true);

        // Move the unpacked world into the world folder
        Directory.CreateDirectory(Path.GetDirectoryName(worldPath));
        // The old folder was deleted and the parent created first, because Directory.Move throws
        // if the destination exists or its parent is missing.
        Directory.Move(stagingPath, worldPath);

        // The archive is removed only after unpacking returns. The old world folder is deleted
        // before the new one is moved in, so no stale files remain next to the new ones.
        File.Delete(zipPath);
        menuActions.Confirm(T.UI("Sucessfully downloaded world {0}", worldName), () => { });
    }

    string GetWorldPath(string worldName)
    {
        string folder;
        // With a UserID set, worlds live under persistentDataPath/<UserID>/worlds/<name>;
        // otherwise they live under persistentDataPath/worlds/<name>.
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
