/*
 * A Windows Forms window that holds a menu strip, a toolbar and one replaceable content control
 * placed below the toolbar. The constructor binds the window to a required command set: the set
 * receives the menu strip, and the window listens for its change event until Dispose. The toolbar
 * is filled from the command set once, on the first Show. Show either runs the application message
 * loop, if SetAsMainWindow was called first, or shows the window modelessly. Each layout pass
 * keeps the window at least as large as the content's desired minimum plus toolbar and frame,
 * capped by the screen's working area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace IXDAREN {

	public class GEKOIGEEHAHEPGFNKKNDCKOOFGIJHMNPPOGC : Form,
		EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH {

		readonly ToolStrip toolStrip;

		bool disposed;

		bool isMainWindow;

		AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD content;

		readonly
		CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI
			commands;

		bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GEKOIGEEHAHEPGFNKKNDCKOOFGIJHMNPPOGC(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI commandSet, BDEPHFNDGKOAPNPEPJAOKDJBFPCBEJJNDBIN iconSource) {
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			
			// Later members use commands without a null check, so a missing command set is
			// rejected here.
			if (commandSet == null) {
				throw new ArgumentNullException();
			}
			this.commands = commandSet;

			// ResumeLayout(false) below does not force a layout pass, so the first real layout
			// happens later, for example when the window is shown.
			this.SuspendLayout();

			if (iconSource != null) {
				Icon = iconSource.GetIcon();
			}

			MainMenuStrip = new MenuStrip();
			toolStrip = new ToolStrip();
			toolStrip.Dock = DockStyle.Top;

			commands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(MainMenuStrip);

			// Unsubscribed in Dispose.
			commands.ELBFIOCEAPBBFIGODIOPBDMPOKPKMKMEHCJH
				+= OnCommandsChanged;

			// Controls earlier in the collection are docked last, so the menu strip takes the top
			// edge and the toolbar sits just below it.
			Controls.AddRange(new Control[] {
				toolStrip,
				MainMenuStrip
			});

			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAsMainWindow() {
			isMainWindow = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Show() {
			if (disposed) {
				throw new ObjectDisposedException("G");
			}

			// Runs only on the first Show; later calls return at once.
			ONNEADDLEFMCEALGKFCCNHOEFOLGDILFCJNK();
			
			if (isMainWindow) {
				// Blocks until this window closes.
				Application.Run(this);
			} else {
				base.Show();
			}
		}

		public
		CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG
		Commands {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return commands;
			}
		}

		public string Title {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				if (disposed) {
					throw new ObjectDisposedException("G");
				}
				return Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				if (disposed) {
					throw new ObjectDisposedException("G");
				}
				this.Text = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			// A close that no handler cancelled leaves the window hidden.
			if (!e.Cancel) {
				Hide();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			// A window other than the main one that the user closes is only hidden, so its owner can
			// show it again; Dispose releases it.
			if (e.CloseReason == CloseReason.UserClosing && !isMainWindow) {
				e.Cancel = true;
			}
		}

		public AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD Content {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return content;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// Reassigning the same control does nothing, so its handler is never subscribed
				// twice.
				if (value == content) {
					return;
				}

				if (content != null) {
					// The old content is detached and unsubscribed but not disposed; the caller
					// still owns it.
					this.Controls.Remove((Control)content);
					content.DesiredMinSizeChanged -= OnContentDesiredMinSizeChanged;
				}

				content = value;

				if (content != null) {
					// Forced visible in case it was hidden while detached.
					content.Visible = true;
					this.Controls.Add((Control)content);
					content.DesiredMinSizeChanged += OnContentDesiredMinSizeChanged;
				}

				PerformLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void OnContentDesiredMinSizeChanged(object sender, EventArgs e) {
			this.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ONNEADDLEFMCEALGKFCCNHOEFOLGDILFCJNK() {
			if (initialized) {
				return;
			}
			initialized = true;
			SuspendLayout();
			// The toolbar items come from the command set here, not in the constructor.
			FillToolStrip();
			MainMenuStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// The command set gets the key first; if it reports the key as handled, the form's own
			// processing is skipped.
			if (commands.LGLECABLGKJDNLPJDJHHEKGLHNECFIMJOLDF(
				ref msg, keyData)) {
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void FillToolStrip() {
			toolStrip.SuspendLayout();
			toolStrip.
				Items.AddRange(commands.KMCGMBGNMBOOLMMDFKCENJEEFFIEKKGMLCNG());
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLayout(LayoutEventArgs levent) {
			// After Dispose, layout is skipped entirely.
			if (disposed) {
				return;
			}
			// With no content or a minimized window, MinimumSize keeps its last value and only the
			// base layout runs.
			if (content == null ||
					WindowState == FormWindowState.Minimized) {
				base.OnLayout(levent);
				return;
			}

			MinimumSize = ComputeMinimumSize();

			// The window only grows here; it is never shrunk to the minimum.
			SuspendLayout();
			if (this.Width < MinimumSize.Width) {
				this.Width = MinimumSize.Width;
			}
			if (this.Height < MinimumSize.Height) {
				this.Height = MinimumSize.Height;
			}
			ResumeLayout(false);

			// The content fills the whole client area below the toolbar's bottom edge.
			content.Location = new Point(0, toolStrip.Bottom);
			content.Size = new Size(ClientSize.Width, ClientSize.Height - toolStrip.Bottom);

			base.OnLayout(levent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		Size ComputeMinimumSize() {
			// Example: a content minimum of 300x200 with the toolbar bottom at 49 gives a client
			// minimum of 300x249. Adding a 16x39 frame gives 316x288, which is then capped to the
			// working area.
			Size contentMin = content.DesiredMinSize;
			Size clientMin = new Size(
				contentMin.Width,
				toolStrip.Bottom + contentMin.Height);
			Screen screen = Screen.FromControl(this);
			Size result = new Size(
				clientMin.Width + (
					Width - ClientSize.Width),
				clientMin.Height + (
					Height - ClientSize.Height));
			result.Width = Math.Min(screen.WorkingArea.Width, result.Width);
			result.Height = Math.Min(screen.WorkingArea.Height, result.Height);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			Console.WriteLine(this);
			Hide();
			// The unsubscribe runs only on the first disposing call; the disposed flag makes later
			// calls skip it.
			if (disposing && !disposed) {
				commands.ELBFIOCEAPBBFIGODIOPBDMPOKPKMKMEHCJH
					-= OnCommandsChanged;
			}
			disposed = true;
			base.Dispose(disposing);
		}

		/// <summary>
		/// The explicit interface members below forward directly to the matching Form members.
		/// </summary>
		Size EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Size {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.Size;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.Size = value;
			}
		}

		FormWindowState EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.WindowState {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.WindowState;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.WindowState = value;
			}
		}

		event EventHandler
				 EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.SizeChanged {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				this.SizeChanged += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				this.SizeChanged -= value;
			}
		}

		Point EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Location {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.Location;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.Location = value;
			}
		}

		event EventHandler
				 EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.LocationChanged {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				this.LocationChanged += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				this.LocationChanged -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Focus() {
			return this.Focus();
		}

		event CancelEventHandler
				EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH.Closing {
			[MethodImpl(MethodImplOptions.NoInlining)]
			add {
				this.Closing += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove {
				this.Closing -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void OnCommandsChanged(object sender, EventArgs e) {
			// Command changes are ignored after Dispose or while hidden; otherwise only the menu
			// strip is laid out again.
			if (disposed) {
				return;
			}
			if (!Visible) {
				return;
			}
			MainMenuStrip.PerformLayout();
		}
	}
}
