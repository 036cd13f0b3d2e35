/*
 * Implements a generic "recent files" menu item that keeps an ordered list of entries, each
 * pairing a path with parameters of type T. It shows them in its dropdown newest first and raises
 * FileSelect with the clicked entry. It also persists the list as a single-line XML string.
 * Deserialize attaches the CollectionChanged handler that rebuilds the dropdown, so AddEntry and
 * Clear change the visible menu only after Deserialize has run once. Until then the dropdown shows
 * a disabled placeholder and a Clear item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using BveTool.MotornoiseAudition;
using XmlSerializer = System.Xml.Serialization.XmlSerializer;

#pragma warning disable 1591

namespace BveTool {
    public class OpenRecentToolStripMenuItem<T> : ToolStripMenuItem where T : new() {
        private ToolStripSeparator separator = new ToolStripSeparator();
        private ToolStripMenuItem empty = new ToolStripMenuItem();
        private ToolStripMenuItem clear = new ToolStripMenuItem();

        private ObservableCollection<RecentFileEntry<T>> entries = new ObservableCollection<RecentFileEntry<T>>();

        /// <summary>
        /// Cap on stored entries; zero or less disables the cap.
        /// </summary>
        private int maxCount = 16;

        public event EventHandler<RecentFileEventArgs<RecentFileEntry<T>>> FileSelect;

        public OpenRecentToolStripMenuItem() {
            // An empty handler means FileSelect is never null when raised from a menu click.
            FileSelect += (s, e) => { };
            empty.Text = string.Format("({0})", Resources.TextRecentTsmiEmpty);
            empty.Enabled = false;
            clear.Text = Resources.TextRecentTsmiClear;
            clear.Click += (s, e) => Clear();

            this.DropDownItems.AddRange(new ToolStripItem[] { empty, separator, clear });
        }

        public void AddEntry(RecentFileEntry<T> entry) {
            if (entry == null) {
                return;
            }

            string path = entry.Path;
            if (!string.IsNullOrEmpty(path)) {
                // A path already present moves to the end, the newest position: adding b to [a, b,
                // c] gives [a, c, b]. Entries with a null or empty path are not added.
                List<string> currentPathList = entries.Select(e => e.Path).ToList();
                int previous = currentPathList.IndexOf(path);
                if (previous >= 0) {
                    entries.RemoveAt(previous);
                }
                entries.Add(entry);
            }

            // Only the single oldest entry is removed per call, which is enough when each call
            // adds at most one.
            if (maxCount > 0 && entries.Count > maxCount) {
                entries.RemoveAt(0);
            }
        }

        public RecentFileEntry<T> GetEntryFromPath(string path) {
            // Matching is exact and case-sensitive; an unknown path returns null.
            return entries.FirstOrDefault(entry => entry.Path == path);
        }

        public string Serialize() {
            var stringBuilder = new StringBuilder();
            var serializer = new XmlSerializer(typeof(ObservableCollection<RecentFileEntry<T>>));
            var settings = new XmlWriterSettings();

            // No indentation or line breaks, so the whole list serializes onto one line and can be
            // kept as a single settings string.
            settings.Indent = false;
            settings.NewLineHandling = NewLineHandling.None;

            using (var writer = XmlWriter.Create(stringBuilder, settings)) {
                serializer.Serialize(writer, entries);
                return stringBuilder.ToString();
            }
        }


        public void Deserialize(string text) {
            try {
                var serializer = new XmlSerializer(typeof(ObservableCollection<RecentFileEntry<T>>));
                using (var reader = new StringReader(text)) {
                    // A null deserialization result also becomes an empty list, so entries is
                    // never null afterwards.
                    entries = serializer.Deserialize(reader) as ObservableCollection<RecentFileEntry<T>> ?? new ObservableCollection<RecentFileEntry<T>>();
                }
            } catch {
                // Malformed or empty text yields an empty list rather than an exception.
                entries = new ObservableCollection<RecentFileEntry<T>>();
            } finally {

                // Attached in finally so that whichever collection ends up in entries, every later
                // change rebuilds the dropdown.
                entries.CollectionChanged += (sender, eventArgs) => Update();
                Update();
            }
        }

        private void Update() {
            // The dropdown is rebuilt from scratch each time, and the shared separator and Clear
            // items are re-added at the end.
            this.DropDownItems.Clear();

            if (entries.Count == 0) {
                this.DropDownItems.AddRange(new ToolStripItem[] { empty, separator, clear });
                return;
            }

            var items = new List<ToolStripMenuItem>();
            foreach (var entry in entries) {
                var item = new ToolStripMenuItem();
                item.Text = entry.Path;
                // Each menu item's handler captures its own entry from this iteration, so a click
                // reports the entry that item shows.
                item.Click += (s, e) => FileSelect(this, new RecentFileEventArgs<RecentFileEntry<T>>(entry));
                items.Add(item);
            }
            // Entries are stored oldest first, so reversing puts the most recently added file at
            // the top.
            items.Reverse();
            this.DropDownItems.AddRange(items.ToArray());
            this.DropDownItems.AddRange(new ToolStripItem[] { separator, clear });
        }

        private void Clear() {
            entries.Clear();
        }

        private void UpdateMenu() {
            var count = entries.Count;
        }

        private void InitializeComponent() {
            this.Text = "Open Recent";
        }
    }

    /// <summary>
    /// The parameterless constructor lets XmlSerializer create entries, and it starts Params as a
    /// new T so it is not null.
    /// </summary>
    public class RecentFileEntry<T> where T : new() {
        public string Path { get; set; }
        public T Params { get; set; }
        public RecentFileEntry() {
            Params = new T();
        }
    }


    public class RecentFileEventArgs<T> : EventArgs {
        public T Value { get; private set; }
        public RecentFileEventArgs(T value) {
            Value = value;
        }
    }

    /// <summary>
    /// A non-generic subclass that fixes T to SimulationOptions.
    /// </summary>
    public class OpenRecentToolStripMenuItemOld : OpenRecentToolStripMenuItem<SimulationOptions> {
    }
}
