/*
 * Keeps the keyboard shortcuts, each tied to a control name, both in memory and in the settings
 * XML under a HotKeys element. The HotKeys property loads the list once from XmlHotKeys and falls
 * back to DefaultHotKeys when nothing is stored. On every read it also merges in any default that
 * is missing. Assigning HotKeys replaces the cached list and rewrites the XML. Key combinations
 * are stored as comma-separated Keys names and parsed back by KeysFromString, and IndexOf finds a
 * pressed combination for a given control and returns its position in HotKeys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Launcher
{
    class HotKeysClass
    {
        /// <summary>
        /// Cache behind HotKeys; null means not yet loaded, and assigning null to HotKeys makes the
        /// next read reload from the XML.
        /// </summary>
        private static HotKeyStruct[] _HotKeys;

        public struct HotKeyStruct
        {
            public string Name;
            public string RusName;
            public KeyEventArgs Keys;

            public string ControlName;
        }

        /// <summary>
        /// Each comma-separated token is matched against the names of the Keys values, ignoring
        /// case and surrounding spaces; tokens that match no name are skipped. For example, "Shift,
        /// Control,Down" gives Shift|Control|Down. A null input throws inside the try and yields
        /// Keys.None after being logged.
        /// </summary>
        public static KeyEventArgs KeysFromString(string sKeys)
        {
            KeyEventArgs keys = new KeyEventArgs(Keys.None);
            try
            {
                string sk = sKeys.ToLower().Trim();
                string[] csk = sk.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                Array arr = Enum.GetValues(typeof(Keys));
                for (int a = 0; a < csk.Length; a++)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        object e = arr.GetValue(i);
                        if (e.ToString().ToLower().Equals(csk[a].Trim()))
                        {
                            // Only the modifier bits of the result so far carry over, so a key
                            // code survives only if no later token matches a key code. The
                            // XmlHotKeys setter writes the modifiers before the key code, which
                            // fits this order. The token "None" adds nothing.
                            keys = new KeyEventArgs(keys.Modifiers | (Keys)e);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
            return keys;
        }
        /// <summary>
        /// Reads the HotKey children of the HotKeys element under the root. Returns null when the
        /// document cannot be loaded, when the element is missing or when reading fails, and an
        /// empty array when the element has no children; HotKeys treats both cases as "use the
        /// defaults".
        /// </summary>
        private static HotKeyStruct[] XmlHotKeys
        {
            get
            {
                try
                {
                    XmlDocument doc = Functions.LoadDocument();
                    if (doc == null)
                        return null;
                    XmlNode hotKeysNode = doc.DocumentElement.SelectSingleNode("HotKeys");
                    if (hotKeysNode == null)
                        return null;
                    XmlNodeList nodes = hotKeysNode.SelectNodes("HotKey");
                    HotKeyStruct[] hks = new HotKeyStruct[nodes.Count];


                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Every field starts non-null, so a missing attribute leaves an empty
                        // string or Keys.None, and the ToLower calls in SynchronizeHotKeys and
                        // IndexOf never meet null for entries read here.
                        hks[i].Name = "";
                        hks[i].RusName = "";
                        hks[i].Keys = new KeyEventArgs(Keys.None);
                        hks[i].ControlName = "";

                        if (nodes[i].Attributes["Name"] != null)
                            hks[i].Name = nodes[i].Attributes["Name"].InnerText;
                        if (nodes[i].Attributes["RusName"] != null)
                            hks[i].RusName = nodes[i].Attributes["RusName"].InnerText;
                        if (nodes[i].Attributes["ControlName"] != null)
                            hks[i].ControlName = nodes[i].Attributes["ControlName"].InnerText;
                        if (nodes[i].Attributes["Keys"] != null)
                            hks[i].Keys = KeysFromString(nodes[i].Attributes["Keys"].InnerText);
                    }
                    return hks;
                }
                catch (Exception e)
                {
                    Log.Write("GetXmlHotKeys error: " + e.Message);
                    return null;
                }
            }
            // Creates the HotKeys element if it is absent and clears it with RemoveAll, which
            // removes children and attributes, before writing. The file then holds exactly the
            // given entries in their order, and a null value saves an empty element.
            set
            {
                try
                {
                    XmlDocument doc = Functions.LoadDocument();
                    if (doc == null) return;
                    XmlNode hotKeysNode = doc.DocumentElement.SelectSingleNode("HotKeys");
                    if (hotKeysNode == null)
                    {
                        hotKeysNode = doc.CreateElement("HotKeys");
                        doc.DocumentElement.AppendChild(hotKeysNode);
                    }

                    hotKeysNode.RemoveAll();

                    if (value == null)
                    {
                        Functions.SaveDocument(doc);
                        return;
                    }

                    for (int i = 0; i < value.Length; i++)
                    {
                        XmlElement node = doc.CreateElement("HotKey");
                        hotKeysNode.AppendChild(node);
                        node.SetAttribute("Name", value[i].Name);
                        node.SetAttribute("RusName", value[i].RusName);
                        node.SetAttribute("ControlName", value[i].ControlName);
                        // Modifiers.ToString on the flags enum joins several modifiers with
                        // commas, so Ctrl+Shift+Down is written as "Shift, Control,Down", and
                        // KeysFromString splits it back at every comma.
                        node.SetAttribute("Keys", value[i].Keys.Modifiers.ToString() + "," + value[i].Keys.KeyCode.ToString());
                    }

                    Functions.SaveDocument(doc);
                }
                catch (Exception e)
                {
                    Log.Write("SetXmlHotKeys error: " + e.Message);
                }
            }
        }

        public static HotKeyStruct[] HotKeys
        {
            // The stored list is read only once, but SynchronizeHotKeys runs on every read and
            // returns a new array. Defaults dropped through the setter therefore come back here,
            // while the file leaves them out until the next assignment.
            get
            {
                if (_HotKeys == null)
                {
                    _HotKeys = XmlHotKeys;
                    if (_HotKeys == null || _HotKeys.Length == 0)
                        _HotKeys = DefaultHotKeys.ToArray();
                }
                _HotKeys = SynchronizeHotKeys(_HotKeys);
                return _HotKeys;
            }
            set
            {
                // The cache is replaced before the XML is written, so the in-memory list changes
                // even if saving fails and is only logged.
                _HotKeys = value;
                XmlHotKeys = _HotKeys;
            }
        }

        /// <summary>
        /// метод включает в себя все значения, существующие по умоланию (не включенные в файл настроек)
        /// </summary>
        private static HotKeyStruct[] SynchronizeHotKeys(HotKeyStruct[] HK)
        {
            // Entries from HK come first and keep their keys and order, duplicates included. Each
            // default is appended only when no HK entry has the same Name and ControlName after
            // lowercasing and trimming. Example: a stored list holding only UpPlugins on
            // MainPluginsList with Ctrl+U returns 10 entries, that one first and still on Ctrl+U,
            // then the other nine defaults.
            List<HotKeyStruct> lDefKeys = DefaultHotKeys;
            try
            {
                List<HotKeyStruct> res = new List<HotKeyStruct>();
                for (int i = 0; i < HK.Length; i++)
                {
                    res.Add(HK[i]);
                }

                for (int i = 0; i < lDefKeys.Count; i++)
                {
                    bool bExists = false;
                    string sDefName = lDefKeys[i].Name.ToLower().Trim();
                    string sDefControlName = lDefKeys[i].ControlName.ToLower().Trim();

                    for (int h = 0; h < HK.Length; h++)
                    {
                        string hName = HK[h].Name.ToLower().Trim();
                        string hControlName = HK[h].ControlName.ToLower().Trim();

                        if (sDefName.Equals(hName) && sDefControlName.Equals(hControlName))
                        {
                            bExists = true;
                            break;
                        }

                    }
                    if (!bExists)
                    {
                        res.Add(lDefKeys[i]);
                        continue;
                    }
                }

                return res.ToArray();
            }
            catch (Exception ex)
            {
                // A null HK, or an entry with a null Name or ControlName, throws; the result then
                // falls back to the defaults alone and drops the stored entries.
                Log.Write(ex);
            }
            return lDefKeys.ToArray();
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change it without affecting later calls.
        /// It holds eight shortcuts for MainPluginsList followed by two for MainForm, every one
        /// combined with Control.
        /// </summary>
        public static List<HotKeyStruct> DefaultHotKeys
        {
            get
            {
                List<HotKeyStruct> lDefKeys= new List<HotKeyStruct>();
                try
                {
                    string controlName = "MainPluginsList";

                    HotKeyStruct hk;
                    hk = new HotKeyStruct();
                    hk.Name = "DownPlugins";
                    hk.RusName = "Переместить плагины на уровень ниже";
                    hk.ControlName = controlName;
                    // Each key value is compared by its numeric value. Saving it through the
                    // setter writes the names Enum.ToString gives for it.
                    hk.Keys = new KeyEventArgs(Keys.Down | Keys.Control);
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "UpPlugins";
                    hk.RusName = "Переместить плагины на уровень выше";
                    hk.Keys = new KeyEventArgs(Keys.Up | Keys.Control);
                    hk.ControlName = controlName;
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "RefreshPlugins";
                    hk.RusName = "Обновить список плагинов";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.F5 | Keys.Control);
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "CkeckPlugins";
                    hk.RusName = "Чекнуть все плагины";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.A | Keys.Control);
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "RemoveSelectedPluginsFromGroups";
                    hk.RusName = "Исключить выделенные плагины из групп";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.OemMinus | Keys.Control);
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "ReplacePluginsInGroup";
                    hk.RusName = "Открыть окно выбора группы для перемещения выделенных плагинов";
                    hk.Keys = new KeyEventArgs(Keys.Oemplus | Keys.Control);
                    hk.ControlName = controlName;
                    lDefKeys.Add(hk);


                    hk = new HotKeyStruct();
                    hk.Name = "PasteSelectedItems";
                    hk.RusName = "Вставить запомненные плагины";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.V | Keys.Control);
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "CopySelectedItems";
                    hk.RusName = "Запомнить выделенные плагины";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.C | Keys.Control);
                    lDefKeys.Add(hk);

                    // controlName is reused, so the entries below belong to MainForm.
                    controlName = "MainForm";
                    hk = new HotKeyStruct();
                    hk.Name = "UndoStep";
                    hk.RusName = "Шаг назад";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.Z | Keys.Control);
                    lDefKeys.Add(hk);

                    hk = new HotKeyStruct();
                    hk.Name = "RedoStep";
                    hk.RusName = "Шаг вперед";
                    hk.ControlName = controlName;
                    hk.Keys = new KeyEventArgs(Keys.Y | Keys.Control);
                    lDefKeys.Add(hk);
                }
                catch (Exception ex)
                {
                    Log.Write(ex);
                }

                return lDefKeys;
            }
        }

        /// <summary>
        /// Returns the first index whose KeyData equals the pressed combination exactly, key code
        /// and modifiers together, and whose ControlName matches ignoring case. Ctrl+Shift+Down
        /// therefore does not match Ctrl+Down. With only the defaults, Ctrl+Z on "MainForm" gives
        /// 8. A null ControlName or any other error is logged and gives -1, as does no match.
        /// </summary>
        public static int IndexOf(KeyEventArgs e, string ControlName)
        {
            try
            {
                if (HotKeys == null) return -1;
                ControlName = ControlName.ToLower();
                // HotKeys is read again on every loop pass and rebuilt by SynchronizeHotKeys each
                // time. The index refers to that array's order, with stored entries first and
                // appended defaults after.
                for (int i = 0; i < HotKeys.Length; i++)
                {
                    if (HotKeys[i].Keys.KeyData.Equals(e.KeyData) &&
                        HotKeys[i].ControlName.ToLower().Equals(ControlName))
                    {
                        return i;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
            return -1;
        }
    }
}
