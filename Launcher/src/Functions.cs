/*
 * Keeps the launcher's settings in one XML file, by default the executable's path plus ".config",
 * and gives typed access to them: options under MainOptions, program lists, window layouts, fonts,
 * and per-profile plugin, archive and value entries under Profiles. No document is cached: each
 * accessor calls LoadDocument for a fresh copy and reads or edits the DOM, and writers finish with
 * SaveDocument, which then calls SaveStep to copy the live file into a numbered snapshot in the
 * Steps folder. UndoStep and RedoStep move a shared cursor, LastLoadedStep, over those snapshots,
 * and LoadStep copies the chosen one back over the live file. While Main.IsStepsActions is true,
 * LoadDocument and SaveDocument use Main.StepPath instead of the live file. The remaining helpers
 * cover the game's INI file, the plugins list file, file dates, the group name formats and control
 * styling; failures are logged through Log.Write and turned into null, empty or default results.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.Drawing;
using System.IO;

namespace Launcher
{
    /// <summary>
    /// All members are static and share state through static fields: ErrorString and LastMessage
    /// carry user-facing messages back to callers, and _LastLoadedStep, IsStepsAction and
    /// IsNeedSaveStep steer the undo and redo snapshots across calls.
    /// </summary>
    internal class Functions
    {

        /// <summary>
        /// Set by IsSaveDirCorrect and IsOptionsCorrect. After a false result it holds the message
        /// for the check that failed; after a true result it is "".
        /// </summary>
        public static string ErrorString = "";

        /// <summary>
        /// Sorts the given array in place by last write time and returns that same array, or null
        /// if any exception is thrown, for example for a null array.
        /// </summary>
        public static string[] GetSortedFilesByDate(string[] Files, bool IsUp)
        {
            try
            {
                // Bubble sort that reads both files' times from disk on every comparison. With
                // IsUp true a pair is left alone only when the later entry is newer, so the result
                // runs oldest to newest; IsUp false gives newest to oldest. Example with IsUp true
                // and times 3, 1, 2: at j = 1, 1 is not newer than 3, so they swap to 1, 3, 2; at
                // j = 2, 2 is not newer than 3, so they swap to 1, 2, 3.
                for (int i = 0; i < Files.Length; i++)
                {
                    for (int j = 1; j < Files.Length; j++)
                    {
                        if (IsUp)
                        {
                            if (File.GetLastWriteTime(Files[j]) > File.GetLastWriteTime(Files[j - 1])) continue;
                        }
                        else
                        {
                            if (File.GetLastWriteTime(Files[j]) < File.GetLastWriteTime(Files[j - 1])) continue;
                        }
                        string Temp = Files[j]; Files[j] = Files[j - 1]; Files[j - 1] = Temp;
                    }
                }
                return Files;
            }
            catch (Exception err)
            {
                Log.Write("GetSortedFilesByDate error: " + err.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes a minimal config whose configSections declare MainOptions and Profiles with
        /// IgnoreSectionHandler, so the .NET configuration system skips those sections when it
        /// reads the application config. The file is written through SaveDocument, which picks its
        /// path by the same Main.IsStepsActions test as LoadDocument, so it lands where
        /// LoadDocument loads from next. Because SaveDocument may call SaveStep, creating the file
        /// can also record a step. Errors are only logged.
        /// </summary>
        public static void CreateConfigFile(string sPath)
        {
            try
            {

                XmlDocument Doc = new XmlDocument();
                string XMLText = "<?xml version=\"1.0\" encoding=\"utf-8\" ?> " +
"<configuration> <configSections>" +
"    <section name=\"MainOptions\" type=\"System.Configuration.IgnoreSectionHandler\" />" +
"<section name=\"Profiles\" type=\"System.Configuration.IgnoreSectionHandler\" />" +
"</configSections>" +
"</configuration>";

                Doc.LoadXml(XMLText);

                SaveDocument(Doc);
            }
            catch (Exception err)
            {
                Log.Write("CreateConfigFile error: " + err.Message);
            }

        }

        /// <summary>
        /// Returns a freshly parsed copy of the settings file on every call, creating the file
        /// first if it is missing. Returns null on any error, such as malformed XML, and every
        /// caller in this class checks for null and then does nothing or returns its empty or
        /// default value.
        /// </summary>
        public static XmlDocument LoadDocument()
        {
            try
            {
                string Path="";
                // While Main.IsStepsActions is true the document comes from Main.StepPath, a
                // snapshot file, rather than the live config; SaveDocument makes the same choice,
                // so a load and the save that follows hit the same file.
                if (Main.IsStepsActions) Path = Main.StepPath;
                else Path = Application.ExecutablePath + ".config";

                XmlDocument Doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced from the file are not
                // fetched while loading.
                Doc.XmlResolver = null;
                // The file must exist before Load, which would otherwise throw and make this
                // method return null.
                if (!File.Exists(Path)) CreateConfigFile(Path);
                Doc.Load(Path);
                return Doc;
            }
            catch (Exception err)
            {
                Log.Write("LoadDocument error: " + err.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes the document back to the path LoadDocument would read, and then records an undo
        /// snapshot unless IsNeedSaveStep is false. Errors are logged, not thrown, so callers
        /// cannot tell whether the write succeeded.
        /// </summary>
        public static void SaveDocument(XmlDocument Document)
        {
            try
            {
                string Path = "";
                if (Main.IsStepsActions) Path = Main.StepPath;
                else Path = Application.ExecutablePath + ".config";

                Document.Save(Path);
                // SaveStep copies the live config file from disk, so it has to run after the save;
                // reversing the order would snapshot the previous contents.
                if (IsNeedSaveStep) SaveStep();
            }
            catch (Exception err)
            {
                Log.Write("SaveDocument error: " + err.ToString());
            }
        }

        /// <summary>
        /// Adds an empty profile element with a default difficulty and returns true. Returns false
        /// when a profile of the same name already exists, ignoring case, when the document cannot
        /// be loaded, or on any exception. SaveDocument logs its own failures, so true means the
        /// profile was added to the document, not that the write succeeded.
        /// </summary>
        public static bool CreateProfile(string ProfileName)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return false;

                // The Profiles container is created on demand, so a config without it still
                // accepts a first profile.
                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null)
                {
                    Node = Doc.CreateElement("Profiles");
                    Doc.DocumentElement.AppendChild(Node);
                }
                foreach (XmlNode node in Node.ChildNodes)
                {
                    try
                    {
                        // Names are compared in lower case, so "Main" and "main" count as the same
                        // profile here and in every other profile lookup in this class.
                        if (node.Name.ToLower().Equals(ProfileName.ToLower()))
                        {
                            return false;
                        }
                    }
                    catch (Exception err)
                    {
                        Log.Write(err.Message);
                    }
                }

                // The profile name becomes the element name itself, so it must be a valid XML
                // name; otherwise CreateNode throws and the outer catch returns false with nothing
                // saved.
                XmlNode Profile = Doc.CreateNode(XmlNodeType.Element, ProfileName, "");
                Node.AppendChild(Profile);


                // The value 50 matches the fallback that the XMLDifficulty getter returns when no
                // number can be read.
                XmlNode Difficulty = Doc.CreateNode(XmlNodeType.Element, "Difficulty", "");
                Difficulty.InnerXml = "50";
                Profile.AppendChild(Difficulty);

                SaveDocument(Doc);
                return true;
            }
            catch (Exception err)
            {
                Log.Write("CreateProfile error: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the first profile whose name matches, ignoring case. The document is saved even
        /// when nothing matched, so a snapshot step is still recorded.
        /// </summary>
        public static void DeleteProfile(string ProfileName)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null)
                {
                    return;
                }
                foreach (XmlNode node in Node.ChildNodes)
                {
                    if (node.Name.ToLower().Equals(ProfileName.ToLower()))
                    {
                        // The loop breaks straight after the removal because ChildNodes is being
                        // changed while it is enumerated.
                        Node.RemoveChild(node);
                        break;
                    }
                }
                SaveDocument(Doc);
            }
            catch (Exception err)
            {
                Log.Write("DeleteProfile error: " + err.Message);
            }
        }


        /// <summary>
        /// Returns the node names of the children of Profiles in document order. A missing document
        /// or Profiles node gives null, while an existing Profiles element with no children gives
        /// an empty array; callers must handle both.
        /// </summary>
        public static string[] ProfilesFromXml()
        {
            try
            {

                XmlDocument Doc = LoadDocument();
                if (Doc == null) return null;
                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null) return null;
                XmlNodeList NodeList = Node.ChildNodes;

                string[] Result = new string[NodeList.Count];

                for (int i = 0; i < NodeList.Count; i++)
                {
                    try
                    {
                        Result[i] = NodeList[i].Name;
                    }
                    catch (Exception err)
                    {
                        Log.Write("ProfilesFromXml error: " + err.Message);
                        return null;
                    }
                }

                return Result;
            }
            catch (Exception err)
            {
                Log.Write("ProfilesFromXml error: " + err.Message);
                return null;
            }
        }

        /// <summary>
        /// Checks only the live config file, regardless of Main.IsStepsActions, and then the
        /// profile folder.
        /// </summary>
        public static bool IsSaveDirCorrect()
        {
            try
            {
                string Path = Application.ExecutablePath + ".config";
                if (!File.Exists(Path))
                {
                    ErrorString = "Нет файла настроек лаунчера: " + Path;
                    return false;
                }
                // Each message is stored before its check, so a false return leaves ErrorString
                // describing the failed check. An exception also returns false but leaves
                // whichever message was set last.
                ErrorString = "Не задана папка профиля или указана неверно";
                if (!Directory.Exists(OblivionOptions.ProfilePath)) return false;
                ErrorString = "";
                return true;
            }
            catch (Exception err)
            {
                Log.Write("IsSaveDirCorrect error: " + err.Message);
                return false;
            }
        }


        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure: config file, game
        /// folder, profile folder, plugins file, target name and finally the target file;
        /// ErrorString is "" only when all pass.
        /// </summary>
        public static bool IsOptionsCorrect()
        {
            try
            {
                string Path = Application.ExecutablePath + ".config";
                if (!File.Exists(Path))
                {
                    ErrorString = "Нет файла настроек лаунчера: " + Path;
                    return false;
                }
                ErrorString = "Не задана папка с игрой или указана неверно";
                if (!Directory.Exists(OblivionOptions.GamePath)) return false;
                ErrorString = "Не задана папка профиля или указана неверно";
                if (!Directory.Exists(OblivionOptions.ProfilePath)) return false;
                ErrorString = "Не задан путь к файлу плагинов или указан неверно";
                if (!File.Exists(OblivionOptions.PluginsFilePath)) return false;
                ErrorString = "Не задан целевой файл";
                // A null TargetExe throws here and lands in the catch, giving false with the
                // "target not set" message still in ErrorString.
                if (OblivionOptions.TargetExe.Equals("")) return false;
                ErrorString = "Целевой файл не найден";
                // Game folder and target name are joined by plain concatenation, so one of them
                // must carry the path separator for the file to be found.
                if (!File.Exists(OblivionOptions.GamePath + OblivionOptions.TargetExe)) return false;
                ErrorString = "";
                return true;
            }
            catch (Exception err)
            {
                Log.Write("IsOptionsCorrect error: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// The user's documents folder from Environment.SpecialFolder.Personal, or "" if the lookup
        /// throws.
        /// </summary>
        public static string MyDocuments
        {
            get
            {
                try
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                catch (Exception err)
                {
                    Log.Write("MyDocuments error: " + err.Message);
                    return "";
                }
            }
        }

        /// <summary>
        /// The per-user local application data folder, or "" if the lookup throws.
        /// </summary>
        public static string LocalApplicationData
        {
            get
            {
                try
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                }
                catch (Exception err)
                {
                    Log.Write("MyDocuments error: " + err.Message);
                    return "";
                }
            }
        }


        /// <summary>
        /// Callers get "" for every failure, exceptions included, so an empty result cannot tell a
        /// missing install from an unreadable key.
        /// </summary>
        public static string RegistryGameDir
        {

            get
            {
                try
                {
                    // Only the 32-bit view of HKLM is read, under the path the game's installer
                    // uses. A missing key at any level returns "". The key is closed after the read.
                    using (RegistryKey Key = Registry.LocalMachine.OpenSubKey("SoftWare\\Bethesda Softworks\\Oblivion"))
                    {
                        if (Key == null) return "";
                        Object RegValue = Key.GetValue("Installed Path");
                        if (RegValue == null) return "";

                        return RegValue.ToString();
                    }
                }
                catch (Exception err)
                {
                    Log.Write("RegistryGameDir error: " + err.Message);
                    return "";
                }
            }
        }

        public static bool XMLFilesSettingsInCenter
        {
            set
            {
                // Goes through the bool overload, which stores "1" or "0".
                Functions.XMLSetMainOptionsValue("FilesSettingsInCenter", value);
            }

            get
            {
                // Only the exact text "1" reads as true; "0", any other text and "" for a missing
                // element all read as false.
                if (Functions.XMLGetMainOptionsValue("FilesSettingsInCenter") != "1") return false;
                return true;
            }
        }

        /// <summary>
        /// Read-only here; like the other flags it is true only when the MainOptions element holds
        /// exactly "1".
        /// </summary>
        public static bool XMLCloseAtRun
        {

            get
            {
                if (Functions.XMLGetMainOptionsValue("CloseAtRun") != "1") return false;
                return true;
            }
        }

        /// <summary>
        /// One external program entry as stored in the config. Name, Path and Arguments are plain
        /// attribute text; tsiType is stored only for the tool strip list, where reading yields
        /// typeof(ToolStripButton) or typeof(ToolStripSeparator).
        /// </summary>
        [Serializable]
        public struct ProgramStruct
        {
            public string Name;
            public string Path;
            public string Arguments;
            public Type tsiType;
        }

        /// <summary>
        /// The user's program list, kept as Program elements with Name, Path and Arguments
        /// attributes under UserPrograms; tsiType is neither written nor read for this list.
        /// </summary>
        public static ProgramStruct[] XMLPrograms
        {

            set
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return;

                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("UserPrograms");
                    if (Node == null)
                    {
                        Node = Doc.CreateElement("UserPrograms");
                        Doc.DocumentElement.AppendChild(Node);
                    }
                    // RemoveAll drops every existing child, and the element's attributes, so the
                    // stored list is replaced rather than merged, in the order of the array.
                    Node.RemoveAll();

                    // A null array throws here, after the in-memory clear but before SaveDocument,
                    // so the file on disk keeps the old list.
                    for (int i = 0; i < value.Length; i++)
                    {
                        XmlElement child = Doc.CreateElement("Program");
                        Node.AppendChild(child);
                        child.SetAttribute("Name", value[i].Name);
                        child.SetAttribute("Path", value[i].Path);
                        child.SetAttribute("Arguments", value[i].Arguments);
                    }

                    SaveDocument(Doc);
                }
                catch (Exception err)
                {
                    Log.Write("SetXMLPrograms error: " + err.Message);
                }
            }

            get
            {
                try
                {
                    // Null when the document or UserPrograms is missing; an existing but empty
                    // UserPrograms gives an empty array. Only Program children are read, and each
                    // missing attribute becomes "".
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return null;
                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("UserPrograms");
                    if (Node == null) return null;
                    XmlNodeList NodeList = Node.SelectNodes("Program");

                    ProgramStruct[] Programs = new ProgramStruct[NodeList.Count];

                    for (int i = 0; i < NodeList.Count;i++)
                    {
                        Programs[i].Name = "";
                        Programs[i].Path = "";
                        Programs[i].Arguments = "";

                        if (NodeList[i].Attributes["Name"] != null)
                            Programs[i].Name = NodeList[i].Attributes["Name"].InnerText;
                        if (NodeList[i].Attributes["Path"] != null)
                            Programs[i].Path = NodeList[i].Attributes["Path"].InnerText;
                        if (NodeList[i].Attributes["Arguments"] != null)
                            Programs[i].Arguments = NodeList[i].Attributes["Arguments"].InnerText;

                    }

                    return Programs;
                }
                catch (Exception err)
                {
                    Log.Write("GetXMLPrograms error: " + err.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// The tool strip program list, kept as ToolProgram elements under ToolsPrograms, with the
        /// same attributes as XMLPrograms plus tsiType holding the item type's short name.
        /// </summary>
        public static ProgramStruct[] XMLToolStripPrograms
        {

            set
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return;

                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("ToolsPrograms");
                    if (Node == null)
                    {
                        Node = Doc.CreateElement("ToolsPrograms");
                        Doc.DocumentElement.AppendChild(Node);
                    }
                    Node.RemoveAll();

                    for (int i = 0; i < value.Length; i++)
                    {
                        XmlElement child = Doc.CreateElement("ToolProgram");
                        Node.AppendChild(child);
                        child.SetAttribute("Name", value[i].Name);
                        child.SetAttribute("Path", value[i].Path);
                        child.SetAttribute("Arguments", value[i].Arguments);
                        // Type.Name gives the short class name, which the getter matches back in
                        // lower case. A null tsiType throws here and nothing is saved.
                        child.SetAttribute("tsiType", value[i].tsiType.Name);
                    }

                    SaveDocument(Doc);
                }
                catch (Exception err)
                {
                    Log.Write("SetToolStripPrograms error: " + err.Message);
                }
            }

            get
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return null;
                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("ToolsPrograms");
                    if (Node == null) return null;
                    XmlNodeList NodeList = Node.SelectNodes("ToolProgram");

                    ProgramStruct[] Programs = new ProgramStruct[NodeList.Count];

                    for (int i = 0; i < NodeList.Count; i++)
                    {
                        Programs[i].Name = "";
                        Programs[i].Path = "";
                        Programs[i].Arguments = "";
                        // Entries without a tsiType attribute, or with a name the switch does not
                        // know, stay buttons.
                        Programs[i].tsiType = typeof(ToolStripButton);

                        if (NodeList[i].Attributes["Name"] != null)
                            Programs[i].Name = NodeList[i].Attributes["Name"].InnerText;
                        if (NodeList[i].Attributes["Path"] != null)
                            Programs[i].Path = NodeList[i].Attributes["Path"].InnerText;
                        if (NodeList[i].Attributes["Arguments"] != null)
                            Programs[i].Arguments = NodeList[i].Attributes["Arguments"].InnerText;
                        if (NodeList[i].Attributes["tsiType"] != null)
                        {
                            // Lowered and trimmed before comparison, so "ToolStripSeparator", as
                            // the setter writes it, and " toolstripseparator " both select the
                            // separator type.
                            string type = NodeList[i].Attributes["tsiType"].InnerText.ToLower().Trim();
                            switch (type)
                            {
                                case "toolstripbutton":
                                    {
                                        Programs[i].tsiType = typeof(ToolStripButton);
                                        break;
                                    }
                                case "toolstripseparator":
                                    {
                                        Programs[i].tsiType = typeof(ToolStripSeparator);
                                        break;
                                    }
                            }
                        }

                    }

                    return Programs;
                }
                catch (Exception err)
                {
                    Log.Write("GetToolStripPrograms error: " + err.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// The main font stored as one text value "Family;Size;Styles" under MainOptions/MainFont;
        /// whenever the value cannot be read, the getter falls back to Skin.Font.
        /// </summary>
        public static Font XMLMainFont
        {

            set
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc != null)
                    {
                        XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                        if (MainOptionsNode == null)
                        {
                            MainOptionsNode = Doc.CreateElement("MainOptions");
                            Doc.DocumentElement.AppendChild(MainOptionsNode);
                        }

                        XmlNode FS = MainOptionsNode.SelectSingleNode("MainFont");
                        if (FS == null)
                        {
                            FS = Doc.CreateNode(XmlNodeType.Element, "MainFont", "");
                            MainOptionsNode.AppendChild(FS);
                        }

                        // Example: Tahoma at 8.25 points, bold and underlined, is stored as
                        // "Tahoma;8.25;Bold,Underline". Every style except Underline has a
                        // trailing comma, which the reader drops as an empty entry, and a plain
                        // font ends in ";". Size.ToString and the getter's float.Parse both use
                        // the current culture, so the decimal separator matches on the same
                        // machine.
                        FS.InnerText = value.Name + ";" + value.Size.ToString() + ";" + (value.Bold ? "Bold," : "") + (value.Italic ? "Italic," : "") + (value.Strikeout ? "Strikeout," : "") + (value.Underline ? "Underline" : "");

                        SaveDocument(Doc);
                    }
                }
                catch (Exception err)
                {
                    Log.Write("SetXMLMainFont error: " + err.Message);
                }
            }

            get
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    // Every missing piece, and any parse failure caught below, gives Skin.Font
                    // rather than null.
                    if (Doc == null) return Skin.Font;
                    XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                    if (MainOptionsNode == null) return Skin.Font;
                    XmlNode FS = MainOptionsNode.SelectSingleNode("MainFont");
                    if (FS == null) return Skin.Font;

                    string FStr = FS.InnerText.Trim();

                    // Traced for "Tahoma;8.25;Bold,Underline": the first ';' is at 6 and the last
                    // at 11, so Family is "Tahoma", sSize is the 4 characters from 7, "8.25", and
                    // alltype is the rest from 12, "Bold,Underline". With no ';' at all,
                    // Substring(0, -1) throws; with only one, IndexOf equals LastIndexOf and the
                    // size length is -1, which also throws; both end in Skin.Font.
                    string Family = FStr.Substring(0, FStr.IndexOf(";"));
                    string sSize = FStr.Substring(FStr.IndexOf(";") + 1, FStr.LastIndexOf(";") - FStr.IndexOf(";") - 1);
                    string alltype = FStr.Substring(FStr.LastIndexOf(";") + 1, FStr.Length - FStr.LastIndexOf(";") - 1);

                    string[] FontStyleTypes = alltype.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    FontStyle type = FontStyle.Regular;

                    for (int i=0;i<FontStyleTypes.Length;i++)
                    {
                        string fst = FontStyleTypes[i].Trim().ToLower();
                        // Each entry is tested by containment, in the order bold, italic,
                        // strikeout, underline, and only the first match sets a flag for that
                        // entry; entries matching none are ignored, and an empty style part leaves
                        // Regular.
                        if (fst.IndexOf("bold")!=-1) type |= FontStyle.Bold;
                        else if (fst.IndexOf("italic")!=-1) type |= FontStyle.Italic;
                        else if (fst.IndexOf("strikeout") != -1) type |= FontStyle.Strikeout;
                        else if (fst.IndexOf("underline") != -1) type |= FontStyle.Underline;
                    }

                    return new Font(Family, float.Parse(sSize), type);
                }
                catch (Exception err)
                {
                    Log.Write("XMLMainFont error: " + err.Message);
                    return Skin.Font;
                }
            }

        }

        /// <summary>
        /// The group font, stored in the same "Family;Size;Styles" form as XMLMainFont, under
        /// MainOptions/GroupFont, with the same Skin.Font fallback.
        /// </summary>
        public static Font XMLGroupFont
        {

            set
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc != null)
                    {
                        XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                        if (MainOptionsNode == null)
                        {
                            MainOptionsNode = Doc.CreateElement("MainOptions");
                            Doc.DocumentElement.AppendChild(MainOptionsNode);
                        }

                        XmlNode FS = MainOptionsNode.SelectSingleNode("GroupFont");
                        if (FS == null)
                        {
                            FS = Doc.CreateNode(XmlNodeType.Element, "GroupFont", "");
                            MainOptionsNode.AppendChild(FS);
                        }

                        FS.InnerText = value.Name + ";" + value.Size.ToString() + ";" + (value.Bold ? "Bold," : "") + (value.Italic ? "Italic," : "") + (value.Strikeout ? "Strikeout," : "") + (value.Underline ? "Underline" : "");

                        SaveDocument(Doc);
                    }
                }
                catch (Exception err)
                {
                    Log.Write("SetXMLGroupFont error: " + err.Message);
                }
            }

            get
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return Skin.Font;
                    XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                    if (MainOptionsNode == null) return Skin.Font;
                    XmlNode FS = MainOptionsNode.SelectSingleNode("GroupFont");
                    if (FS == null) return Skin.Font;

                    string FStr = FS.InnerText.Trim();

                    // Same split as the main font: text before the first ';', between the first
                    // and last ';', and after the last ';'.
                    string Family = FStr.Substring(0, FStr.IndexOf(";"));
                    string sSize = FStr.Substring(FStr.IndexOf(";") + 1, FStr.LastIndexOf(";") - FStr.IndexOf(";") - 1);
                    string alltype = FStr.Substring(FStr.LastIndexOf(";") + 1, FStr.Length - FStr.LastIndexOf(";") - 1);

                    string[] FontStyleTypes = alltype.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    FontStyle type = FontStyle.Regular;

                    for (int i = 0; i < FontStyleTypes.Length; i++)
                    {
                        string fst = FontStyleTypes[i].Trim().ToLower();
                        if (fst.IndexOf("bold") != -1) type |= FontStyle.Bold;
                        else if (fst.IndexOf("italic") != -1) type |= FontStyle.Italic;
                        else if (fst.IndexOf("strikeout") != -1) type |= FontStyle.Strikeout;
                        else if (fst.IndexOf("underline") != -1) type |= FontStyle.Underline;
                    }

                    return new Font(Family, float.Parse(sSize), type);
                }
                catch (Exception err)
                {
                    Log.Write("XMLGroupFont error: " + err.Message);
                    return Skin.Font;
                }
            }

        }

        /// <summary>
        /// The current profile's entries marked IsGroup, in stored order. Missing data gives an
        /// empty array, while an exception gives null.
        /// </summary>
        public static FileFormat[] XMLPluginGroups
        {

            get
            {
                try
                {
                    FileFormat[] Plugins = XMLCurrentProfilePlugins;
                    if (Plugins == null) return new FileFormat[0];

                    int k = 0;

                    FileFormat[] Plugin = new FileFormat[Plugins.Length];

                    for (int i = 0; i < Plugins.Length; i++)
                    {
                        if (Plugins[i].IsGroup)
                        {
                            Plugin[k] = Plugins[i];
                            k++;
                        }
                    }

                    // The group entries were packed into the first k slots, so copying k of them
                    // trims the unused tail. Example: five entries of which the second and fifth
                    // are groups give an array of those two.
                    FileFormat[] Plugin1 = new FileFormat[k];
                    Array.Copy(Plugin, Plugin1, k);

                    return Plugin1;
                }
                catch (Exception err)
                {
                    Log.Write("GetXMLPluginGroups error: " + err.Message);
                    return null;
                }
            }

        }

        /// <summary>
        /// Replaces the Plugins list of the given profile with checked, ungrouped entries in the
        /// given order, creating the profile if needed. Group settings are not carried over.
        /// </summary>
        public static void SetProfilePlugins(string Profile, string[] Plugins)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null)
                {
                    Node = Doc.CreateElement("Profiles");
                    Doc.DocumentElement.AppendChild(Node);
                }

                XmlNode ChildNode = null;

                // The profile is matched ignoring case; when it is absent it is created with the
                // caller's spelling as element name.
                foreach (XmlNode node in Node.ChildNodes)
                {
                    if (node.Name.ToLower().Equals(Profile.ToLower()))
                    {
                        ChildNode = node;
                        break;
                    }
                }

                if (ChildNode == null)
                {
                    ChildNode = Doc.CreateNode(XmlNodeType.Element, Profile, "");
                    Node.AppendChild(ChildNode);
                }

                XmlNode PluginsNode = ChildNode.SelectSingleNode("Plugins");
                if (PluginsNode == null)
                {
                    PluginsNode = Doc.CreateNode(XmlNodeType.Element, "Plugins", "");
                    ChildNode.AppendChild(PluginsNode);
                }

                // Clearing the Plugins element first makes the stored list exactly the given
                // names, with any previous group rows, checks and colours dropped.
                PluginsNode.RemoveAll();

                for (int i = 0; i < Plugins.Length; i++)
                {
                    XmlElement child = Doc.CreateElement("Plugin");
                    PluginsNode.AppendChild(child);
                    // Every entry is written checked, not a group and without a group, and
                    // GroupColor gets Color.Empty's name; the plugins reader maps an Empty parse
                    // result to black.
                    child.SetAttribute("Checked", "1");
                    child.SetAttribute("IsGroup", "0");
                    child.SetAttribute("Group", "");
                    child.SetAttribute("GroupColor", Color.Empty.Name);
                    child.SetAttribute("Name", Plugins[i]);
                }

                SaveDocument(Doc);

            }
            catch (Exception err)
            {
                Log.Write("SEtXMLDifficulty error: " + err.Message);
            }

        }


        /// <summary>
        /// The current profile's difficulty, stored as text under its Difficulty element via the
        /// profile value helpers and keyed by Main.Profile.
        /// </summary>
        public static int XMLDifficulty
        {

            set
            {
                XMLSetProfileValue(Main.Profile, "Difficulty", value.ToString());
            }

            get
            {
                try
                {
                    // A missing value reads as "", which fails int.Parse like any non-numeric
                    // text, so both give 50, the same default that CreateProfile stores.
                    return int.Parse(XMLGetProfileValue(Main.Profile, "Difficulty"));
                }
                catch
                {
                    return 50;
                }
            }
        }

        /// <summary>
        /// Main window geometry in pixels plus two panel widths. new WindowStateStruct(true) fills
        /// the defaults: 100 from the top and left, 700 high, 830 wide, panels 155 and 322; a plain
        /// new WindowStateStruct() leaves every field at zero.
        /// </summary>
        public struct WindowStateStruct
        {
            public int Top, Left, Height, Width, LeftPanelWidth, CenterPanelWidth;

            public WindowStateStruct(bool B)
            {
                Top=100; Left=100; Height=700; Width=830; LeftPanelWidth=155; CenterPanelWidth=322;
            }
        }

        public static WindowStateStruct XmlMainFormState
        {
            get
            {
                // Starting from the defaults means each missing element keeps its default value.
                WindowStateStruct Result = new WindowStateStruct(true);

                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return Result;
                    XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                    if (MainOptionsNode == null) return Result;
                    XmlNode FormStateNode = MainOptionsNode.SelectSingleNode("MainFormState");
                    if (FormStateNode == null) return Result;


                    // Fields are read in the order Top, Left, Width, Height and the two panel
                    // widths. A value that does not parse as an int throws into the catch, and the
                    // struct is returned with the fields read so far; example: Top "50" and Left
                    // "abc" give Top 50 with Left and all later fields at their defaults.
                    XmlNode tmp = FormStateNode.SelectSingleNode("Top");
                    if (tmp != null) Result.Top = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("Left");
                    if (tmp != null) Result.Left = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("Width");
                    if (tmp != null) Result.Width = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("Height");
                    if (tmp != null) Result.Height = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("LeftPanelWidth");
                    if (tmp != null) Result.LeftPanelWidth = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("CenterPanelWidth");
                    if (tmp != null) Result.CenterPanelWidth = int.Parse(tmp.InnerText);
                }
                catch (Exception err)
                {
                    Log.Write("GetMainWindowState error: " + err.Message);
                }

                return Result;
            }

            // Creates MainOptions, MainFormState and each of the six child elements when missing,
            // writes all six values and saves once, so a single call records one undo step.
            set
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc != null)
                    {
                        XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                        if (MainOptionsNode == null)
                        {
                            MainOptionsNode = Doc.CreateElement("MainOptions");
                            Doc.DocumentElement.AppendChild(MainOptionsNode);
                        }

                        XmlNode FormState = MainOptionsNode.SelectSingleNode("MainFormState");
                        if (FormState == null)
                        {
                            FormState = Doc.CreateNode(XmlNodeType.Element,"MainFormState","");
                            MainOptionsNode.AppendChild(FormState);
                        }
                        XmlNode TopNode = FormState.SelectSingleNode("Top");
                        if (TopNode == null)
                        {
                            TopNode = Doc.CreateNode(XmlNodeType.Element, "Top", "");
                            FormState.AppendChild(TopNode);
                        }
                        TopNode.InnerText = value.Top.ToString();
                        XmlNode LeftNode = FormState.SelectSingleNode("Left");
                        if (LeftNode == null)
                        {
                            LeftNode = Doc.CreateNode(XmlNodeType.Element, "Left", "");
                            FormState.AppendChild(LeftNode);
                        }
                        LeftNode.InnerText=value.Left.ToString();
                        XmlNode WidthNode = FormState.SelectSingleNode("Width");
                        if (WidthNode == null)
                        {
                            WidthNode = Doc.CreateNode(XmlNodeType.Element, "Width", "");
                            FormState.AppendChild(WidthNode);
                        }
                        WidthNode.InnerText=value.Width.ToString();
                        XmlNode HeightNode = FormState.SelectSingleNode("Height");
                        if (HeightNode == null)
                        {
                            HeightNode = Doc.CreateNode(XmlNodeType.Element, "Height", "");
                            FormState.AppendChild(HeightNode);
                        }
                        HeightNode.InnerText=value.Height.ToString();
                        XmlNode LeftPanelWidthNode = FormState.SelectSingleNode("LeftPanelWidth");
                        if (LeftPanelWidthNode == null)
                        {
                            LeftPanelWidthNode = Doc.CreateNode(XmlNodeType.Element, "LeftPanelWidth", "");
                            FormState.AppendChild(LeftPanelWidthNode);
                        }
                        LeftPanelWidthNode.InnerText=value.LeftPanelWidth.ToString();
                        XmlNode CenterPanelWidthNode = FormState.SelectSingleNode("CenterPanelWidth");
                        if (CenterPanelWidthNode == null)
                        {
                            CenterPanelWidthNode = Doc.CreateNode(XmlNodeType.Element, "CenterPanelWidth", "");
                            FormState.AppendChild(CenterPanelWidthNode);
                        }
                        CenterPanelWidthNode.InnerText=value.CenterPanelWidth.ToString();

                        SaveDocument(Doc);
                    }
                }
                catch (Exception err)
                {
                    Log.Write("SetXmlMainFormState error: " + err.Message);
                }

            }
        }

        /// <summary>
        /// Profile window geometry: position, height and the height of the plugins area. new
        /// ProfileWindowStateStruct(true) gives 100, 100, 700 and 180; new
        /// ProfileWindowStateStruct() gives zeros.
        /// </summary>
        public struct ProfileWindowStateStruct
        {
            public int Top, Left, Height, PluginsHeight;

            public ProfileWindowStateStruct(bool B)
            {
                Top = 100; Left = 100; Height = 700; PluginsHeight=180;
            }
        }

        public static ProfileWindowStateStruct XmlProfileFormState
        {
            get
            {
                // Same scheme as the main form: defaults first, each present element overrides,
                // and a parse failure keeps what was read before it.
                ProfileWindowStateStruct Result = new ProfileWindowStateStruct(true);

                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return Result;
                    XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                    if (MainOptionsNode == null) return Result;
                    XmlNode FormStateNode = MainOptionsNode.SelectSingleNode("ProfileFormState");
                    if (FormStateNode == null) return Result;


                    XmlNode tmp = FormStateNode.SelectSingleNode("Top");
                    if (tmp != null) Result.Top = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("Left");
                    if (tmp != null) Result.Left = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("Height");
                    if (tmp != null) Result.Height = int.Parse(tmp.InnerText);
                    tmp = FormStateNode.SelectSingleNode("PluginsHeight");
                    if (tmp != null) Result.PluginsHeight = int.Parse(tmp.InnerText);
                }
                catch (Exception err)
                {
                    Log.Write("GetXmlProfileFormState error: " + err.Message);
                }

                return Result;
            }

            // Writes Top, Left, Height and PluginsHeight under MainOptions/ProfileFormState,
            // creating any missing element, with one save for all four.
            set
            {
                try
                {
                    XmlDocument Doc = LoadDocument();
                    if (Doc != null)
                    {
                        XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                        if (MainOptionsNode == null)
                        {
                            MainOptionsNode = Doc.CreateElement("MainOptions");
                            Doc.DocumentElement.AppendChild(MainOptionsNode);
                        }

                        XmlNode FormState = MainOptionsNode.SelectSingleNode("ProfileFormState");
                        if (FormState == null)
                        {
                            FormState = Doc.CreateNode(XmlNodeType.Element,"ProfileFormState","");
                            MainOptionsNode.AppendChild(FormState);
                        }
                        XmlNode TopNode = FormState.SelectSingleNode("Top");
                        if (TopNode == null)
                        {
                            TopNode = Doc.CreateNode(XmlNodeType.Element,"Top","");
                            FormState.AppendChild(TopNode);
                        }
                        TopNode.InnerText=value.Top.ToString();
                        XmlNode LeftNode = FormState.SelectSingleNode("Left");
                        if (LeftNode == null)
                        {
                            LeftNode = Doc.CreateNode(XmlNodeType.Element, "Left", "");
                            FormState.AppendChild(LeftNode);
                        }
                        LeftNode.InnerText=value.Left.ToString();
                        XmlNode HeightNode = FormState.SelectSingleNode("Height");
                        if (HeightNode == null)
                        {
                            HeightNode = Doc.CreateNode(XmlNodeType.Element, "Height", "");
                            FormState.AppendChild(HeightNode);
                        }
                        HeightNode.InnerText=value.Height.ToString();
                        XmlNode PluginsHeightNode = FormState.SelectSingleNode("PluginsHeight");
                        if (PluginsHeightNode == null)
                        {
                            PluginsHeightNode = Doc.CreateNode(XmlNodeType.Element, "PluginsHeight", "");
                            FormState.AppendChild(PluginsHeightNode);
                        }
                        PluginsHeightNode.InnerText=value.PluginsHeight.ToString();

                        SaveDocument(Doc);
                    }
                }
                catch (Exception err)
                {
                    Log.Write("SetXmlProfileFormState error: " + err.Message);
                }

            }
        }

        /// <summary>
        /// Sets one text value under MainOptions, creating MainOptions and the element when
        /// missing. Name is used both as the XPath for the lookup and as the new element's name, so
        /// it must be a plain element name; anything else throws and is only logged.
        /// </summary>
        public static void XMLSetMainOptionsValue(string Name, string Value)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc != null)
                {
                    XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                    if (MainOptionsNode == null)
                    {
                        MainOptionsNode = Doc.CreateElement("MainOptions");
                        Doc.DocumentElement.AppendChild(MainOptionsNode);
                    }

                    XmlNode Node = MainOptionsNode.SelectSingleNode(Name);
                    if (Node == null)
                    {
                        Node = Doc.CreateNode(XmlNodeType.Element, Name, "");
                        MainOptionsNode.AppendChild(Node);
                    }
                    // InnerText stores the value as text, so characters such as '<' are escaped
                    // rather than parsed as markup.
                    Node.InnerText = Value;

                    SaveDocument(Doc);
                }
            }
            catch (Exception err)
            {
                Log.Write("XMLSetMainOptionsStringValue error: " + err.Message);
            }

        }

        /// <summary>
        /// Stores a flag as "1" or "0", which is the form the boolean getters compare against.
        /// </summary>
        public static void XMLSetMainOptionsValue(string Name, bool Value)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc != null)
                {
                    XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                    if (MainOptionsNode == null)
                    {
                        MainOptionsNode = Doc.CreateElement("MainOptions");
                        Doc.DocumentElement.AppendChild(MainOptionsNode);
                    }

                    XmlNode Node = MainOptionsNode.SelectSingleNode(Name);
                    if (Node == null)
                    {
                        Node = Doc.CreateNode(XmlNodeType.Element, Name, "");
                        MainOptionsNode.AppendChild(Node);
                    }
                    Node.InnerText = (Value ? "1" : "0");

                    SaveDocument(Doc);
                }
            }
            catch (Exception err)
            {
                Log.Write("XMLSetMainOptionsValue error: " + err.Message);
            }

        }

        /// <summary>
        /// Returns the raw, untrimmed text of a MainOptions element, or "" when the document,
        /// MainOptions or the element is missing or an exception occurs, so a stored empty value
        /// and a missing one look the same.
        /// </summary>
        public static string XMLGetMainOptionsValue(string Name)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return "";
                XmlNode MainOptionsNode = Doc.DocumentElement["MainOptions"];
                if (MainOptionsNode == null) return "";
                XmlNode Node = MainOptionsNode.SelectSingleNode(Name);
                if (Node == null) return "";
                return Node.InnerText;
            }
            catch (Exception err)
            {
                Log.Write("XMLGetMainOptionsStringValue error: " + err.Message);
                return "";
            }

        }

        /// <summary>
        /// Returns the trimmed text of a child element of the named profile, found ignoring case,
        /// or "" for any missing level or error. The indexer on DocumentElement picks the first
        /// child element named Profiles, as SelectSingleNode does in the other methods.
        /// </summary>
        public static string XMLGetProfileValue(string Profile, string Name)
        {
            try
            {

                XmlDocument Doc = LoadDocument();
                if (Doc == null) return "";

                XmlNode Node = Doc.DocumentElement["Profiles"];
                if (Node == null) return "";

                XmlNode ChildNode = null;

                foreach (XmlNode node in Node.ChildNodes)
                {
                    if (node.Name.ToLower().Equals(Profile.ToLower()))
                    {
                        ChildNode = node;
                        break;
                    }
                }

                if (ChildNode == null) return "";

                XmlNode SubNode = ChildNode.SelectSingleNode(Name);
                if (SubNode == null) return "";

                return SubNode.InnerText.Trim();

            }
            catch (Exception err)
            {
                Log.Write("XMLGetProfileValue error: " + err.Message);
                return "";
            }

        }

        /// <summary>
        /// Creates Profiles, the profile and the value element as needed, then stores the text as
        /// given; trimming happens only when reading back through XMLGetProfileValue.
        /// </summary>
        public static void XMLSetProfileValue(string Profile, string Name, string Value)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null)
                {
                    Node = Doc.CreateElement("Profiles");
                    Doc.DocumentElement.AppendChild(Node);
                }

                XmlNode ChildNode = null;

                foreach (XmlNode node in Node.ChildNodes)
                {
                    if (node.Name.ToLower().Equals(Profile.ToLower()))
                    {
                        ChildNode = node;
                        break;
                    }
                }

                if (ChildNode == null)
                {
                    ChildNode = Doc.CreateNode(XmlNodeType.Element, Profile, "");
                    Node.AppendChild(ChildNode);
                }

                XmlNode SubNode = ChildNode.SelectSingleNode(Name);
                if (SubNode == null)
                {
                    SubNode = Doc.CreateNode(XmlNodeType.Element, Name, "");
                    ChildNode.AppendChild(SubNode);
                }

                SubNode.InnerText = Value;

                SaveDocument(Doc);

            }
            catch (Exception err)
            {
                Log.Write("XMLSetProfileValue error: " + err.Message);
            }

        }

        /// <summary>
        /// Stores the form's position, size and maximized flag as attributes of a Form element
        /// under FormsStates, keyed by the form's Name compared ignoring case; an existing element
        /// is updated in place.
        /// </summary>
        public static void XMLSaveFormState(Form Form)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("FormsStates");
                if (Node == null)
                {
                    Node = Doc.CreateElement("FormsStates");
                    Doc.DocumentElement.AppendChild(Node);
                }

                XmlElement child1 = null;

                foreach (XmlNode child in Node.ChildNodes)
                {
                    // Each child of FormsStates is expected to carry a Name attribute; a child
                    // without one makes this lookup throw, and the state is then logged instead of
                    // saved.
                    if (child.Attributes["Name"].InnerText.ToLower().Equals(Form.Name.ToLower()))
                    {
                        child1 = (XmlElement)child;
                        break;
                    }
                }

                if (child1 == null)
                {
                    child1 = Doc.CreateElement("Form");
                    Node.AppendChild(child1);
                }

                // The Name attribute is rewritten with the form's current casing each time.
                child1.SetAttribute("Name", Form.Name);
                child1.SetAttribute("Top", Form.Top.ToString());
                child1.SetAttribute("Left", Form.Left.ToString());
                child1.SetAttribute("Width", Form.Width.ToString());
                child1.SetAttribute("Height", Form.Height.ToString());
                child1.SetAttribute("Maximized", (Form.WindowState == FormWindowState.Maximized) ? "1" : "0");

                SaveDocument(Doc);

            }
            catch (Exception err)
            {
                Log.Write("XMLSaveFormState error: " + err.ToString());
            }

        }

        /// <summary>
        /// Applies a stored Form element to the form, if one matches its Name ignoring case.
        /// Nothing is saved here.
        /// </summary>
        public static void XMLLoadFormState(Form Form)
        {
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("FormsStates");
                if (Node == null)
                {
                    // This container exists only in the loaded copy and is never saved, so with no
                    // stored states the loop below simply finds nothing.
                    Node = Doc.CreateElement("FormsStates");
                    Doc.DocumentElement.AppendChild(Node);
                }

                int I;

                foreach (XmlNode child in Node.ChildNodes)
                {
                    if (child.Attributes["Name"].Value.ToLower().Equals(Form.Name.ToLower()))
                    {
                        // Each value starts as the form's current one, but int.TryParse writes 0
                        // to its out argument when the text does not parse, so Top="x" sets the
                        // form's Top to 0; only a missing attribute keeps the current value.
                        I = Form.Top;
                        if (child.Attributes["Top"] != null)
                            int.TryParse(child.Attributes["Top"].Value, out I);
                        Form.Top = I;

                        I = Form.Left;
                        if (child.Attributes["Left"] != null)
                            int.TryParse(child.Attributes["Left"].Value, out I);
                        Form.Left = I;

                        I = Form.Width;
                        if (child.Attributes["Width"] != null)
                            int.TryParse(child.Attributes["Width"].Value, out I);
                        Form.Width = I;

                        I = Form.Height;
                        if (child.Attributes["Height"] != null)
                            int.TryParse(child.Attributes["Height"].Value, out I);
                        Form.Height = I;

                        // The window state is applied after the bounds, and only when the
                        // attribute exists; "1" maximizes and any other text restores normal
                        // state.
                        if (child.Attributes["Maximized"] != null)
                            Form.WindowState = (child.Attributes["Maximized"].Value == "1") ?
                        FormWindowState.Maximized : FormWindowState.Normal;


                        break;
                    }
                }

            }
            catch (Exception err)
            {
                Log.Write("XMLLoadFormState error: " + err.ToString());
            }

        }

        /// <summary>
        /// The plugin rows of the profile named by Main.Profile, in stored order, including group
        /// header rows. Every missing part and every exception gives an empty array, never null.
        /// </summary>
        public static FileFormat[] XMLCurrentProfilePlugins
        {
            get
            {
                try
                {

                    if (Main.Profile.Equals("")) return new FileFormat[0];
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return new FileFormat[0];

                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                    if (Node == null) return new FileFormat[0];

                    XmlNode ChildNode = null;

                    foreach (XmlNode node in Node.ChildNodes)
                    {
                        if (node.Name.ToLower().Equals(Main.Profile.ToLower()))
                        {
                            ChildNode = node;
                            break;
                        }
                    }

                    if (ChildNode == null) return new FileFormat[0];

                    XmlNode PluginsNode = ChildNode.SelectSingleNode("Plugins");
                    if (PluginsNode == null) return new FileFormat[0];

                    XmlNodeList Plugins = PluginsNode.SelectNodes("Plugin");
                    FileFormat[] Result = new FileFormat[Plugins.Count];

                    for (int i = 0; i < Plugins.Count; i++)
                    {

                        string Name, Group;
                        bool IsChecked, IsGroup;
                        Color GroupColor;

                        // Name and GroupColor must be present on each Plugin; if either is missing
                        // the exception aborts the whole read and the empty array is returned.
                        Name = Plugins[i].Attributes["Name"].InnerText;

                        Group = "";
                        if (Plugins[i].Attributes["Group"] != null)
                            Group = Plugins[i].Attributes["Group"].InnerText;

                        // Absent attributes default to checked, not a group and no group name.
                        IsChecked = true;
                        if (Plugins[i].Attributes["Checked"] != null)
                            IsChecked = Plugins[i].Attributes["Checked"].InnerText == "1";

                        IsGroup = false;
                        if (Plugins[i].Attributes["IsGroup"] != null)
                            IsGroup = Plugins[i].Attributes["IsGroup"].InnerText == "1";

                        Result[i].FileName = Name;
                        Result[i].Checked = IsChecked;
                        Result[i].GroupName = Group;
                        Result[i].IsGroup = IsGroup;

                        // GetColorFromString returns Color.Empty for text it cannot read, and that
                        // case is shown as black; example: "Red" stays red, while unreadable text
                        // becomes black.
                        GroupColor = GetColorFromString(Plugins[i].Attributes["GroupColor"].InnerText);

                        if (GroupColor != Color.Empty)
                        {
                            Result[i].GroupColor = GroupColor;
                        }
                        else
                        {
                            Result[i].GroupColor = Color.Black;
                        }

                    }

                    return Result;
                }
                catch (Exception err)
                {
                    Log.Write("XMLCurrentProfilePlugins error: " + err.Message);
                    return new FileFormat[0];
                }
            }

            // Replaces the current profile's plugin rows with the given array, creating the
            // profile and Plugins element if needed. Does nothing when no profile is selected.
            set
            {
                try
                {

                    if (Main.Profile.Equals("")) return;
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return;

                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                    if (Node == null)
                    {
                        Node = Doc.CreateElement("Profiles");
                        Doc.DocumentElement.AppendChild(Node);
                    }

                    XmlNode ChildNode = null;

                    foreach (XmlNode node in Node.ChildNodes)
                    {
                        if (node.Name.ToLower().Equals(Main.Profile.ToLower()))
                        {
                            ChildNode = node;
                            break;
                        }
                    }

                    if (ChildNode == null)
                    {
                        ChildNode = Doc.CreateNode(XmlNodeType.Element, Main.Profile, "");
                        Node.AppendChild(ChildNode);
                    }

                    XmlNode PluginsNode = ChildNode.SelectSingleNode("Plugins");
                    if (PluginsNode == null)
                    {
                        PluginsNode = Doc.CreateNode(XmlNodeType.Element, "Plugins", "");
                        ChildNode.AppendChild(PluginsNode);
                    }

                    PluginsNode.RemoveAll();

                    for (int i = 0; i < value.Length; i++)
                    {
                        XmlElement child = Doc.CreateElement("Plugin");
                        PluginsNode.AppendChild(child);
                        // Each row is written with all five attributes, booleans as "1" or "0" and
                        // the colour by its Name, which is what the getter reads back.
                        child.SetAttribute("Checked", value[i].Checked ? "1" : "0");
                        child.SetAttribute("IsGroup", value[i].IsGroup ? "1" : "0");
                        child.SetAttribute("Group", value[i].GroupName);
                        child.SetAttribute("GroupColor", value[i].GroupColor.Name);
                        child.SetAttribute("Name", value[i].FileName);
                    }

                    SaveDocument(Doc);

                }
                catch (Exception err)
                {
                    Log.Write("SetXMLCurrentProfilePlugins error: " + err.Message);
                }

            }
        }

        /// <summary>
        /// The current profile's archive rows. Unlike the plugins getter, every missing part and
        /// every exception gives null here, so callers must check for null.
        /// </summary>
        public static FileFormat[] XMLCurrentProfileArchives
        {
            get
            {
                try
                {

                    if (Main.Profile.Equals("")) return null;
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return null;

                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                    if (Node == null) return null;

                    XmlNode ChildNode = null;

                    foreach (XmlNode node in Node.ChildNodes)
                    {
                        if (node.Name.ToLower().Equals(Main.Profile.ToLower()))
                        {
                            ChildNode = node;
                            break;
                        }
                    }

                    if (ChildNode == null) return null;

                    XmlNode ArchivesNode = ChildNode.SelectSingleNode("Archives");
                    if (ArchivesNode == null) return null;

                    XmlNodeList Archives = ArchivesNode.SelectNodes("Archive");
                    FileFormat[] Result = new FileFormat[Archives.Count];

                    for (int i = 0; i < Archives.Count; i++)
                    {

                        string Name;
                        bool IsChecked;

                        Name = Archives[i].Attributes["Name"].InnerText;

                        IsChecked = true;
                        if (Archives[i].Attributes["Checked"] != null)
                            IsChecked = Archives[i].Attributes["Checked"].InnerText == "1";

                        // Only FileName and Checked come from the file; GroupName is set to "",
                        // while IsGroup and GroupColor keep their struct defaults, false and
                        // Color.Empty.
                        Result[i].FileName = Name;
                        Result[i].Checked = IsChecked;
                        Result[i].GroupName = "";
                    }

                    return Result;
                }
                catch (Exception err)
                {
                    Log.Write("XMLCurrentProfileArchives error: " + err.Message);
                    return null;
                }
            }

            // Replaces the current profile's Archive elements, storing only Name and Checked for
            // each; group fields of the rows are not written.
            set
            {
                try
                {

                    if (Main.Profile.Equals("")) return;
                    XmlDocument Doc = LoadDocument();
                    if (Doc == null) return;

                    XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                    if (Node == null)
                    {
                        Node = Doc.CreateElement("Profiles");
                        Doc.DocumentElement.AppendChild(Node);
                    }

                    XmlNode ChildNode = null;

                    foreach (XmlNode node in Node.ChildNodes)
                    {
                        if (node.Name.ToLower().Equals(Main.Profile.ToLower()))
                        {
                            ChildNode = node;
                            break;
                        }
                    }

                    if (ChildNode == null)
                    {
                        ChildNode = Doc.CreateNode(XmlNodeType.Element, Main.Profile, "");
                        Node.AppendChild(ChildNode);
                    }

                    XmlNode ArchivesNode = ChildNode.SelectSingleNode("Archives");
                    if (ArchivesNode == null)
                    {
                        ArchivesNode = Doc.CreateNode(XmlNodeType.Element, "Archives", "");
                        ChildNode.AppendChild(ArchivesNode);
                    }

                    ArchivesNode.RemoveAll();

                    for (int i = 0; i < value.Length; i++)
                    {
                        XmlElement child = Doc.CreateElement("Archive");
                        ArchivesNode.AppendChild(child);
                        child.SetAttribute("Name", value[i].FileName);
                        child.SetAttribute("Checked", value[i].Checked ? "1" : "0");
                    }

                    SaveDocument(Doc);

                }
                catch (Exception err)
                {
                    Log.Write("SetXMLCurrentProfileArchives error: " + err.Message);
                }

            }
        }

        /// <summary>
        /// Set by SavePluginsFile when the plugin list is empty, for callers to show after a false
        /// result.
        /// </summary>
        public static string LastMessage = "";

        /// <summary>
        /// One row of a plugin or archive list. IsGroup marks a group header row, GroupName holds
        /// the Group attribute text and GroupColor the colour read for that row.
        /// </summary>
        [Serializable]
        public struct FileFormat
        {
            public string FileName;
            public bool Checked;
            public string GroupName;
            public bool IsGroup;
            public System.Drawing.Color GroupColor;
        }

        /// <summary>
        /// Returns the text after the last '.'. Example: "Oblivion.esm" gives "esm". With no '.',
        /// LastIndexOf gives -1 and the whole string is returned; a null argument gives "".
        /// </summary>
        public static string ExtractFileExt(string File)
        {
            try
            {
                return File.Substring(File.LastIndexOf('.') + 1, File.Length - 1 - File.LastIndexOf('.'));

            }
            catch (Exception err)
            {
                Log.Write("ExtractFileExt error: " + err.Message);
                return "";
            }
        }

        /// <summary>
        /// With no separator present, the whole string is returned. Forward slashes count as
        /// separators too: under Mono, Directory.GetFiles joins names with them.
        /// </summary>
        public static string ExtractFileName(string File)
        {
            try
            {
                // Example: "C:\Games\Data\a.esp" has its last separator at 13, so the 5 characters
                // from 14, "a.esp", are returned.
                int i = File.LastIndexOfAny(new char[] { '\\', '/' });
                return File.Substring(i + 1, File.Length - 1 - i);

            }
            catch (Exception err)
            {
                Log.Write("ExtractFileName error: " + err.Message);
                return "";
            }
        }

        /// <summary>
        /// Sets both creation and last write time to the given value. A missing file is skipped
        /// silently, and other failures, such as a read-only file, are only logged.
        /// </summary>
        public static void SetFileDate(string file, System.DateTime NewDate)
        {
            try
            {
                if (!File.Exists(file)) return;

                FileInfo Info = new FileInfo(file);
                Info.CreationTime = NewDate;
                Info.LastWriteTime = NewDate;

            }
            catch (Exception err)
            {
                Log.Write("SetFileDate error: " + err.Message);
            }
        }

        /// <summary>
        /// Index of the first item whose Text equals the given text ignoring case, or -1. The
        /// lowering of text happens before the try, so a null text throws to the caller instead of
        /// returning -1.
        /// </summary>
        public static int ListViewIndexOf(ListView LV, string text)
        {
            text = text.ToLower();

            try
            {
                for (int i = 0; i < LV.Items.Count; i++)
                {
                    if (LV.Items[i].Text.ToLower().Equals(text))
                    {
                        return i;
                    }
                }
                return -1;

            }
            catch (Exception err)
            {
                Log.Write("ListViewIndexOf error: " + err.Message);
                return -1;
            }
        }


        /// <summary>
        /// Returns the value of the first line of the given file that contains the parameter
        /// anywhere in it, ignoring case, or "" for an empty parameter, a missing file, no match or
        /// any error. Containment means a parameter that is part of a longer key, or that appears
        /// in a comment, can match that earlier line.
        /// </summary>
        public static string GetIniValueFromFile(string FilePath, string Parameter)
        {
            try
            {
                if (Parameter == "") return "";
                if (!File.Exists(FilePath)) return "";

                string[] IniStrings = File.ReadAllLines(FilePath);
                if (IniStrings == null) return "";

                for (int i = 0; i < IniStrings.Length; i++)
                {
                    if (IniStrings[i].ToLower().IndexOf(Parameter.ToLower()) > -1)
                    {
                        // Split('=')[1] is the text between the first and second '=', trimmed;
                        // example: "bFull Screen=1" gives "1". A matching line without '=' throws
                        // and the method returns "".
                        return IniStrings[i].Split('=')[1].Trim();
                    }
                }

                return "";

            }
            catch (Exception err)
            {
                Log.Write("GetIniValueFromFile error: " + err.Message);
                return "";
            }
        }

        /// <summary>
        /// Same lookup as GetIniValueFromFile, on the game INI at OblivionOptions.OblivionIniPath.
        /// </summary>
        public static string GetIniValue(string Parameter)
        {
            try
            {
                if (Parameter == "") return "";
                if (!File.Exists(OblivionOptions.OblivionIniPath)) return "";

                string[] IniStrings = File.ReadAllLines(OblivionOptions.OblivionIniPath);
                if (IniStrings == null) return "";

                for (int i = 0; i < IniStrings.Length; i++)
                {
                    if (IniStrings[i].ToLower().IndexOf(Parameter.ToLower()) > -1)
                    {
                        return IniStrings[i].Split('=')[1].Trim();
                    }
                }

                return "";

            }
            catch (Exception err)
            {
                Log.Write("GetIniValue error: " + err.Message);
                return "";
            }
        }

        /// <summary>
        /// Same lookup on any file. There is no existence check here, so a missing file throws
        /// inside the try and gives "".
        /// </summary>
        public static string GetIniValue(string Path, string Parameter)
        {
            try
            {
                if (Parameter == "") return "";

                string[] IniStrings = File.ReadAllLines(Path);

                for (int i = 0; i < IniStrings.Length; i++)
                {
                    if (IniStrings[i].ToLower().IndexOf(Parameter.ToLower()) > -1)
                    {
                        return IniStrings[i].Split('=')[1].Trim();
                    }
                }

                return "";

            }
            catch (Exception err)
            {
                Log.Write("GetIniValue error: " + err.Message);
                return "";
            }
        }

        /// <summary>
        /// Reads the description of an INI key from OblivionIni.txt next to the executable, read in
        /// the system's default ANSI code page. The description starts after the first occurrence
        /// of "key=" and runs on over the following lines until a blank line or the end of the
        /// file.
        /// </summary>
        public static string GetIniHint(string Parameter)
        {
            try
            {
                if (Parameter == "") return "";

                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"\\OblivionIni.txt";
                if (!File.Exists(Path)) return "Файл \""+Path+"\" не найден";
                string[] IniStrings = File.ReadAllLines(Path,Encoding.Default);
                string Result = "";

                int j;

                for (int i = 0; i < IniStrings.Length;i++)
                {
                    // Matching is by containment, ignoring case, of the key followed by '='.
                    j = IniStrings[i].ToLower().IndexOf(Parameter.ToLower()+"=");

                    if (j > -1 && Result == "")
                    {
                        // Takes the rest of the line after "key="; example: for key "bFull Screen"
                        // the line "bFull Screen=Full screen mode" gives "Full screen mode". If
                        // that rest is empty, Result stays "" and the search goes on to later
                        // lines.
                        Result += IniStrings[i].Substring(j + Parameter.Length + 1,
                                      IniStrings[i].Length - 1 - j - Parameter.Length);
                    }
                    else if (Result != "")
                    {
                        // Once a description has started, every following line is appended, even
                        // one that holds another "key=", until a blank line ends it.
                        if (IniStrings[i].Trim() == "") return Result;
                        Result = Result + Environment.NewLine + IniStrings[i];
                    }
                }

                // No match returns a "no description" message rather than "", and a missing file
                // returns a message naming the path.
                if (Result == "") return "Нет описания";

                return Result;
            }
            catch (Exception err)
            {
                Log.Write("GetIniValue error: " + err.Message);
                return "";
            }
        }

        /// <summary>
        /// Rewrites the first line of the game INI that contains the parameter, ignoring case, as
        /// "Parameter=Value" and saves the file at once.
        /// </summary>
        public static bool SetIniValue(string Parameter, string Value)
        {
            try
            {

                string[] IniStrings = File.ReadAllLines(OblivionOptions.OblivionIniPath);

                for (int i = 0; i < IniStrings.Length; i++)
                {
                    if (IniStrings[i].ToLower().IndexOf(Parameter.ToLower()) > -1)
                    {
                        // The whole line is replaced, so anything after the old value on that line
                        // is dropped, and the key is written in the caller's casing.
                        IniStrings[i] = Parameter + "=" + Value;
                        File.WriteAllLines(OblivionOptions.OblivionIniPath, IniStrings);

                        return true;
                    }

                }

                // No matching line still returns true, with the file untouched; false comes only
                // from an exception, such as a missing INI file.
                return true;

            }
            catch (Exception err)
            {
                Log.Write("SetIniValue error: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Names of all Plugin entries of the given profile in stored order, including unchecked
        /// and group rows. Missing parts give an empty array. If an entry has no Name attribute,
        /// the exception leaves that slot and the later ones null, and that partly filled array is
        /// returned.
        /// </summary>
        public static string[] GetProfilePlugins(string Profile)
        {
            string[] Result = new string[0];
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return Result;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null) return Result;

                XmlNode ChildNode = null;

                foreach (XmlNode node in Node.ChildNodes)
                {
                    if (node.Name.ToLower().Equals(Profile.ToLower()))
                    {
                        ChildNode = node;
                        break;
                    }
                }

                if (ChildNode == null) return Result;

                XmlNode PluginsNode = ChildNode.SelectSingleNode("Plugins");

                if (PluginsNode != null)
                {
                    XmlNodeList NodeList = PluginsNode.SelectNodes("Plugin");

                    Result = new string[NodeList.Count];

                    for (int i = 0; i < NodeList.Count; i++)
                    {
                        Result[i] = NodeList[i].Attributes["Name"].InnerText;
                    }

                }
            }
            catch (Exception err)
            {
                Log.Write("GetProfilePlugins error: " + err.Message);
            }
            return Result;
        }

        /// <summary>
        /// The profile's checked archives, the ones the game is started with.
        /// </summary>
        public static string[] GetProfileArchives(string Profile)
        {
            string[] Result = new string[0];
            try
            {
                XmlDocument Doc = LoadDocument();
                if (Doc == null) return Result;

                XmlNode Node = Doc.DocumentElement.SelectSingleNode("Profiles");
                if (Node == null) return Result;

                XmlNode ChildNode = null;

                foreach (XmlNode node in Node.ChildNodes)
                {
                    if (node.Name.ToLower().Equals(Profile.ToLower()))
                    {
                        ChildNode = node;
                        break;
                    }
                }

                if (ChildNode == null) return Result;

                XmlNode ArchivesNode = ChildNode.SelectSingleNode("Archives");

                if (ArchivesNode != null)
                {
                    // The XPath keeps every Archive whose Checked attribute is not "0", so entries
                    // without the attribute count as checked, the same default the archives getter
                    // uses.
                    XmlNodeList NodeList = ArchivesNode.SelectNodes("Archive[not(@Checked='0')]");

                    Result = new string[NodeList.Count];

                    for (int i = 0; i < NodeList.Count; i++)
                    {
                        Result[i] = NodeList[i].Attributes["Name"].InnerText;
                    }

                }
            }
            catch (Exception err)
            {
                Log.Write("GetProfilePlugins error: " + err.Message);
            }
            return Result;
        }

        /// <summary>
        /// Copies the game INI into the profile folder as OriginalOblivion.ini only if that copy
        /// does not exist yet, so the first copy is never overwritten. The folder and file name are
        /// joined by concatenation, so ProfilePath must end with a separator.
        /// </summary>
        public static void BackUpOriginalOblivionIni()
        {
            try
            {
                if (File.Exists(OblivionOptions.ProfilePath + "OriginalOblivion.ini")) return;
                File.Copy(OblivionOptions.OblivionIniPath, OblivionOptions.ProfilePath + "OriginalOblivion.ini");

            }
            catch (Exception err)
            {
                Log.Write("BackUpOriginalOblivionIni error: " + err.Message);
            }
        }

        /// <summary>
        /// Returns the last backslash-separated part of a path, ignoring trailing backslashes;
        /// example: "C:\Games\Oblivion\" is trimmed to "C:\Games\Oblivion" and gives "Oblivion". A
        /// path without a backslash is returned whole.
        /// </summary>
        public static string GetLastDirectoryFromPath(string path)
        {
            try
            {
                path = path.TrimEnd('\\');

                int i = path.LastIndexOf("\\");

                return path.Substring(i + 1, path.Length - i - 1).Trim('\\');
            }
            catch (Exception err)
            {
                Log.Write("GetLastDirectoryFromPath error: " + err.ToString());
                return "";
            }
        }

        /// <summary>
        /// Accepts a known colour name, such as "Red", or hexadecimal HTML notation with or without
        /// the '#'; example: "FF0000" becomes "#FF0000", which gives red. Anything unreadable,
        /// including an empty string, gives Color.Empty.
        /// </summary>
        public static System.Drawing.Color GetColorFromString(string ColorString)
        {

            try
            {
                string cs = ColorString.Trim();

                System.Drawing.Color RGBColor = System.Drawing.Color.FromName(cs);

                if (RGBColor.IsKnownColor == false)
                {

                    // An empty string makes cs[0] throw, which the outer catch turns into
                    // Color.Empty.
                    if (cs[0] != '#') cs = cs.Insert(0, "#");

                    try
                    {
                        RGBColor = System.Drawing.ColorTranslator.FromHtml(cs);
                    }
                    catch
                    {
                        return System.Drawing.Color.Empty;
                    }

                }

                return RGBColor;
            }
            catch (Exception err)
            {
                Log.Write("GetColorFromString error: " + err.Message);
                return System.Drawing.Color.Empty;
            }

        }

        /// <summary>
        /// Walks the whole control tree below the given control, depth first, giving every
        /// descendant the skin's background image and font colour; the given control itself is not
        /// changed.
        /// </summary>
        public static void SetSkin(Control control)
        {
            try
            {
                foreach (Control x in control.Controls)
                {
                    try
                    {
                        try
                        {
                            // Controls that do not support a transparent background throw when
                            // given Color.Transparent, and then get the skin's solid colour
                            // instead.
                            x.BackColor = System.Drawing.Color.Transparent;
                        }
                        catch
                        {
                            x.BackColor = Skin.BackColor;
                        }
                        x.BackgroundImage = Skin.Image;
                        x.ForeColor = Skin.FontColor;
                    }
                    catch { }
                    // The recursion runs even when styling this child failed, so one failing
                    // control does not stop its children being styled.
                    Functions.SetSkin(x);
                }
            }
            catch (Exception err)
            {
                Log.Write("SetSkin error: " + err.ToString());
            }

        }

        /// <summary>
        /// Gives every descendant of the given control the skin font, depth first; the given
        /// control itself keeps its font, and a control that rejects the font is skipped without
        /// stopping the recursion.
        /// </summary>
        public static void SetFont(Control control)
        {
            try
            {
                foreach (Control x in control.Controls)
                {
                    try
                    {
                        x.Font = Skin.Font;
                    }
                    catch { }
                    Functions.SetFont(x);
                }
            }
            catch (Exception err)
            {
                Log.Write("SetSkin error: " + err.ToString());
            }

        }

        /// <summary>
        /// Shows a "path not found" message box owned by the main form; a failure to show it is
        /// only logged.
        /// </summary>
        public static void FileNotFound(string File)
        {
            try
            {
                MessageBox.Show(Main.MainForm,
                "Путь \"" + File + "\" не найден.");
            }
            catch (Exception err)
            {
                Log.Write("FileNotFound error: " + err.Message);
            }
        }

        /// <summary>
        /// Merges the items of one menu strip into another by MergeIndex: items at -1 are moved
        /// over whole, while the drop-down entries of any other item go to the target item with the
        /// same MergeIndex.
        /// </summary>
        public static void MergeMenus(MenuStrip FromMenu, MenuStrip ToMenu)
        {

            try
            {
                for (int i = 0; i < FromMenu.Items.Count; i++)
                {
                    ToolStripItem tsi = FromMenu.Items[i];
                    // Items with MergeIndex -1 are moved across. Add takes each item out of
                    // FromMenu, which shifts the indexes, so the same index is looked at again.
                    if (tsi.MergeIndex == -1)
                    {
                        ToMenu.Items.Add(tsi);
                        i--;
                    }
                    else
                    {
                        // Every target item with a matching MergeIndex is tried, but the first
                        // match takes all of the source's entries, so later matches get none. The
                        // casts require both items to be ToolStripMenuItem; otherwise the
                        // exception ends the merge, with items moved before it staying moved.
                        for (int j = 0; j < ToMenu.Items.Count; j++)
                        {
                            ToolStripItem tsi1 = ToMenu.Items[j];
                            if (tsi1.MergeIndex == tsi.MergeIndex)
                            {
                                // Add takes each entry out of the source, so the first one left is moved each time.
                                while (((ToolStripMenuItem)tsi).DropDownItems.Count > 0)
                                    ((ToolStripMenuItem)tsi1).DropDownItems.Add(((ToolStripMenuItem)tsi).DropDownItems[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Log.Write("MergeMenus error: " + err.Message);
            }
        }

        /// <summary>
        /// Gives the current profile's non-group plugin files dates one month apart in list order,
        /// so their file times follow the profile order. Returns true even when some files do not
        /// exist, since SetFileDate skips them.
        /// </summary>
        public static bool UpdateFilesDates()
        {
            try
            {

                FileFormat[] Plugins = XMLCurrentProfilePlugins;

                if (Plugins == null) return false;

                // Months starts at the full row count, group rows included, but only non-group
                // rows use one. Example: rows Group, a, b, c get a at 4 months ago, b at 3 and c
                // at 2.
                int Months = Plugins.Length;
                System.DateTime NewDate;

                for (int i = 0; i < Plugins.Length; i++)
                {
                    if (!Plugins[i].IsGroup)
                    {
                        NewDate = System.DateTime.Now.AddMonths(-Months);
                        Months--;

                        Functions.SetFileDate(OblivionOptions.DataPath + Plugins[i].FileName, NewDate);
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                Log.Write("UpdateFilesDates error: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the checked, non-group plugin names of the current profile to the game's plugins
        /// file, one per line, in profile order. An empty list sets LastMessage and returns false
        /// without touching the file.
        /// </summary>
        public static bool SavePluginsFile()
        {
            try
            {
                string PluginsFilePath = OblivionOptions.PluginsFilePath;

                FileFormat[] Plugins = Functions.XMLCurrentProfilePlugins;

                if (Plugins == null || Plugins.Length == 0)
                {
                    Functions.LastMessage = "Список плагинов пустой!";
                    return false;
                }

                // append is false, so the file is overwritten; this StreamWriter constructor
                // writes UTF-8 without a byte order mark.
                var w = new System.IO.StreamWriter(PluginsFilePath, false);

                for (int i = 0; i < Plugins.Length; i++)
                {
                    if (!Plugins[i].IsGroup && Plugins[i].Checked) w.WriteLine(Plugins[i].FileName);
                }

                w.Close();

                return true;
            }
            catch (Exception err)
            {
                Log.Write("SavePluginsFile error: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Wraps a group name in Main.GroupFormat, where "{0}" marks the name; example: format "[
        /// {0} ]" and "Weapons" give "[ Weapons ]".
        /// </summary>
        public static string GetGroupInFormat(string GroupName)
        {
            return String.Format(Main.GroupFormat, GroupName);
        }

        /// <summary>
        /// Same wrapping with a caller-supplied format instead of Main.GroupFormat.
        /// </summary>
        public static string GetGroupInFormat(string GroupName, string Format)
        {
            return String.Format(Format, GroupName);
        }

        /// <summary>
        /// Reverses GetGroupInFormat by cutting the name out of the formatted text, using only the
        /// format's length and the position of "{0}". Returns "" for empty input or on any error.
        /// </summary>
        public static string GetGroupOutFormat(string GroupName)
        {
            try
            {
                if (GroupName.Equals("")) return "";

                int j = 0, i1 = 0;

                // Counts the "{0}" placeholders: IndexOf returns -1 once none are left, the
                // increment turns that into 0 and ends the loop, and the extra count is removed
                // afterwards. For "[ {0} ]": index 2 gives i1 3 and j 1; no further match gives i1
                // 0 and j 2; j becomes 1. A format without "{0}" gives j 0, and the division below
                // then throws, so the result is "".
                do
                {
                    i1 = Main.GroupFormat.IndexOf("{0}", i1);
                    i1++;
                    j++;
                }
                while (i1 != 0);
                j--;

                // Worked example for format "[ {0} ]" of length 7 and text "[ Weapons ]" of length
                // 11: the fixed text is 7 - 3 = 4 characters, the name is (11 - 4) / 1 = 7
                // characters, and it starts where "{0}" starts, at 2, giving "Weapons".
                int PlusLength = Main.GroupFormat.Length - 3 * j;

                int NameLen = (GroupName.Length - PlusLength) / j;

                return GroupName.Substring(Main.GroupFormat.IndexOf("{0}", 0),
                                       NameLen);
            }
            catch (Exception err)
            {
                Log.Write(err);
                return "";
            }
        }

        /// <summary>
        /// Wraps a plugin name in Main.PluginInGroupFormat, where "{0}" marks the name.
        /// </summary>
        public static string GetPluginInGroupFormat(string PluginName)
        {
            return String.Format(Main.PluginInGroupFormat, PluginName);
        }

        /// <summary>
        /// Same wrapping with a caller-supplied format.
        /// </summary>
        public static string GetPluginInGroupFormat(string PluginName, string Format)
        {
            return String.Format(Format, PluginName);
        }

        /// <summary>
        /// Reverses GetPluginInGroupFormat the same way GetGroupOutFormat does: it counts the "{0}"
        /// placeholders, subtracts the format's fixed text from the length, and cuts the name out
        /// at the first placeholder's position. A format without "{0}" makes the division throw,
        /// giving "".
        /// </summary>
        public static string GetPluginOutGroupFormat(string GroupPluginName)
        {
            try
            {

                if (GroupPluginName.Equals("")) return "";

                int j = 0, i1 = 0;

                do
                {
                    i1 = Main.PluginInGroupFormat.IndexOf("{0}", i1);
                    i1++;
                    j++;
                }
                while (i1 != 0);
                j--;

                int PlusLength = Main.PluginInGroupFormat.Length - 3 * j;

                int NameLen = (GroupPluginName.Length - PlusLength) / j;

                return GroupPluginName.Substring(Main.PluginInGroupFormat.IndexOf("{0}", 0),
                                      NameLen);
            }
            catch (Exception err)
            {
                Log.Write(err);
                return "";
            }
        }

        /// <summary>
        /// A list item with no Tag has its text returned unchanged; an item with a Tag has its text
        /// decoded through the plugin-in-group format.
        /// </summary>
        public static string GetPluginOutGroupFormat(ListViewItem PluginItem)
        {
            try
            {
                if (PluginItem.Tag == null) return PluginItem.Text;
                return GetPluginOutGroupFormat(PluginItem.Text);

            }
            catch (Exception err)
            {
                Log.Write(err);
                return "";
            }

        }

        /// <summary>
        /// Copies the live config to a timestamped file in the Backup folder. The timestamp has
        /// one-second resolution, so two backups within the same second make the copy throw; the
        /// error is logged and the flag cleared, so later loads and saves use the live config.
        /// </summary>
        public static void BackupSteps()
        {
            try
            {
                // Nothing is backed up while no profile is selected.
                if (Main.Profile.Equals("")) return;

                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Backup\\";

                if (!System.IO.Directory.Exists(Path)) System.IO.Directory.CreateDirectory(Path);

                Main.IsStepsActions = true;
                // The name is built from the current time down to the second, year first, so
                // backup names sort in time order.
                Main.StepPath = Path + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".config";

                // The copy does not overwrite. When there is no live config nothing is copied, yet
                // the message below still reports the path.
                if (File.Exists(Application.ExecutablePath + ".config")) File.Copy(Application.ExecutablePath + ".config", Main.StepPath);
                Main.IsStepsActions = false;

                MessageBox.Show(Main.MainForm, "Настройки сохранены в \"" + Main.StepPath + "\"");
            }
            catch (Exception err)
            {
                Main.IsStepsActions = false;
                Log.Write("Backup error: " + err.Message);
            }
        }

        /// <summary>
        /// Replaces the live config with the given snapshot or backup file and reloads the parts of
        /// the main form that depend on it. Does nothing but log when the file is missing or no
        /// profile is selected.
        /// </summary>
        public static void LoadStep(string BackupFile)
        {
            try
            {
                if (!System.IO.File.Exists(BackupFile))
                {
                    Log.Write("Файл \"" + BackupFile + "\" не найден!");
                    return;
                }

                if (Main.Profile.Equals(""))
                {
                    Log.Write("Не выбран профиль!");
                    return;
                }

                // While the flag is raised with StepPath set to the chosen file, any LoadDocument
                // or SaveDocument call made during ProfileChanged works on that file rather than
                // on the live config.
                Main.IsStepsActions = true;
                Main.StepPath = BackupFile;

                // Overwrite is true, so the live config is replaced. This copy does not go through
                // SaveDocument, so it records no new step.
                File.Copy(BackupFile, Application.ExecutablePath + ".config", true);

                if (Main.MainForm.MCP != null) Main.MainForm.MCP.ProfileChanged();

                Main.IsStepsActions = false;

                // IsStepsAction is raised by UndoStep and RedoStep, so the confirmation only shows
                // when a backup is loaded directly.
                if (!IsStepsAction)
                    MessageBox.Show(Main.MainForm, "Настройки загружены");

                Main.MainForm.LoadPrograms();
                Main.MainForm.LoadToolsPrograms();
            }
            catch (Exception err)
            {
                Main.IsStepsActions = false;
                Log.Write("LoadStep error: " + err.Message);
            }
        }

        /// <summary>
        /// Undo cursor over the sorted step files: -1 means the newest file is the current state
        /// and there is nothing to redo, -2 means the oldest file, index 0, is loaded and there is
        /// nothing to undo, and any other value is the index of the loaded file.
        /// </summary>
        private static int _LastLoadedStep = -1;
        private static int LastLoadedStep
        {
            // Setting the cursor also updates the main form's undo and redo buttons, so it can
            // only be set once Main.MainForm exists.
            set
            {
                _LastLoadedStep = value;

                Main.MainForm.tssbtnRedo.Enabled = true;
                Main.MainForm.tssbtnUndo.Enabled = true;
                if (_LastLoadedStep == -1) Main.MainForm.tssbtnRedo.Enabled = false;
                if (_LastLoadedStep == -2) Main.MainForm.tssbtnUndo.Enabled = false;
            }

            get
            {
                return _LastLoadedStep;
            }
        }

        /// <summary>
        /// Orders step files by their number: 2.config comes before 10.config.
        /// </summary>
        private static int CompareSteps(string A, string B)
        {
            // All step paths share the folder prefix, so a length difference comes only from the
            // number of digits, and equal lengths compare ordinally, which for digit strings of
            // the same length is numeric order: "9.config" sorts before "10.config", and "12"
            // before "21".
            return A.Length != B.Length ? A.Length - B.Length : string.CompareOrdinal(A, B);
        }

        /// <summary>
        /// When false, SaveDocument writes the config without recording an undo snapshot.
        /// </summary>
        public static bool IsNeedSaveStep = true;
        /// <summary>
        /// Called after every SaveDocument. It snapshots the launcher config as the newest numbered
        /// step and trims older steps so that at most SaveStepsCount + 1 are kept. Saving always
        /// resets the cursor to -1, and a save after an undo drops the steps after the loaded one.
        /// </summary>
        public static void SaveStep()
        {
            try
            {
                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Steps\\";

                if (!System.IO.Directory.Exists(Path)) System.IO.Directory.CreateDirectory(Path);

                // Directory.GetFiles gives no guaranteed order, so the files are sorted by step
                // number, which the numbering below relies on: 2.config comes before 10.config.
                string[] Files = System.IO.Directory.GetFiles(Path, "*.config");
                Array.Sort(Files, CompareSteps);

                // A new save makes any later steps unreachable: they are deleted, and the cursor
                // goes back to "newest".
                if (LastLoadedStep != -1)
                {
                    // -2 marks that the oldest file, index 0, is loaded. Example: five files with
                    // the cursor at 2 delete the files at indexes 3 and 4 and keep three, so the
                    // new snapshot becomes step 4.
                    int Loaded = (LastLoadedStep == -2 ? 0 : LastLoadedStep);
                    for (int i = Loaded + 1; i < Files.Length; i++)
                        System.IO.File.Delete(Files[i]);
                    Array.Resize(ref Files, Math.Min(Files.Length, Loaded + 1));
                }
                LastLoadedStep = -1;

                int NewStep = 1;

                // The folder is full. The oldest files are deleted and the newest SaveStepsCount
                // are renamed to 1 to SaveStepsCount in order, then the new step takes slot
                // SaveStepsCount + 1. Example: with SaveStepsCount 3 and 6 files, files 1 to 3 are
                // deleted, and files 4 to 6 are moved to names 1 to 3.
                if (Files.Length >= Main.SaveStepsCount + 1)
                {
                    for (int i = 0; i < Files.Length - Main.SaveStepsCount; i++)
                    {
                        System.IO.File.Delete(Files[i]);
                    }
                    for (int i = 0; i < Main.SaveStepsCount; i++)
                    {
                        // Each file moves to a lower name, one already deleted or moved.
                        System.IO.File.Move(Files[Files.Length - Main.SaveStepsCount + i], Path + (i + 1).ToString() + ".config");
                    }
                    NewStep = Main.SaveStepsCount + 1;
                }
                else
                {
                    // Below the limit the new step simply follows the last one; example: three
                    // files give 4.config.
                    NewStep = Files.Length + 1;
                }

                // StepPath now names the new snapshot; LoadDocument and SaveDocument follow it
                // only while Main.IsStepsActions is true.
                Main.StepPath = Path + NewStep.ToString() + ".config";

                if (File.Exists(Application.ExecutablePath + ".config"))
                    File.Copy(Application.ExecutablePath + ".config", Main.StepPath, true);

                // The dropdowns are rebuilt once the new file is written, as after a redo.
                FillUndoRedoButtonsDropDownForCurrentStep();
            }
            catch (Exception err)
            {
                Log.Write("SaveStep error: " + err.Message);
            }
        }

        /// <summary>
        /// Rebuilds the undo and redo drop-down lists from the files in the Steps folder and the
        /// cursor. Each item's text starts with its step count, which the click handlers parse
        /// back.
        /// </summary>
        private static void FillUndoRedoButtonsDropDownForCurrentStep()
        {
            try
            {

                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Steps\\";

                if (!System.IO.Directory.Exists(Path)) System.IO.Directory.CreateDirectory(Path);

                string[] Files = System.IO.Directory.GetFiles(Path, "*.config");
                Array.Sort(Files, CompareSteps);

                // Both lists are cleared and rebuilt on every call, so they never hold stale
                // counts.
                Main.MainForm.tssbtnUndo.DropDownItems.Clear();

                int FilesCount = 0;
                // At the newest state, the newest file is the current state, so every other file
                // is a step back, capped at SaveStepsCount. After an undo, it equals the index of
                // the loaded step.
                if (LastLoadedStep == -1) FilesCount = Math.Min(Files.Length - 1, Main.SaveStepsCount);
                else FilesCount = LastLoadedStep;

                // Each item is inserted at the top, so the list reads 1, 2, ... FilesCount from
                // the top down; example: FilesCount 3 gives items for 1, 2 and 3 steps back in
                // that order. With the cursor at -2 the count is negative and no undo items are
                // made.
                for (int i = 0; i < FilesCount; i++)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Text = (FilesCount - i).ToString() + " " + GetStepWordFromNumber(FilesCount - i) + " назад";
                    tsmi.Click += new EventHandler(tsmi_ClickUndo);
                    Main.MainForm.tssbtnUndo.DropDownItems.Insert(0, tsmi);
                }


                Main.MainForm.tssbtnRedo.DropDownItems.Clear();
                // At the newest state there is nothing to redo, so the redo list stays empty.
                if (LastLoadedStep == -1) return;

                // One redo item per file after the loaded one, up to SaveStepsCount + 1 files;
                // example: five files with the cursor at 2 give items for 1 and 2 steps forward.
                FilesCount = Math.Min(Files.Length, Main.SaveStepsCount + 1);
                int cur = (LastLoadedStep == -2 ? 0 : LastLoadedStep);

                for (int i = cur + 1; i < FilesCount; i++)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Text = (i - cur).ToString() + " " + GetStepWordFromNumber(i - cur) + " вперед";
                    tsmi.Click += new EventHandler(tsmi_ClickRedo);
                    Main.MainForm.tssbtnRedo.DropDownItems.Add(tsmi);
                }

            }
            catch (Exception err)
            {
                Log.Write(err);
            }
        }

        private static void tsmi_ClickUndo(object sender, EventArgs e)
        {
            try
            {
                // The number before the first space of the menu text, for example "12 ..." is 12.
                int HowManySteps = int.Parse(((ToolStripItem)sender).Text.Split(' ')[0]);
                // From the newest state, undo counts back from the newest step file, as UndoStep
                // does.
                if (LastLoadedStep == -1) LastLoadedStep = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Steps\\", "*.config").Length - 1;
                // The adjustment leaves UndoStep to take the last step back. Example: at the
                // newest state with five files the cursor becomes 4; choosing 3 sets it to 4 - 2 =
                // 2, and UndoStep loads index 1 and leaves the cursor at 1, three steps back from
                // 4.
                LastLoadedStep -= HowManySteps - 1;
                UndoStep();
            }
            catch (Exception err)
            {
                Log.Write(err);
            }
        }

        private static void tsmi_ClickRedo(object sender, EventArgs e)
        {
            try
            {
                // Parses the count from the item text, as the undo handler does.
                int HowManySteps = int.Parse(((ToolStripItem)sender).Text.Split(' ')[0]);
                if (LastLoadedStep == -2) LastLoadedStep = 0;
                // As with undo, RedoStep takes the last step. Example: cursor 1 and choosing 2
                // give 1 + 1 = 2; RedoStep then loads index 3 and the cursor ends at 3, two steps
                // forward.
                LastLoadedStep += HowManySteps - 1;
                RedoStep();
            }
            catch (Exception err)
            {
                Log.Write(err);
            }
        }

        /// <summary>
        /// Picks the Russian word for "step" in the form the number needs, using only its last
        /// digit: 1 gives the first form, 2 to 4 the second, 0 and 5 to 9 the third. Because only
        /// the last digit counts, 11 gets the form of 1 and 12 the form of 2.
        /// </summary>
        private static string GetStepWordFromNumber(int StepNumber)
        {
            try
            {
                string Steps = StepNumber.ToString();

                int m = int.Parse(Steps.Substring(Steps.Length - 1, 1));
                switch (m)
                {
                    case 1:
                        Steps = "шаг";
                        break;
                    case 2: case 3: case 4:
                        Steps = "шага";
                        break;
                    case 0: case 5: case 6: case 7: case 8: case 9:
                        Steps = "шагов";
                        break;
                }

                return Steps;
            }
            catch (Exception err)
            {
                Log.Write(err);
            }
            return "";
        }

        /// <summary>
        /// Raised while UndoStep or RedoStep call LoadStep, to hold back LoadStep's confirmation
        /// message.
        /// </summary>
        static private bool IsStepsAction = false;


        /// <summary>
        /// Loads the snapshot one before the current one and moves the cursor back. Does nothing
        /// without a Steps folder or step files, and shows a "no more undo" message when the oldest
        /// step is already loaded.
        /// </summary>
        public static void UndoStep()
        {
            try
            {

                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Steps\\";

                if (!System.IO.Directory.Exists(Path)) return;

                string[] Files = System.IO.Directory.GetFiles(Path, "*.config");
                if (Files.Length == 0) return;
                Array.Sort(Files, CompareSteps);

                if (LastLoadedStep == -2)
                {
                    MessageBox.Show(Main.MainForm, "Больше шагов UNDO нет.");
                    return;
                }

                // From the newest state the cursor first points at the last file, which holds the
                // current state, so the first undo loads the file before it.
                if (LastLoadedStep == -1) LastLoadedStep = Files.Length - 1;


                IsStepsAction = true;

                // Files are indexed by the cursor, which relies on their being sorted in step
                // order.
                LoadStep(Files[LastLoadedStep - 1]);

                // Reaching index 0 is stored as -2, the marker that disables the undo button.
                LastLoadedStep--;

                if (LastLoadedStep == 0) LastLoadedStep = -2;

                IsStepsAction = false;

                FillUndoRedoButtonsDropDownForCurrentStep();

            }
            catch (Exception err)
            {
                Log.Write(err);
            }
        }

        /// <summary>
        /// Loads the snapshot after the current one and moves the cursor forward, then reloads the
        /// program lists. Does nothing at the newest state, where the cursor is -1.
        /// </summary>
        public static void RedoStep()
        {
            try
            {

                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Steps\\";

                if (!System.IO.Directory.Exists(Path)) return;

                string[] Files = System.IO.Directory.GetFiles(Path, "*.config");
                if (Files.Length == 0) return;
                Array.Sort(Files, CompareSteps);

                // -2 is the marker for index 0, so it is turned back into the index before moving
                // on.
                if (LastLoadedStep == -2) LastLoadedStep = 0;
                if (LastLoadedStep == -1) return;

                IsStepsAction = true;

                LoadStep(Files[LastLoadedStep + 1]);
                LastLoadedStep++;

                // Loading the last file means the live config again matches the newest snapshot,
                // so the cursor returns to -1; example: five files with the cursor at 3 load index
                // 4 and end at -1.
                if (LastLoadedStep + 1 >= Files.Length)
                    LastLoadedStep = -1;

                IsStepsAction = false;

                FillUndoRedoButtonsDropDownForCurrentStep();

                Main.MainForm.LoadPrograms();
                Main.MainForm.LoadToolsPrograms();
            }
            catch (Exception err)
            {
                Log.Write(err);
            }
        }
    }
}
