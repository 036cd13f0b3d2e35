/*
 * Shows a live status window for motor noise audition: the current speed and acceleration, and one
 * list row per motor sound track with its pitch and volume at that speed. ReplaceListViewItems
 * builds the rows from the main object's sound paths; until it runs, the list is empty and update
 * only sets the labels. Each TickNotify from the main object calls update, which evaluates the
 * frequency and volume curves by track index and rewrites only rows whose values changed. Checking
 * or unchecking rows hands the unchecked track numbers back to the main object as its muted set,
 * and the context menu checks rows in bulk, plays a file or shows it in Explorer. Closing only
 * hides the window so it can be shown again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BveTool.MotornoiseAudition;
using Garveria;
using MyGraphics;

namespace BveTool
{
	public class StatusForm : Form
	{
		/// <summary>
		/// Source of the TickNotify ticks and the receiver of the muted track indexes.
		/// </summary>
		private MotornoiseAuditionMain main;
		private ListViewItemComparer listViewItemSorter;
		private IContainer components;
		private ListView listView;
		private ColumnHeader trackColumnHeader;
		private ColumnHeader fileNameColumnHeader;
		private ColumnHeader pitchColumnHeader;
		private ColumnHeader volumeColumnHeader;
		private Label speedLabel;
		private Label accelerationLabel;
		private TableLayoutPanel tableLayoutPanel;
		private Label motornoiseStatusLabel;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem tsmiReverse;
		private ToolStripMenuItem tsmiPlayAll;
		private ToolStripMenuItem tsmiMuteAll;
		private ToolStripMenuItem tsmiPlaySelected;
		private ToolStripMenuItem tsmiMuteSelected;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem tsmiRevealInExplorer;
		private ToolStripMenuItem tsmiPlaybackAudio;
		/// <summary>
		/// Forces update to rewrite every row on its next pass; it is cleared after each pass and
		/// set again whenever a check box changes, so row colours follow the new checked state.
		/// </summary>
		private bool isUpdateNecessary = true;
		/// <summary>
		/// Rows in track order, index i being track i; listView.Items may be re-sorted, so code
		/// that needs a track number goes through this list instead.
		/// </summary>
		private List<ListViewItem> items = new List<ListViewItem>();

		public StatusForm(MotornoiseAuditionMain main)
		{
			InitializeComponent();
			main.TickNotify += update;
			this.main = main;

			// DoubleBuffered is a protected property of Control, so it is set through reflection
			// to reduce flicker while rows are rewritten on every tick.
			listView.GetType().InvokeMember("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, listView, new object[] { true });

			listViewItemSorter = new ListViewItemComparer();
			// One mode per column: track number as an integer, file name as text, pitch and volume
			// as numbers.
			listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[]
			{
				ListViewItemComparer.ComparerMode.Integer,
				ListViewItemComparer.ComparerMode.String,
				ListViewItemComparer.ComparerMode.Double,
				ListViewItemComparer.ComparerMode.Double
			};
			listView.ListViewItemSorter = listViewItemSorter;

			// ItemCheck fires before the check state changes, unlike ItemChecked handled below;
			// here it only flags the main object.
			listView.ItemCheck += (s, e) =>
			{
				main.MutedTrackChanged = true;
			};

			tsmiReverse.Click += (s, e) =>
			{
				ReverseListViewItemsChecked();
			};
			tsmiPlayAll.Click += (s, e) =>
			{
				ChangeListViewItemsChecked(true);
			};
			tsmiMuteAll.Click += (s, e) =>
			{
				ChangeListViewItemsChecked(false);
			};
			tsmiPlaySelected.Click += (s, e) =>
			{
				ChangeSelectedListViewItemsChecked(true);
			};
			tsmiMuteSelected.Click += (s, e) =>
			{
				ChangeSelectedListViewItemsChecked(false);
			};
			tsmiPlaybackAudio.Click += (s, e) =>
			{
				// Only the first selected row is used; its Tag holds the full path set by
				// ReplaceListViewItems.
				var selectedItems = listView.SelectedItems;
				if (selectedItems.Count > 0)
				{
					SoundPlayerManager.Play(selectedItems[0].Tag as string);
				}
			};
			tsmiRevealInExplorer.Click += (s, e) =>
			{
				var selectedItems = listView.SelectedItems;
				if (selectedItems.Count > 0)
				{
					Garveria.File.RevealInExplorer(selectedItems[0].Tag as string);
				}
			};
		}

		/// <summary>
		/// Flips every row's check box; each change raises ItemChecked, so the muted list is
		/// rebuilt once per row.
		/// </summary>
		private void ReverseListViewItemsChecked()
		{
			foreach (var item in listView.Items)
			{
				if (item is ListViewItem lvitem)
				{
					lvitem.Checked = !lvitem.Checked;
				}
			}
		}

		private void ChangeListViewItemsChecked(bool isChecked)
		{
			foreach (var item in listView.Items)
			{
				if (item is ListViewItem lvitem)
				{
					lvitem.Checked = isChecked;
				}
			}
		}

		/// <summary>
		/// Selected rows get isChecked and every other row the opposite, so playing the selection
		/// also mutes the rest; with nothing selected nothing changes.
		/// </summary>
		private void ChangeSelectedListViewItemsChecked(bool isChecked)
		{
			if (listView.SelectedItems.Count == 0)
			{
				return;
			}

			foreach (var item in listView.Items)
			{
				if (item is ListViewItem lvitem)
				{
					if (listView.SelectedItems.Contains(lvitem))
					{
						lvitem.Checked = isChecked;
					}
					else
					{
						lvitem.Checked = !isChecked;
					}
				}
			}
		}

		/// <summary>
		/// Runs on every tick of the main object and returns at once while the form is hidden.
		/// </summary>
		void update(object sender, EventArgs e)
		{
			var instance = sender as MotornoiseAuditionMain;
			if (!Visible || instance is null)
			{
				return;
			}

			var speed = instance.Speed;
			var acceleration = instance.Acceleration;

			speedLabel.Text = string.Format("{0}: {1:0.0}[km/h]", Resources.TextStatusSpeed, speed);
			accelerationLabel.Text = string.Format("{0}: {1:0.00}[km/h/s]", Resources.TextStatusAcceleration, acceleration);

			for (int i = 0; i < listView.Items.Count; i++)
			{
				// items keeps track order, so a sorted list still shows each track's own values.
				var itemView = items[i];

				double freq = 0.0;
				double vol = 0.0;
				// A track without an entry in both curve lists shows as silent.
				if (i < instance.CurrentData.FreqLerpList.Count && i < instance.CurrentData.VolLerpList.Count)
				{
					freq = instance.CurrentData.FreqLerpList[i](speed);
					vol = instance.CurrentData.VolLerpList[i](speed);
				}

				// A blank row that stays silent is left alone, and so is a row whose rounded pitch
				// and volume text already match, unless its volume shows "0.00", which is
				// rewritten each tick.
				if (!isUpdateNecessary)
				{
					if (itemView.SubItems[3].Text == "" && vol <= 0)
					{
						continue;
					}
					if (itemView.SubItems[2].Text == freq.ToString("0.00") &&
						itemView.SubItems[3].Text == vol.ToString("0.00") &&
						itemView.SubItems[3].Text != "0.00")
					{
						continue;
					}
				}

				if (vol > 0)
				{
					// Checked tracks get their track colour lightened to 20% strength; unchecked
					// but audible tracks get light gray.
					var baseColor = itemView.Checked ? convertColorBrightness(BveToolColor.GetColor(i), 0.2) : Color.LightGray;
					itemView.BackColor = baseColor;

					itemView.SubItems[2].Text = freq.ToString("0.00");
					itemView.SubItems[3].Text = vol.ToString("0.00");
				}
				else
				{
					// Silent tracks are blanked, which makes them sort as 0 in the pitch and
					// volume columns.
					itemView.BackColor = Color.White;

					itemView.SubItems[2].Text = "";
					itemView.SubItems[3].Text = "";
				}
			}

			isUpdateNecessary = false;
		}

		public void ReplaceListViewItems(MotornoiseAuditionMain main)
		{
			// Check states are carried over by position, so track i keeps its checked state across
			// a reload; tracks beyond the old count start checked.
			var checks = items.Select(item => item.Checked).ToList();
			items.Clear();

			int index = 0;
			foreach (var path in main.MotorWavPaths)
			{
				var item = new ListViewItem();
				item.Text = index.ToString();

				item.SubItems.Add(Path.GetFileName(path));

				item.SubItems.Add("");
				item.SubItems.Add("");

				item.Checked = true;
				// The full path is kept for playback and Explorer; the visible column holds only
				// the file name.
				item.Tag = path;

				if (index < checks.Count)
				{
					item.Checked = checks[index];
				}
				else
				{
					item.Checked = true;
				}

				item.Selected = false;

				items.Add(item);
				index++;
			}
			// 最後の要素は0.0km/hの機械音が指定されているはずなので、無効化しておく
			items.RemoveAt(items.Count - 1);

			// BeginUpdate and EndUpdate hold back redrawing while all rows are swapped.
			listView.BeginUpdate();
			listView.Items.Clear();
			listView.Items.AddRange(items.ToArray());
			listView.EndUpdate();
		}

		public void ChangeLanguage()
		{
		}

		/// <summary>
		/// Blends the colour toward white, rate being the share of the original colour. For pure
		/// red at 0.2, r = 255*0.2 + 255*0.8 + 0.5 = 255.5, giving 255, and g = 0 + 204 + 0.5,
		/// giving 204, so the result is (255, 204, 204). A rate of zero or below returns fully
		/// transparent black.
		/// </summary>
		private Color convertColorBrightness(Color color, double rate)
		{
			if (rate <= 0)
			{
				return Color.FromArgb(0, 0, 0, 0);
			}

			int r = (int)(color.R * rate + (255 * (1.0d - rate)) + 0.5);
			int g = (int)(color.G * rate + (255 * (1.0d - rate)) + 0.5);
			int b = (int)(color.B * rate + (255 * (1.0d - rate)) + 0.5);

			// The clamps keep rounding from passing 255.
			if (r > 255)
			{
				r = 255;
			}

			if (g > 255)
			{
				g = 255;
			}

			if (b > 255)
			{
				b = 255;
			}

			return Color.FromArgb(r, g, b);
		}

		/// <summary>
		/// Cancelling the close and hiding keeps the form and its tick subscription alive for the
		/// next time it is shown; any playing preview is stopped first.
		/// </summary>
		private void StatusForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SoundPlayerManager.Stop();
			e.Cancel = true;
			Hide();
		}

		private void StatusForm_FormClosed(object sender, FormClosedEventArgs e)
		{

		}

		public void LoadSettings()
		{

		}

		public void SaveSettings()
		{

		}

		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicking the same column again flips the sort order through the Column setter before
			// sorting.
			listViewItemSorter.Column = e.Column;
			listView.Sort();
		}

		private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			isUpdateNecessary = true;

			// Indexes are track numbers (positions in items), whatever order the list is sorted in.
			var indexes = new List<int>();
			// Reads items, not listView.Items, so the muted indexes stay correct while the list is
			// sorted.
			for (int i = 0; i < listView.Items.Count; i++)
			{
				var item = items[i];
				if (item is null)
				{
					continue;
				}
				if (!item.Checked)
				{
					indexes.Add(i);
				}
			}
			// Replaces the whole muted list on every check change, including each row touched by
			// the bulk menu actions.
			main.MutedMotornoiseIndexes = indexes;
		}

		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (e.IsSelected)
			{
				// The menu texts name the selected file, taken from the file name column.
				tsmiPlaybackAudio.Text = string.Format(Resources.TextStatusPlayFile, e.Item.SubItems[1].Text);
				tsmiRevealInExplorer.Text = string.Format(Resources.TextStatusRevealFileInExplorer, e.Item.SubItems[1].Text);
			}
		}

		private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{

		}

		private void listView_ItemActivate(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(StatusForm));
			this.listView = new ListView();
			this.trackColumnHeader = new ColumnHeader();
			this.fileNameColumnHeader = new ColumnHeader();
			this.pitchColumnHeader = new ColumnHeader();
			this.volumeColumnHeader = new ColumnHeader();
			this.contextMenuStrip = new ContextMenuStrip(this.components);
			this.tsmiReverse = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.tsmiPlaybackAudio = new ToolStripMenuItem();
			this.tsmiRevealInExplorer = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tsmiPlayAll = new ToolStripMenuItem();
			this.tsmiMuteAll = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tsmiPlaySelected = new ToolStripMenuItem();
			this.tsmiMuteSelected = new ToolStripMenuItem();
			this.speedLabel = new Label();
			this.accelerationLabel = new Label();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.motornoiseStatusLabel = new Label();
			this.contextMenuStrip.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.AllowColumnReorder = true;
			resources.ApplyResources(this.listView, "listView");
			this.listView.CheckBoxes = true;
			this.listView.Columns.AddRange(new ColumnHeader[] {
				this.trackColumnHeader,
				this.fileNameColumnHeader,
				this.pitchColumnHeader,
				this.volumeColumnHeader});
			this.listView.ContextMenuStrip = this.contextMenuStrip;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.Name = "listView";
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = View.Details;
			this.listView.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.ItemActivate += new EventHandler(this.listView_ItemActivate);
			this.listView.ItemChecked += new ItemCheckedEventHandler(this.listView_ItemChecked);
			this.listView.ItemMouseHover += new ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
			this.listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
			// 
			// trackColumnHeader
			// 
			resources.ApplyResources(this.trackColumnHeader, "trackColumnHeader");
			// 
			// fileNameColumnHeader
			// 
			resources.ApplyResources(this.fileNameColumnHeader, "fileNameColumnHeader");
			// 
			// pitchColumnHeader
			// 
			resources.ApplyResources(this.pitchColumnHeader, "pitchColumnHeader");
			// 
			// volumeColumnHeader
			// 
			resources.ApplyResources(this.volumeColumnHeader, "volumeColumnHeader");
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.tsmiPlaybackAudio,
				this.tsmiRevealInExplorer,
				this.toolStripSeparator3,
				this.tsmiReverse,
				this.toolStripSeparator2,
				this.tsmiPlayAll,
				this.tsmiMuteAll,
				this.toolStripSeparator1,
				this.tsmiPlaySelected,
				this.tsmiMuteSelected});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// tsmiReverse
			// 
			this.tsmiReverse.Name = "tsmiReverse";
			resources.ApplyResources(this.tsmiReverse, "tsmiReverse");
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsmiPlaybackAudio
			// 
			this.tsmiPlaybackAudio.Name = "tsmiPlaybackAudio";
			resources.ApplyResources(this.tsmiPlaybackAudio, "tsmiPlaybackAudio");
			// 
			// tsmiRevealInExplorer
			// 
			this.tsmiRevealInExplorer.Name = "tsmiRevealInExplorer";
			resources.ApplyResources(this.tsmiRevealInExplorer, "tsmiRevealInExplorer");
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tsmiPlayAll
			// 
			this.tsmiPlayAll.Name = "tsmiPlayAll";
			resources.ApplyResources(this.tsmiPlayAll, "tsmiPlayAll");
			// 
			// tsmiMuteAll
			// 
			this.tsmiMuteAll.Name = "tsmiMuteAll";
			resources.ApplyResources(this.tsmiMuteAll, "tsmiMuteAll");
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsmiPlaySelected
			// 
			this.tsmiPlaySelected.Name = "tsmiPlaySelected";
			resources.ApplyResources(this.tsmiPlaySelected, "tsmiPlaySelected");
			// 
			// tsmiMuteSelected
			// 
			this.tsmiMuteSelected.Name = "tsmiMuteSelected";
			resources.ApplyResources(this.tsmiMuteSelected, "tsmiMuteSelected");
			// 
			// speedLabel
			// 
			resources.ApplyResources(this.speedLabel, "speedLabel");
			this.speedLabel.Name = "speedLabel";
			// 
			// accelerationLabel
			// 
			resources.ApplyResources(this.accelerationLabel, "accelerationLabel");
			this.accelerationLabel.Name = "accelerationLabel";
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.accelerationLabel, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.speedLabel, 0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// motornoiseStatusLabel
			// 
			resources.ApplyResources(this.motornoiseStatusLabel, "motornoiseStatusLabel");
			this.motornoiseStatusLabel.Name = "motornoiseStatusLabel";
			// 
			// StatusForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.motornoiseStatusLabel);
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.listView);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "StatusForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new FormClosingEventHandler(this.StatusForm_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.StatusForm_FormClosed);
			this.contextMenuStrip.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Orders rows by the clicked column, parsing cell text according to the mode set for that
		/// column.
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
			/// <summary>
			/// Specifies the column to be sorted
			/// </summary>
			private int _column;
			/// <summary>
			/// Specifies the order in which to sort (i.e. 'Ascending').
			/// </summary>
			private SortOrder _order;
			/// <summary>
			/// Specifies the sort mode.
			/// </summary>
			private ComparerMode _mode;
			/// <summary>
			/// Per-column modes; when set and long enough, they override _mode for the column being
			/// compared.
			/// </summary>
			private ComparerMode[] _columnModes;

			public int Column
			{
				// Setting the same column again toggles between ascending and descending, while a
				// new column keeps the current order. Example: sorted ascending on column 2,
				// clicking 2 gives descending, and then clicking 3 sorts column 3 descending too.
				set
				{
					if (_column == value)
					{
						if (_order == SortOrder.Ascending)
						{
							_order = SortOrder.Descending;
						}
						else if (_order == SortOrder.Descending)
						{
							_order = SortOrder.Ascending;
						}
					}
					_column = value;
				}
				get { return _column; }
			}
			public SortOrder Order { set { _order = value; } get { return _order; } }
			public ComparerMode Mode { set { _mode = value; } get { return _mode; } }
			public ComparerMode[] ColumnModes { set { _columnModes = value; } }

			// Class constructors  
			public ListViewItemComparer(int col, SortOrder ord, ComparerMode cmod)
			{
				_column = col;
				_order = ord;
				_mode = cmod;
			}
			public ListViewItemComparer()
			{
				_column = 0;
				_order = SortOrder.Ascending;
				_mode = ComparerMode.String;
			}

			/// <summary>
			/// Compare two ListViewItems 
			/// </summary>
			/// <param name="x"> First object to be compared (ListViewItem)</param>
			/// <param name="y"> Second object to be compared (ListViewItem)</param>
			/// <returns> The result of the comparison. "0" if equal,negative if 'x' is less than 'y' 
			/// and positive if 'x' is greater than 'y'</returns>
			public int Compare(System.Object x, System.Object y)
			{
				// if the SortOrder is set to none, return 0 straight away.
				if (_order == SortOrder.None)
				{
					return 0;
				}
				int returnVal = 0;
				// Cast the objects to be compared to ListViewItem objects
				var listviewX = (ListViewItem)x;
				var listviewY = (ListViewItem)y;

				if (_columnModes != null && _columnModes.Length > _column)
				{
					// Assigning _mode here leaves the last compared column's mode in _mode.
					_mode = _columnModes[_column];
				}
				// Compare the two items
				switch (_mode)
				{
					case ComparerMode.String:
						returnVal = String.Compare(listviewX.SubItems[_column].Text, listviewY.SubItems[_column].Text);
						break;
					case ComparerMode.Integer:
						// int.Parse throws on text that is not a whole number;
						// ReplaceListViewItems fills the track column with the row index.
						returnVal = int.Parse(listviewX.SubItems[_column].Text).CompareTo(int.Parse(listviewY.SubItems[_column].Text));
						break;
					case ComparerMode.Double:
						double valueX;
						double valueY;
						// A failed parse leaves 0, so blank pitch or volume cells sort as 0.
						double.TryParse(listviewX.SubItems[_column].Text, out valueX);
						double.TryParse(listviewY.SubItems[_column].Text, out valueY);
						returnVal = valueX.CompareTo(valueY);
						break;
					case ComparerMode.DateTime:
						returnVal = DateTime.Compare(DateTime.Parse(listviewX.SubItems[_column].Text), DateTime.Parse(listviewY.SubItems[_column].Text));
						break;
				}

				// Determine whether the sort order is descending. 
				if (_order == SortOrder.Descending)
				{
					// Invert the comparison result. 
					returnVal *= -1;
				}

				return returnVal;
			}

			// Mode of comparison using enum.
			public enum ComparerMode
			{
				String,
				Integer,
				Double,
				DateTime
			};
		}
	}
}
