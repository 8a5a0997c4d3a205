/*
 * Static helpers for text files kept under persistentDataPath/Resources/ plus a caller-given
 * subfolder. Saving overwrites the whole file. Reading returns an empty string when the file is
 * missing. Renaming is done as a copy followed by a delete.
 */
using System.IO;
using UnityEngine;


namespace TorlaDex.Extension
{
    public class CEditorFileHandler
    {

        public static void SaveFiledata(string pPath, string pFileName, string pData)
        {
            // The folder is created when it is missing. The existing-folder branch only logs and
            // carries on writing.
            string tempPath = Application.persistentDataPath + "/Resources/" + pPath;
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            else
            {
                Debug.Log("File is already Exist");
            }
            string tempFilePath = tempPath + "/" + pFileName;
            if (!File.Exists(tempFilePath))
            {
                File.Create(tempFilePath).Dispose();
            }

            // append is false, so any earlier content is replaced. WriteLine adds a line
            // terminator after pData, and that terminator is in the text a later read returns.
            StreamWriter sw = new StreamWriter(tempFilePath, false);
            sw.WriteLine(pData);
            sw.Flush();
            sw.Close();
        }

        public static string GetFileData(string pPath, string pFileName)
        {
            string tempData = string.Empty;
            string tempPath = Application.persistentDataPath + "/Resources/" + pPath;
            string tempFilePath = tempPath + "/" + pFileName;
            // Reading also creates the folder when it is missing, even though no file is written.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            if (File.Exists(tempFilePath))
            {
                StreamReader sr = new StreamReader(tempFilePath);
                tempData = sr.ReadToEnd();
                sr.Close();
            }
            return tempData;
        }

        public static void RenameFile(string pPath, string pOldName, string pNewName)
        {
            string tempPath = Application.persistentDataPath + "/Resources/" + pPath;
            string tempOldPath = tempPath + "/" + pOldName;
            string tempNewPath = tempPath + "/" + pNewName;
            if (File.Exists(tempOldPath))
            {
                // Overwrites any file already at the new name before deleting the old one. Nothing
                // happens when the old file does not exist.
                File.Copy(tempOldPath, tempNewPath, true);
                File.Delete(tempOldPath);
            }
        }

        public static void RefreshAssetDataBase()
        {
        }



    }
}
