using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace FileManager
{
    /// <summary>
    /// Codes and limits shared by the project files and the screens.
    /// </summary>
    public static class FileManagerUtil
    {
        public const string Relay1Default = "RELAY1";
        public const string Relay2Default = "RELAY2";
        public const string Relay3Default = "RELAY3";
        public const string Relay4Default = "RELAY4";
        public const string Relay5Default = "RELAY5";
        public const int RelayCount = 5;

        public const int PlaylistCMStart = 1;
        public const int PlaylistCMEnd = 499;
        public const int PlaylistBGMStart = 501;
        public const int PlaylistBGMEnd = 999;
        public const int EndlessCount = 0;
        public const int IntTimeLessRepCount = 1;
        /// <summary>The one control-input row (1-based) that may hold proofreading.</summary>
        public const int ProofreadingControlIPRow = 6;
        public const int MaxNoUse = 99;

        public const string ControlInputSec = "EXT";
        public const string FunctionKeySec = "FUNCTION";
        public const string SchdRoot = "SCHEDULE";
        public const string NoUseSection = "NOUSE";
        public const string NoUseNumKey = "NUM";

        public const string None = "NONE";
        public const string Make = "MAKE";
        public const string PatternType = "PATTERN";
        public const string CM = "CM";
        public const string BGM = "BGM";
        public const string Fade = "FADE";
        public const string CMStop = "CMSTOP";
        public const string BGMStop = "BGMSTOP";
        public const string RelayStop = "RELAYSTOP";
        public const string PatternStop = "PATTERNSTOP";
        public const string ProofReading = "PROOF";
        public const string Recording = "REC";
        public const string Deletion = "DEL";

        public const string ContMode = "CONT";
        public const string StepMode = "STEP";
        public const string DayMode = "DAY";
        public const string ShuffleOn = "ON";
        public const string ShuffleOff = "OFF";
        public const string EmergencyOn = "ON";
        public const string EmergencyOff = "OFF";
    }

    /// <summary>
    /// An INI-style text file: [CATEGORY] lines, each followed by its key=value lines, kept in
    /// file order. A missing file reads as empty; Save writes the whole file.
    /// </summary>
    public class IniData
    {
        private readonly string _path;
        private readonly List<string> _categories = new List<string>();
        private readonly List<List<KeyValuePair<string, string>>> _entries = new List<List<KeyValuePair<string, string>>>();

        public IniData(string path)
        {
            _path = path;

            if (!File.Exists(path))
            {
                return;
            }

            List<KeyValuePair<string, string>> current = null;

            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                int equals = line.IndexOf('=');

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    AddCategory(line.Substring(1, line.Length - 2));
                    current = _entries[_categories.Count - 1];
                }
                else if (current != null && equals > 0)
                {
                    current.Add(new KeyValuePair<string, string>(line.Substring(0, equals), line.Substring(equals + 1)));
                }
            }
        }

        /// <summary>
        /// The keys of a category in file order, or null when the category is absent.
        /// </summary>
        public string[] GetKeys(string category)
        {
            int index = _categories.IndexOf(category);

            if (index < 0)
            {
                return null;
            }

            return _entries[index].ConvertAll(entry => entry.Key).ToArray();
        }

        public string GetValue(int categoryIndex, int keyIndex)
        {
            return _entries[categoryIndex][keyIndex].Value;
        }

        /// <summary>
        /// The value of a key, or null when the category or the key is absent.
        /// </summary>
        public string GetValue(string category, string key)
        {
            int index = _categories.IndexOf(category);

            if (index >= 0)
            {
                foreach (KeyValuePair<string, string> entry in _entries[index])
                {
                    if (entry.Key == key)
                    {
                        return entry.Value;
                    }
                }
            }

            return null;
        }

        public bool ContainsCategory(string category)
        {
            return _categories.Contains(category);
        }

        /// <summary>
        /// The categories in file order.
        /// </summary>
        public string[] GetCategories()
        {
            return _categories.ToArray();
        }

        public void AddCategory(string category)
        {
            if (!ContainsCategory(category))
            {
                _categories.Add(category);
                _entries.Add(new List<KeyValuePair<string, string>>());
            }
        }

        public void DeleteCategory(string category)
        {
            int index = _categories.IndexOf(category);

            if (index >= 0)
            {
                _categories.RemoveAt(index);
                _entries.RemoveAt(index);
            }
        }

        /// <summary>
        /// Sets a key's value: an existing key keeps its place, a new one is appended, and a
        /// missing category is added.
        /// </summary>
        public void AddValue(string category, string key, string value)
        {
            AddCategory(category);
            List<KeyValuePair<string, string>> entries = _entries[_categories.IndexOf(category)];
            KeyValuePair<string, string> newEntry = new KeyValuePair<string, string>(key, value ?? String.Empty);
            int index = entries.FindIndex(entry => entry.Key == key);

            if (index >= 0)
            {
                entries[index] = newEntry;
            }
            else
            {
                entries.Add(newEntry);
            }
        }

        public void Save()
        {
            StringBuilder text = new StringBuilder();

            for (int index = 0; index < _categories.Count; index++)
            {
                text.Append('[').Append(_categories[index]).Append(']').AppendLine();

                foreach (KeyValuePair<string, string> entry in _entries[index])
                {
                    text.Append(entry.Key).Append('=').Append(entry.Value).AppendLine();
                }

                text.AppendLine();
            }

            File.WriteAllText(_path, text.ToString(), new UTF8Encoding(false));
        }
    }

    /// <summary>
    /// setup.ini: relay names and device settings, all in the SETUP category. An absent name
    /// reads null and an absent number reads 0.
    /// </summary>
    public class SetUpFile
    {
        private const string _category = "SETUP";
        private readonly IniData _data;

        public SetUpFile(string projectFolder)
        {
            _data = new IniData(Path.Combine(projectFolder, "setup.ini"));
        }

        public string RY1Name { get { return _data.GetValue(_category, "RY1Name"); } set { Set(value); } }
        public string RY2Name { get { return _data.GetValue(_category, "RY2Name"); } set { Set(value); } }
        public string RY3Name { get { return _data.GetValue(_category, "RY3Name"); } set { Set(value); } }
        public string RY4Name { get { return _data.GetValue(_category, "RY4Name"); } set { Set(value); } }
        public string RY5Name { get { return _data.GetValue(_category, "RY5Name"); } set { Set(value); } }

        public byte LCDBackLightSetting { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte AutoStartSetting { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte BGMSyncOutputMode { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte CMSyncOutputMode { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte BGMBlankInterval { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte CMBlankInterval { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte PrioritySoundSource { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte AmpSyncTime { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte ExternalInputLevel { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        /// <summary>Kept in setup.ini under the key FadoIncarb.</summary>
        public byte FadeInCurve { get { return (byte)GetNumber("FadoIncarb"); } set { Set(value.ToString(), "FadoIncarb"); } }
        public byte FadeOutCurve { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public byte MixingLevel { get { return (byte)GetNumber(); } set { Set(value.ToString()); } }
        public ushort BGMSyncOutputTime { get { return GetNumber(); } set { Set(value.ToString()); } }
        public ushort CMSyncOutputTime { get { return GetNumber(); } set { Set(value.ToString()); } }

        public void Save()
        {
            _data.Save();
        }

        private ushort GetNumber([CallerMemberName] string key = null)
        {
            ushort number;
            ushort.TryParse(_data.GetValue(_category, key), out number);
            return number;
        }

        private void Set(string value, [CallerMemberName] string key = null)
        {
            _data.AddValue(_category, key, value);
        }
    }

    /// <summary>
    /// key.ini: one category per key (EXT1 to EXT6, FUNCTION1 to FUNCTION4).
    /// </summary>
    public class KeyFile
    {
        private static readonly string[] _keys = { "TYPE", "NAME", "OPERATION", "REPEAT", "INTERVAL", "SHUFFLE", "EMERGENCY" };
        private readonly IniData _data;

        public KeyFile(string projectFolder)
        {
            _data = new IniData(Path.Combine(projectFolder, "key.ini"));
        }

        public void SetKeySettings(string section, string type, string name, string operation, string repeatFreq, string intervalTime, string shuffle, string emergency)
        {
            string[] values = { type, name, operation, repeatFreq, intervalTime, shuffle, emergency };

            for (int index = 0; index < _keys.Length; index++)
            {
                _data.AddValue(section, _keys[index], values[index]);
            }
        }

        /// <summary>
        /// False, with the arguments untouched, when the section is absent or has no type. Absent
        /// values read as empty strings.
        /// </summary>
        public bool ReadKeySettings(string section, ref string type, ref string name, ref string operation, ref string repeatFreq, ref string intervalTime, ref string shuffle, ref string emergency)
        {
            string[] values = new string[_keys.Length];

            for (int index = 0; index < _keys.Length; index++)
            {
                values[index] = _data.GetValue(section, _keys[index]) ?? String.Empty;
            }

            if (values[0].Length == 0)
            {
                return false;
            }

            type = values[0];
            name = values[1];
            operation = values[2];
            repeatFreq = values[3];
            intervalTime = values[4];
            shuffle = values[5];
            emergency = values[6];
            return true;
        }

        public void Save()
        {
            _data.Save();
        }
    }

    /// <summary>
    /// schedule.ini: the SCHEDULE category, each value naming a pattern.
    /// </summary>
    public class ScheduleFile
    {
        public readonly IniData Schedule;

        public ScheduleFile(string projectFolder)
        {
            Schedule = new IniData(Path.Combine(projectFolder, "schedule.ini"));
        }
    }

    /// <summary>
    /// pattern.ini: one category per pattern, and the NOUSE category of unused patterns.
    /// </summary>
    public class PatternFile
    {
        public readonly IniData Patterns;

        public PatternFile(string projectFolder)
        {
            Patterns = new IniData(Path.Combine(projectFolder, "pattern.ini"));
        }

        /// <summary>
        /// The pattern names in file order, NOUSE left out.
        /// </summary>
        public ArrayList GetPatternNames()
        {
            ArrayList names = new ArrayList(Patterns.GetCategories());
            names.Remove(FileManagerUtil.NoUseSection);
            return names;
        }

        /// <summary>
        /// A step of a pattern, or null when the pattern has no such step. The step's key is its
        /// number and its value is "start,end,activation,replayCount,repeatInterval,shuffle,
        /// storeEndTime", storeEndTime being 1 or 0; missing fields read as empty.
        /// </summary>
        public StepData GetStep(string pattern, int stepNo)
        {
            string value = Patterns.GetValue(pattern, stepNo.ToString());

            if (value == null)
            {
                return null;
            }

            string[] fields = value.Split(',');
            Array.Resize(ref fields, 7);
            StepData step = new StepData();
            step.StartTime = fields[0] ?? String.Empty;
            step.StartTimeClk = PatternClock.Parse(step.StartTime) ?? new PatternClock();
            step.EndTime = fields[1] ?? String.Empty;
            step.EndTimeClk = PatternClock.Parse(step.EndTime);
            step.Activation = fields[2] ?? String.Empty;
            step.ReplayCnt = fields[3] ?? String.Empty;
            step.RepeatInterval = fields[4] ?? String.Empty;
            step.Shuffle = fields[5] ?? String.Empty;
            step.StoreEndTime = fields[6] == "1";
            return step;
        }

        /// <summary>
        /// Writes a step into its pattern, adding the pattern when absent. Save writes the file.
        /// </summary>
        public void SetStep(string pattern, int stepNo, StepData step)
        {
            Patterns.AddValue(pattern, stepNo.ToString(), String.Join(",", step.StartTime, step.EndTime, step.Activation,
                step.ReplayCnt, step.RepeatInterval, step.Shuffle, step.StoreEndTime ? "1" : "0"));
        }

        public void Save()
        {
            Patterns.Save();
        }
    }

    /// <summary>
    /// The project's playlists.
    /// </summary>
    public class PlFile
    {
    }
}
