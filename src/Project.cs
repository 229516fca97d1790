/*
 * Gives the screens one shared wrapper per project file, each created on its first request and
 * then returned unchanged. Screens that change a wrapper therefore see each other's unsaved edits,
 * and a wrapper's Save writes the changes that all of them made.
 */
using System;
using FileManager;

namespace TORNEVAN
{
    /// <summary>
    /// An open project: a folder of INI-style files, each loaded once when first asked for.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// The folder that each wrapper joins its own file name to.
        /// </summary>
        private readonly string _folder;
        private SetUpFile _setupFile;
        private KeyFile _keyFile;
        private PatternFile _patternFile;
        private ScheduleFile _scheduleFile;
        private PlFile _playlistFile;

        public Project(string folder)
        {
            _folder = folder;
        }

        public SetUpFile GetSetupFile()
        {
            // The file is read in the wrapper's constructor, so later changes on disk are not
            // picked up. A missing file gives an empty wrapper.
            if (_setupFile == null)
            {
                _setupFile = new SetUpFile(_folder);
            }
            return _setupFile;
        }

        public KeyFile GetKeyFile()
        {
            if (_keyFile == null)
            {
                _keyFile = new KeyFile(_folder);
            }
            return _keyFile;
        }

        public PatternFile GetPatternFile()
        {
            if (_patternFile == null)
            {
                _patternFile = new PatternFile(_folder);
            }
            return _patternFile;
        }

        public ScheduleFile GetScheduleFile()
        {
            if (_scheduleFile == null)
            {
                _scheduleFile = new ScheduleFile(_folder);
            }
            return _scheduleFile;
        }

        public PlFile GetPlaylistFile()
        {
            if (_playlistFile == null)
            {
                _playlistFile = new PlFile();
            }
            return _playlistFile;
        }
    }
}
