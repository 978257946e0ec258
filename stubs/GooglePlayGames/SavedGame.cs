// Stand-in for the Google Play Games plugin's saved games: each slot is a file under
// persistentDataPath/SavedGames (its played time and description beside it in <name>.meta).
// Callbacks run later, after a frame's Update (Later below), not inside the call. Not the plugin; see README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Only three of the plugin's request statuses exist here, so no call in this stub ever answers
    /// with a timeout or an internal error.
    /// </summary>
    public enum SavedGameRequestStatus { Success = 1, AuthenticationError = -3, BadInputError = -4 }

    public enum ConflictResolutionStrategy { UseLongestPlaytime }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
        TimeSpan TotalTimePlayed { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        string description;
        TimeSpan? playedTime;

        public bool IsDescriptionUpdated { get { return description != null; } }
        public string UpdatedDescription { get { return description; } }
        public TimeSpan? UpdatedPlayedTime { get { return playedTime; } }

        public struct Builder
        {
            string description;
            TimeSpan? playedTime;

            public Builder WithUpdatedDescription(string description) { this.description = description; return this; }
            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime) { playedTime = newPlayedTime; return this; }
            public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate { description = description, playedTime = playedTime }; }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);
    }

    class SlotMetadata : ISavedGameMetadata
    {
        public bool IsOpen { get; set; }
        public string Filename { get; set; }
        public string Description { get; set; }
        public TimeSpan TotalTimePlayed { get; set; }
    }

    /// <summary>
    /// Every call needs the player signed in (else AuthenticationError). Opening a slot that was never
    /// written succeeds with empty data, as the service makes a new slot. A commit needs metadata from
    /// an open that has not been committed yet (else BadInputError), and closes it.
    /// </summary>
    class FileSavedGameClient : ISavedGameClient
    {
        static readonly Regex ValidName = new Regex(@"^[a-zA-Z0-9\-._~]{1,100}$");

        static string PathOf(string name)
        {
            string dir = Path.Combine(Application.persistentDataPath, "SavedGames");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        static SlotMetadata Load(string name)
        {
            string file = PathOf(name);
            var m = new SlotMetadata { IsOpen = true, Filename = name, Description = "" };
            if (File.Exists(file + ".meta"))
            {
                string[] lines = File.ReadAllLines(file + ".meta");
                m.TotalTimePlayed = TimeSpan.FromTicks(long.Parse(lines[0]));
                m.Description = lines.Length > 1 ? lines[1] : "";
            }
            return m;
        }

        // The service answers later: each callback runs after the frame's Update, not inside the call.
        static readonly List<Action> answers = new List<Action>();
        static FileSavedGameClient() { Engine.AfterUpdate += Answer; Engine.Resetting += answers.Clear; }
        static void Later(Action answer) { answers.Add(answer); }
        static void Answer()
        {
            Action[] now = answers.ToArray();
            answers.Clear();
            foreach (Action a in now) a();
        }

        /// <summary>
        /// The source and resolution strategy are ignored: each slot has one copy on disk, so
        /// nothing ever conflicts and nothing is read from a network.
        /// </summary>
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
        {
            if (!PlayGamesPlatform.signedIn) { Later(() => completedCallback(SavedGameRequestStatus.AuthenticationError, null)); return; }
            if (filename == null || !ValidName.IsMatch(filename)) { Later(() => completedCallback(SavedGameRequestStatus.BadInputError, null)); return; }
            Later(() => completedCallback(SavedGameRequestStatus.Success, Load(filename)));
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            if (!PlayGamesPlatform.signedIn) { Later(() => completedCallback(SavedGameRequestStatus.AuthenticationError, null)); return; }
            if (metadata == null || !metadata.IsOpen) { Later(() => completedCallback(SavedGameRequestStatus.BadInputError, null)); return; }
            string file = PathOf(metadata.Filename);
            Later(() => completedCallback(SavedGameRequestStatus.Success, File.Exists(file) ? File.ReadAllBytes(file) : new byte[0]));
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
        {
            if (!PlayGamesPlatform.signedIn) { Later(() => completedCallback(SavedGameRequestStatus.AuthenticationError, null)); return; }
            var open = metadata as SlotMetadata;
            if (open == null || !open.IsOpen || updatedBinaryData == null) { Later(() => completedCallback(SavedGameRequestStatus.BadInputError, null)); return; }
            open.IsOpen = false;
            string file = PathOf(open.Filename);
            // The slot's bytes and its .meta file are written during the call, before the callback
            // is queued, so a disk failure throws to the caller instead of arriving as a status.
            File.WriteAllBytes(file, updatedBinaryData);
            var saved = new SlotMetadata
            {
                Filename = open.Filename,
                Description = updateForMetadata.IsDescriptionUpdated ? updateForMetadata.UpdatedDescription : open.Description,
                TotalTimePlayed = updateForMetadata.UpdatedPlayedTime ?? open.TotalTimePlayed
            };
            File.WriteAllLines(file + ".meta", new[] { saved.TotalTimePlayed.Ticks.ToString(), saved.Description.Replace('\n', ' ') });
            Console.WriteLine("[GPGS] saved game " + open.Filename + " written (" + updatedBinaryData.Length + " bytes)");
            Later(() => completedCallback(SavedGameRequestStatus.Success, saved));
        }
    }
}
