/*
 * Collects script exceptions from Unity's log callback into a static list and, each frame, appends
 * them to a UTF-8 text file under the persistent data path. Awake deletes that file first, so it
 * only holds the current run's exceptions.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
public class ErrorEye : MonoBehaviour {

    static List<string> mWriteTxt = new List<string>(); 
    private string outpath;

    void Awake() 
    {
        outpath = Application.persistentDataPath + "/outLog.txt";
        if (File.Exists(outpath))
        {
            File.Delete(outpath);
        }
        Application.RegisterLogCallback(HandleLog);
    }

    void Update()
    {
        try
        {
            if (mWriteTxt.Count > 0)
            {

                // The loop runs over a snapshot so entries can be removed from the list inside it.
                // Each entry reopens the file in append mode.
                string[] temp = mWriteTxt.ToArray();
                foreach (string t in temp)
                {
                    using (StreamWriter writer = new StreamWriter(outpath, true, System.Text.Encoding.UTF8))
                    {
                        writer.WriteLine(t);
                    }
                    mWriteTxt.Remove(t);
                }
            }
        }
        catch (System.Exception)
        {
            // On any write error, queued entries are dropped and this component stops updating
            // before the exception is rethrown.
            mWriteTxt.Clear();
            enabled = false;//关闭此组件
            throw;
        }

    }

    void HandleLog(string logString, string stackTrace, LogType type) 
    {
        if (type == LogType.Exception)//只存取Exception，即脚本异常错误信息
        {
            logString += GameCommon.s_PhoneMsg;
            logString += GameCommon.s_QD_Index;
            logString += "279";//游戏编号
            mWriteTxt.Add(logString);
            mWriteTxt.Add(stackTrace);
            LDUtil.instance.insertExceptionLog(logString, stackTrace);
        }
    }
}
