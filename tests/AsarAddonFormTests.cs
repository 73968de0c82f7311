/*
 * Exercises the addon form end to end. Each test makes a fresh temporary folder holding a 512 KiB
 * ROM with a 512-byte header and a matching copy under sysLMRestore. It opens the form on that ROM
 * and drives the form's private handlers by reflection. A timer answers each modal dialog the
 * handlers open, so a test can script button results and file paths. It then checks the ROM bytes,
 * the patch list stored in the ROM, the grid and the output box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Asar_Addon.Tests
{
	// Drives the form as Program starts it, in a temporary working folder, answering its dialogs itself.
	[TestFixture, RequiresSTA]
	public class AsarAddonFormTests
	{
		/// <summary>
		/// Tests add this to an unheadered offset to find the file byte, e.g. norom $10 is file
		/// byte 512+0x10=528.
		/// </summary>
		private const int Header = 512;
		/// <summary>
		/// oldDir is put back in TearDown; dir is this test's folder and rom the ROM file inside
		/// it.
		/// </summary>
		private string oldDir, dir, rom;
		/// <summary>
		/// The unpatched image, written to both files and expected back wherever a patch is undone.
		/// </summary>
		private byte[] clean;
		private List<Form> forms = new List<Form>();

		[SetUp]
		public void SetUp()
		{
			oldDir = Environment.CurrentDirectory;
			// The GUID keeps each test's folder apart from earlier or concurrent runs.
			dir = Path.Combine(Path.GetTempPath(), "AsarAddonTests" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "sysLMRestore"));
			// The options file AsarAddonData.bin is read back from here, so each test starts
			// without one.
			Environment.CurrentDirectory = dir;
			// A file dialog opens in the folder it last showed, else on the desktop: both must exist.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir);
			// The header bytes stay zero; the body is filled with (byte)(i*7) so neighbouring
			// bytes differ and a restored byte is told apart from a patched one, e.g. i=528 gives
			// 3696 mod 256 = 112.
			clean = new byte[Header + 512 * 1024];
			for (int i = Header; i < clean.Length; i++)
				clean[i] = (byte)(i * 7);
			rom = Path.Combine(dir, "smw.smc");
			File.WriteAllBytes(rom, clean);
			File.WriteAllBytes(Path.Combine(dir, "sysLMRestore", "smwOrig.smc"), clean);
		}

		[TearDown]
		public void TearDown()
		{
			forms.ForEach(f => f.Dispose()); // also keeps their finalizers from closing asar mid-test
			forms.Clear();
			Environment.CurrentDirectory = oldDir;
			// Recursive, so backups, asm files and exported patches made by a test go too.
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Builds the form as Program.Main does and shows it without Application.Run, so the test
		/// keeps the thread between calls.
		/// </summary>
		private AsarAddonForm Start(params string[] args)
		{
			AsarAddonForm form = new AsarAddonForm(args);
			forms.Add(form);
			form.Show();
			return form;
		}

		/// <summary>
		/// Reads a private instance field by name; a misspelt name makes GetField return null and
		/// this line throw.
		/// </summary>
		private static T Get<T>(Form form, string field)
		{
			return (T)typeof(AsarAddonForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Invokes a private event handler with a null sender; exceptions from the handler arrive
		/// wrapped in TargetInvocationException.
		/// </summary>
		private static void Call(Form form, string handler, EventArgs e = null)
		{
			typeof(AsarAddonForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { null, e ?? EventArgs.Empty });
		}

		// Runs action and answers the dialogs it opens in turn: a DialogResult for a message box,
		// a path for a file dialog; any further dialog is cancelled. Returns the dialogs' captions.
		private static List<string> Dialogs(Action action, params object[] answers)
		{
			List<string> seen = new List<string>();
			Queue<object> queue = new Queue<object>(answers);
			HashSet<Form> handled = new HashSet<Form>();
			// A WinForms timer ticks on the UI thread, and a modal dialog's own message loop keeps
			// pumping while action is blocked in ShowDialog, so ticks still arrive.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// handled.Add lets each modal form be answered once even if it is still open on
				// the next tick; ToList copies because answering changes OpenForms.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
				{
					seen.Add(f.Text);
					// Once the answers run out, Cancel closes any unexpected dialog instead of
					// leaving the test hanging.
					object answer = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
					if (answer is DialogResult)
					{
						f.DialogResult = (DialogResult)answer;
						continue;
					}
					// A file dialog is taken to be a form whose editable combo box takes the path
					// and whose Open or Save button confirms it; First throws if either is absent.
					List<Control> all = All(f).ToList();
					all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)answer;
					all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// In finally, so no stray timer keeps answering dialogs after action throws.
				timer.Dispose();
			}
			return seen;
		}

		/// <summary>
		/// Yields depth-first, each control before its children.
		/// </summary>
		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
				foreach (Control d in new[] { c }.Concat(All(c)))
					yield return d;
		}

		/// <summary>
		/// The asm file is named after name, and that name is what the ROM's patch list records,
		/// e.g. "patch 3".
		/// </summary>
		private List<string> Patch(Form form, string name, string asm, params object[] answers)
		{
			string file = Path.Combine(dir, name + ".asm");
			File.WriteAllText(file, asm);
			Get<TextBox>(form, "txtPatFil").Text = file;
			return Dialogs(() => Call(form, "btnPatPat_Click"), answers);
		}

		/// <summary>
		/// Each row reads as number, name and edit count, e.g. "1 first 2".
		/// </summary>
		private string[] Listed(Form form)
		{
			return Get<DataGridView>(form, "dgvList").Rows.Cast<DataGridViewRow>()
				.Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value).ToArray();
		}

		/// <summary>
		/// Reopens the ROM from disk, so it shows what the form saved, not what it holds in memory.
		/// </summary>
		private string[] Saved()
		{
			return new ROM(rom).Patches.Select(p => p.Filename + " " + p.Edits.Count).ToArray();
		}

		/// <summary>
		/// A row of -1 leaves nothing selected.
		/// </summary>
		private void Select(Form form, int row)
		{
			DataGridView dgv = Get<DataGridView>(form, "dgvList");
			dgv.ClearSelection();
			if (row >= 0)
				dgv.Rows[row].Selected = true;
		}

		[Test]
		public void StartWithRomShowsRomAndItsPatches()
		{
			ROM data = new ROM(rom);
			data.Patches.Add(new Patch("first") { Edits = { new PatchEntry(0x10, 1), new PatchEntry(0x11, 2) } });
			data.Save();

			Form form = Start(rom);
			Assert.AreEqual("ROM: smw.smc", Get<Label>(form, "lblrom").Text);
			// 200 is the 512-byte header shown in hex.
			Assert.AreEqual("Header: 200", Get<Label>(form, "lblhed").Text);
			Assert.AreEqual("Size: 512k", Get<Label>(form, "lblsiz").Text);
			Assert.AreEqual("asar version: 1.00", Get<Label>(form, "lblver").Text);
			Assert.AreEqual("API version: 1.0", Get<Label>(form, "lblapi").Text);
			Assert.AreEqual("Addon version: 1.00", Get<Label>(form, "lblUpd").Text);
			CollectionAssert.AreEqual(new[] { "1 first 2" }, Listed(form));

			// With the header stripped the same ROM reports Header: 0.
			File.WriteAllBytes(rom, clean.Skip(Header).ToArray());
			Assert.AreEqual("Header: 0", Get<Label>(Start(rom), "lblhed").Text);
		}

		[Test]
		public void LoadRomLoadsTheChosenRom()
		{
			Form form = Start();
			Assert.IsFalse(Get<Label>(form, "lblrom").Visible);

			Dialogs(() => Call(form, "btnLoad_Click"), rom);
			Assert.AreEqual("ROM: smw.smc", Get<Label>(form, "lblrom").Text);
			Assert.AreEqual("Header: 200", Get<Label>(form, "lblhed").Text);
			Assert.IsTrue(Get<Label>(form, "lblrom").Visible);
			Assert.IsFalse(Get<Button>(form, "btnLoad").Visible);
			Assert.IsTrue(Get<TabControl>(form, "tbcMain").Enabled);
		}

		[Test]
		public void OptionsAreSavedAndReadBack()
		{
			Form form = Start(rom);
			Get<CheckBox>(form, "chbTrackPatchesZero").Checked = false;
			Get<NumericUpDown>(form, "nudBackupCounter").Value = 7;
			// Each change to an option rewrites the five-byte options file at once, and the next
			// form reads it back.
			CollectionAssert.AreEqual(new byte[] { 1, 1, 1, 7, 0 }, File.ReadAllBytes(Path.Combine(dir, "AsarAddonData.bin")));

			form = Start(rom);
			Assert.IsFalse(Get<CheckBox>(form, "chbTrackPatchesZero").Checked);
			Assert.AreEqual(7, Get<NumericUpDown>(form, "nudBackupCounter").Value);
			Assert.IsTrue(Get<CheckBox>(form, "chbCreateBackupROM").Checked);

			// A file that is too short is reported in the output box rather than stopping the
			// form.
			File.WriteAllBytes(Path.Combine(dir, "AsarAddonData.bin"), new byte[] { 0, 1 });
			StringAssert.StartsWith("Could only read 2 from the expected 5 byte",
				Get<RichTextBox>(Start(rom), "rtbPatOut").Text);
		}

		[Test]
		public void ApplyPatchWritesRomListAndBackup()
		{
			Form form = Start(rom);
			// Under lorom $008010 maps to offset 0x10 and $018000 to 0x8000; comments and blank
			// lines are skipped, 187 is 0xBB, and the three written bytes make three edits.
			Assert.IsEmpty(Patch(form, "patch", "lorom\norg $008010 ; comment\ndb $AA, 187\n\nORG $018000\nprint \"hello\"\ndb $CC\n"));

			byte[] now = File.ReadAllBytes(rom);
			Assert.AreEqual(new byte[] { 0xAA, 0xBB }, now.Skip(Header + 0x10).Take(2).ToArray());
			Assert.AreEqual(0xCC, now[Header + 0x8000]);
			Assert.AreEqual(clean.Length, now.Length);
			CollectionAssert.AreEqual(new[] { "patch 3" }, Saved());
			CollectionAssert.AreEqual(new[] { "1 patch 3" }, Listed(form));
			CollectionAssert.AreEqual(new[] { "hello", "Assembling completed without problems." },
				Get<RichTextBox>(form, "rtbPatOut").Lines);
			// The backup smw_1.smc holds the ROM as it was before this patch.
			CollectionAssert.AreEqual(clean, File.ReadAllBytes(Path.Combine(dir, "smw_1.smc")));

			Get<TextBox>(form, "txtPatFil").Text = Path.Combine(dir, "missing.asm");
			CollectionAssert.AreEqual(new[] { "File not found" }, Dialogs(() => Call(form, "btnPatPat_Click"), DialogResult.OK));
			CollectionAssert.AreEqual(now, File.ReadAllBytes(rom));
		}

		[Test]
		public void PatchWithErrorOrRefusedWarningChangesNothing()
		{
			Form form = Start(rom);
			// $100 does not fit in a byte; every error is listed and nothing is written.
			Patch(form, "patch", "db $100\nfoo\n");
			CollectionAssert.AreEqual(new[] {
				"patch.asm:1: Invalid byte: $100",
				"patch.asm:2: Unknown command or malformed line: foo",
				"Errors were detected while assembling the patch. Assembling aborted. Your ROM has not been modified." },
				Get<RichTextBox>(form, "rtbPatOut").Lines);

			// A warn line asks for confirmation; answered with Cancel, the patch is abandoned and
			// the ROM left clean.
			CollectionAssert.AreEqual(new[] { "Warning! Abort Assembling?" },
				Patch(form, "patch", "warn \"careful\"\ndb $01\n", DialogResult.Cancel));
			CollectionAssert.AreEqual(new[] { "patch.asm:1: careful", "Assembling aborted." }, Get<RichTextBox>(form, "rtbPatOut").Lines);
			CollectionAssert.AreEqual(clean, File.ReadAllBytes(rom));
			Assert.IsEmpty(Saved());

			// With this option off, a patch that writes no bytes is not recorded.
			Get<CheckBox>(form, "chbTrackPatchesZero").Checked = false;
			Patch(form, "patch", "print \"nothing\"\n");
			Assert.IsEmpty(Saved());
		}

		[Test]
		public void SameNameReplacesAndCollisionCanBeRefused()
		{
			Form form = Start(rom);
			Patch(form, "patch", "norom\norg $10\ndb $AA\n");
			// Reapplying a recorded name first confirms removal of the old one, so $10 returns to
			// clean before $20 is written.
			CollectionAssert.AreEqual(new[] { "Confirm patch removal" },
				Patch(form, "patch", "norom\norg $20\ndb $BB\n", DialogResult.OK));
			byte[] now = File.ReadAllBytes(rom);
			Assert.AreEqual(clean[Header + 0x10], now[Header + 0x10]);
			Assert.AreEqual(0xBB, now[Header + 0x20]);
			CollectionAssert.AreEqual(new[] { "patch 1" }, Saved());

			CollectionAssert.AreEqual(new[] { "Collision warning" },
				Patch(form, "other", "norom\norg $20\ndb $CC\n", DialogResult.Cancel));
			CollectionAssert.AreEqual(now, File.ReadAllBytes(rom));
			CollectionAssert.AreEqual(new[] { "patch 1" }, Saved());
		}

		[Test]
		public void QuickPatchAppliesTypedAsm()
		{
			Form form = Start(rom);
			Get<RichTextBox>(form, "rtbqui").Text = "org $008000\ndb $12";
			Get<TextBox>(form, "txtQicNam").Text = "quick";
			Call(form, "btnQicPat_Click");
			Assert.AreEqual(0x12, File.ReadAllBytes(rom)[Header]);
			CollectionAssert.AreEqual(new[] { "quick 1" }, Saved());
			// By default the typed asm is not kept as a file.
			Assert.IsFalse(File.Exists(Path.Combine(dir, "quick.asm")));

			Get<CheckBox>(form, "chbQicTmp").Checked = true;
			Get<TextBox>(form, "txtQicNam").Text = "kept";
			// Return in the name box patches too; the bytes are already 0x12, so kept is recorded
			// with 0 edits.
			Call(form, "txtQicNam_KeyDown", new KeyEventArgs(Keys.Return));
			CollectionAssert.AreEqual(new[] { "quick 1", "kept 0" }, Saved());
			Assert.IsTrue(File.Exists(Path.Combine(dir, "kept.asm")));

			Get<TextBox>(form, "txtQicNam").Text = "";
			CollectionAssert.AreEqual(new[] { "Invalid Filename" },
				Dialogs(() => Call(form, "btnQicPat_Click"), DialogResult.OK));
		}

		[Test]
		public void RemovePatchRestoresCleanBytes()
		{
			Form form = Start(rom);
			// $803FF lies past the 512 KiB end at 0x80000, so the edits cover $10 plus the 1024
			// bytes 0x80000 to 0x803FF: 1025.
			Patch(form, "patch", "norom\norg $10\ndb $AA\norg $803FF\ndb $BB\n");
			Patch(form, "empty", "print \"nothing\"\n");
			CollectionAssert.AreEqual(new[] { "1 patch 1025", "2 empty 0" }, Listed(form));

			Select(form, -1);
			CollectionAssert.AreEqual(new[] { "No selection" }, Dialogs(() => Call(form, "btnRmv_Click"), DialogResult.OK));

			Select(form, 1);
			// Delete removes the selected row with no dialog; Call is not wrapped in Dialogs, so a
			// modal dialog here would block the test.
			Call(form, "dgvList_KeyDown", new KeyEventArgs(Keys.Delete));
			CollectionAssert.AreEqual(new[] { "1 patch 1025" }, Listed(form));
			CollectionAssert.AreEqual(new[] { "patch 1025" }, Saved());

			Select(form, 0);
			CollectionAssert.AreEqual(new[] { "Confirm patch removal" },
				Dialogs(() => Call(form, "btnRmv_Click"), DialogResult.OK));
			byte[] now = File.ReadAllBytes(rom);
			Assert.AreEqual(clean[Header + 0x10], now[Header + 0x10]);
			// Bytes added by expansion go back to 0 while the file keeps its new length.
			Assert.AreEqual(0, now[Header + 0x803FF]);
			Assert.IsEmpty(Listed(form));
			Assert.IsEmpty(Saved());
		}

		[Test]
		public void CreatedPatchRebuildsTheRom()
		{
			Form form = Start(rom);
			Patch(form, "patch", "norom\norg $100\ndb $01, $02\norg $200\ndb $03\n");
			Patch(form, "second", "norom\ndb $F1, $F2, $F3, $F4, $F5, $F6, $F7, $F8, $F9, $FA\n");

			string all = Path.Combine(dir, "all.asm");
			// Exports every recorded patch into one asm file through the save dialog; applying it
			// to a fresh clean copy must give byte-identical output.
			Dialogs(() => Call(form, "btnPrt_Click"), all);
			string fresh = Path.Combine(dir, "fresh.smc");
			File.WriteAllBytes(fresh, clean);
			form = Start(fresh);
			Get<TextBox>(form, "txtPatFil").Text = all;
			Call(form, "btnPatPat_Click");
			CollectionAssert.AreEqual(File.ReadAllBytes(rom), File.ReadAllBytes(fresh));
		}
	}
}
