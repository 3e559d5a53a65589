/*
 * Lists the characters returned by CharPrefs as table rows and uploads the clicked one to Dropbox
 * as a .chr file. The row label is the character name, and OnClickItem passes it to UploadChar,
 * which builds both the local file path and the remote path from it. Upload results appear in a
 * confirm dialog while this window is hidden.
 */
using Boxit;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = System.Object;

public class ListMyChars : MonoBehaviour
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
        Debug.Log("Listing local characters");

        Clear();

        // Get list of characters
        IEnumerable<string> chars = CharPrefs.GetCharacters();

        // For each character, make a table entry for it
        foreach (string m in chars)
        {
            GameObject tmp = Instantiate(template) as GameObject;
            tmp.transform.parent = table.transform;
            tmp.transform.localScale = Vector3.one;
            tmp.transform.localPosition = Vector3.zero;

            UILabel label = tmp.GetComponentInChildren<UILabel>();
            label.text = m;
        }
        table.repositionNow = true;
    }

    public void OnClickItem(GameObject go)
    {
        // UploadChar contains no yield, so its body runs right away and StartCoroutine steps the
        // enumerator returned by UploadFile.
        StartCoroutine(UploadChar(go.GetComponentInChildren<UILabel>().text));
    }

    IEnumerator UploadChar(string charName)
    {
        Debug.Log("Uploading char " + charName);

        string charPath = GetCharPath(charName);
        string remoteCharPath = GetRemoteCharPath(charName);
        return client.UploadFile(ROOT.dropbox, charPath, remoteCharPath, m =>
            {
                // The window stays hidden while the dialog is up and is shown again only when the
                // dialog's callback runs.
                myWindow.SetActive(false);
                menuActions.Confirm(T.UI("Successfully uploaded character {0}", charName), () =>
                    {
                        myWindow.SetActive(true);
                    });
            },
            error =>
            {
                myWindow.SetActive(false);
                menuActions.Confirm(T.UI("Failed to upload {0}, {1}", charName, error), () =>
                    {
                        myWindow.SetActive(true);
                    });
                Debug.Log(error);
            });
    }

    string GetCharPath(string worldName)
    {
        string folder;
        if (!string.IsNullOrEmpty(LDUtil.UserID))
            folder = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/characters");
        else
            folder = Path.Combine(Application.persistentDataPath, "characters");

        // For example, the name hero with UserID u1 gives
        // persistentDataPath/u1/characters/hero.chr, which is uploaded to /characters/hero.chr.
        string charPath = Path.Combine(folder, worldName + ".chr");
        Debug.Log("Char path: " + charPath);
        return charPath;
    }

    string GetRemoteCharPath(string worldPath)
    {
        return "/characters/" + worldPath + ".chr";
    }
}
