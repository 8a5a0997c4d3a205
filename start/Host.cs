// The start's part of the Unity player: it starts the game on a data folder, runs the frames, turns
// a typed tap into a click on the named item, and tells what the screens show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityStandIn;

namespace GameStart
{
    public static class Host
    {
        public const float FrameTime = 1f / 30f;
        private static int sErrorsShown;

        /// <summary>Starts the game: the loader scene, then the frames until the main menu is up.</summary>
        public static void Start(string pDataFolder, int pSeed, bool pOnline, eEXTERNAL_Build_Type pBuild = eEXTERNAL_Build_Type.Free)
        {
            Player.Reset(pDataFolder);
            sErrorsShown = 0;
            UnityEngine.Random.InitState(pSeed);
            ExternalInterfaceHandler.Instance.BuildType = pBuild;
            OnlineGameHandler._eGameStateMode = pOnline ? OnlineGameHandler.GameStateMode.Online : OnlineGameHandler.GameStateMode.Offline;
            GameScenes.Register();
            Player.LoadLevel(0);
            Wait(4f);
        }

        public static void Wait(float pSeconds)
        {
            Player.Wait(pSeconds, FrameTime);
        }

        /// <summary>Taps the newest item of that name that takes a tap now; false if none does.
        /// Where the item is switched off, its disabled twin in the same place ("Race Disable",
        /// "BetBtnDisable") takes the tap, as a finger on that place would.</summary>
        public static bool Tap(string pName)
        {
            foreach (string lName in new[] { pName, pName + " Disable", pName + "Disable" })
            {
                GUIItem lItem = Player.LiveObjects()
                    .Where(o => o.name == lName && o.activeInHierarchy)
                    .Select(o => o.GetComponent<GUIItem>())
                    .LastOrDefault(i => i != null && i.IsTappable());
                if (lItem != null)
                {
                    Player.Click(lItem.gameObject);
                    Wait(0.5f);
                    return true;
                }
            }
            return false;
        }

        public static void Back()
        {
            Player.PressEscape();
            Wait(0.5f);
        }

        /// <summary>Every active screen and pop-up: its texts and the items that take a tap.</summary>
        public static string Screens()
        {
            StringBuilder lText = new StringBuilder();
            foreach (GUIItemsManager lScreen in UnityEngine.Object.FindObjectsOfType<GUIItemsManager>())
            {
                if (lScreen.meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
                    continue;
                List<string> lLines = new List<string>();
                List<string> lItems = new List<string>();
                Walk(lScreen.transform, "", lLines, lItems);
                if (lItems.Count > 0)
                    lLines.Add("  tap: " + string.Join(" | ", lItems));
                if (lLines.Count > 0)
                {
                    lText.AppendLine("[" + lScreen.name + "]");
                    lLines.ForEach(l => lText.AppendLine(l));
                }
            }
            return lText.ToString();
        }

        private static void Walk(Transform pParent, string pPrefix, List<string> pLines, List<string> pItems)
        {
            // Top to bottom, as the screen shows them.
            foreach (Transform lChild in pParent.Cast<Transform>().OrderByDescending(t => t.position.y))
            {
                if (!lChild.gameObject.activeInHierarchy || lChild.GetComponent<GUIItemsManager>() != null)
                    continue;
                GUIText lLabel = lChild.GetComponent<GUIText>();
                TextMesh lMesh = lChild.GetComponent<TextMesh>();
                string lValue = lLabel != null ? lLabel.text : lMesh != null ? lMesh.text : "";
                if (!string.IsNullOrEmpty(lValue))
                    Line(pLines, pPrefix + lChild.name, lValue.Replace("\n", " / "));
                GUIItem lItem = lChild.GetComponent<GUIItem>();
                if (lItem != null && lItem.IsTappable())
                    pItems.Add(lChild.name);
                Walk(lChild, lItem != null ? lChild.name + " " : pPrefix, pLines, pItems);
            }
        }

        // Elements of one array ("name[i]") share a line.
        private static void Line(List<string> pLines, string pName, string pValue)
        {
            int lIndex = pName.IndexOf('[');
            string lKey = "  " + (lIndex > 0 ? pName.Substring(0, lIndex) : pName) + ": ";
            if (lIndex > 0 && pLines.Count > 0 && pLines[pLines.Count - 1].StartsWith(lKey))
                pLines[pLines.Count - 1] += " | " + pValue;
            else
                pLines.Add(lKey + pValue);
        }

        /// <summary>The errors the game's scripts threw since the last call.</summary>
        public static IEnumerable<string> NewErrors()
        {
            List<string> lErrors = Player.Errors.Skip(sErrorsShown).ToList();
            sErrorsShown = Player.Errors.Count;
            return lErrors;
        }
    }
}
