/*
 * Runs a Windows Forms front end that assembles Asar patches into a loaded ROM and keeps a list of
 * the bytes each patch changed. The constructor starts Asar, restores five option values from a
 * small byte file and loads a ROM from the first argument; otherwise Load ROM does it. Both patch
 * buttons go through ApplyPatch, which may first undo a same-named patch and write a numbered
 * backup, then assembles, diffs the result against the old bytes and records the changed bytes as
 * a Patch; the caller then refreshes the grid and saves. RemovePatch undoes a recorded patch by
 * copying bytes back from a clean ROM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AsarCLR;
using System.Text.RegularExpressions;

namespace Asar_Addon
{
	public partial class AsarAddonForm : Form
	{
		/// <summary>
		/// The path is relative, so the file lives in the process's current directory. It holds
		/// five bytes in a fixed order, and the constructor and Options_CheckedChange must agree on
		/// that order.
		/// </summary>
		private const string DataFile = ".\\AsarAddonData.bin";
		/// <summary>
		/// Stays null until a ROM is loaded; the tab control is disabled until then, so the
		/// handlers on the tabs only run once this is set.
		/// </summary>
		private ROM romdata = null;
		private int asarVer = 0;
		private int apiVer = 0;
		private int toolVer = 0;

		/// <summary>
		/// These mirror the Options tab controls, and their defaults match the designer's initial
		/// states, including the counter's 100. ApplyPatch reads them.
		/// </summary>
		private bool ReplaceSameName	= true	;
		private bool CollisionWarning	= true	;
		private bool CreateBackupROM	= true	;
		private int BackupROMCounter	= 100	;
		private bool TrackZeroPatch	= true	;

		public AsarAddonForm(string[] args)
		{
			// Asar has to be initialized before the version, math and patch calls below; the
			// finalizer closes it.
			if (!Asar.init())
			{
				MessageBox.Show("Couldn't initialize asar. Maybe the DLL is missing?", "DLL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
			}
			InitializeComponent();
			
			if (File.Exists(DataFile))
			{
				// Counts the bytes consumed so the short-file handler can report them; a 3-byte
				// file throws on index 3 with i already 4, so i - 1 reports 3.
				int i = 0;
				try
				{
					//Recover saved data
					byte[] binData = File.ReadAllBytes(DataFile);
					// Each line sets the control and the field in one expression. A change here
					// fires Options_CheckedChange, which rereads every control and rewrites the
					// file, and the later lines then bring the rest into line.
					chbReplaceSameName.Checked	= ReplaceSameName	= Convert.ToBoolean(binData[i++]);
					chbWarnAtCollision.Checked	= CollisionWarning	= Convert.ToBoolean(binData[i++]);
					chbCreateBackupROM.Checked	= CreateBackupROM	= Convert.ToBoolean(binData[i++]);
					// The counter is stored as one byte, so only values 0 to 255 round-trip.
					nudBackupCounter.Value		= BackupROMCounter	= Convert.ToInt32  (binData[i++]);
					chbTrackPatchesZero.Checked	= TrackZeroPatch	= Convert.ToBoolean(binData[i++]);
				}
				catch (IndexOutOfRangeException)
				{
					// The expected byte count is the number of checkboxes and numeric boxes on the
					// Options tab, five with this layout.
					int count = tbpOptions.Controls.Cast<Control>().Count(c => c is CheckBox || c is NumericUpDown);
					rtbPatOut.Text	= "Could only read " + (i - 1) + " from the expected " + count + " byte in " + DataFile + "." +
										"\nPossibly due to tool Update.";
				}
				catch (Exception ex)
				{
					MessageBox.Show("Unexpected Error while reading the saved data\n\n" + ex.Message,
										"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			asarVer = Asar.version();
			lblver.Text = "asar version: " + (asarVer / 10000) + "." +((asarVer % 10000) / 100) + (asarVer % 100);
			apiVer = Asar.apiversion();
			lblapi.Text = "API version: " + (apiVer / 100) + "." +(apiVer % 100);
			string ver = Application.ProductVersion;
			Match m = Regex.Match(ver, @"(?<MAIN>\d*)\.(?<SIDE>\d*)\.(?<BUG>\d)\.");
			toolVer = int.Parse(m.Groups["MAIN"].Value) * 10000 + int.Parse(m.Groups["SIDE"].Value) * 100 + int.Parse(m.Groups["BUG"].Value);
			lblUpd.Text = "Addon version: " + m.Groups["MAIN"].Value + "." +m.Groups["SIDE"].Value + m.Groups["BUG"].Value;

			// Without an argument, the ROM labels stay hidden until btnLoad_Click shows them.
			if (args.Length == 0) //No Rom provided via args - Promp for input
			{
				lblhed.Visible = false; lblrom.Visible = false; lblsiz.Visible = false;
			}
			else //Rom was passed via arguments - Open that one
			{
				btnLoad.Visible = false;
				// If the path doesn't exist, nothing is loaded and the tabs stay disabled, with
				// Load hidden.
				if (File.Exists(args[0]))
				{
					romdata = new ROM(args[0]);

					lblrom.Text	= "ROM: " + romdata.Filename;
					lblhed.Text	= "Header: " + romdata.HeaderSize.ToString("X");
					// Integer kilobytes, so 524288 bytes shows as "512k".
					lblsiz.Text	= "Size: " + romdata.RomContent.Length / 1024 + "k";
					tbcMain.Enabled	= true;
					UpdateDGV(romdata.Patches);
				}
			}
		}

		/// <summary>
		/// Releases Asar when the form is finalized.
		/// </summary>
		~AsarAddonForm()
		{
			Asar.Close();
		}

		
		private void btnPatPat_Click(object sender, EventArgs e)
		{
			if (!File.Exists(txtPatFil.Text))
			{
				MessageBox.Show("\"" + txtPatFil.Text + "\" doesn't exist.", "File not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The grid refresh and Save run whether or not assembling succeeded.
			rtbPatOut.Lines = ApplyPatch(txtPatFil.Text, ref romdata);
			UpdateDGV(romdata.Patches);
			romdata.Save();
			lblsiz.Text	= "Size: " + romdata.RomContent.Length / 1024 + "k";
		}

		private void btnQicPat_Click(object sender, EventArgs e)
		{
			// Rejects empty names and names with characters invalid in a file name before the
			// temporary file is written.
			if (txtQicNam.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || txtQicNam.Text == "")//Invalid name specified
			{
				MessageBox.Show("\"" + txtQicNam.Text + "\" is not a valid filename.",
					"Invalid Filename", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// The name becomes the recorded patch name, so with ReplaceSameName on, a later quick
			// patch of the same name replaces the earlier one.
			string fName = ".\\" + txtQicNam.Text + ".asm";
			File.WriteAllLines(fName, rtbqui.Lines);
			
			rtbQicOut.Lines = ApplyPatch(fName, ref romdata);
			if (!chbQicTmp.Checked) File.Delete(fName);
			UpdateDGV(romdata.Patches);
			romdata.Save();
			lblsiz.Text	= "Size: " + romdata.RomContent.Length / 1024 + "k";
		}

		private void btnPatBrw_Click(object sender, EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "Patch (*.asm)|*.asm";
			fd.Title = "ASM Patch";
			fd.InitialDirectory = romdata.Directory;
			fd.Multiselect = false;
			if (fd.ShowDialog() != DialogResult.OK)
				return;

			txtPatFil.Text = fd.FileName;
			rtbPatOut.Clear();
		}

		private void btnPrt_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();
			fd.Filter = "ASM Patch (*.asm)|*.asm";
			fd.AddExtension = true;
			fd.DefaultExt = "asm";
			fd.InitialDirectory = romdata.Directory;
			fd.Title = "Save ASM Patch";
			if (!(fd.ShowDialog() == DialogResult.OK))
				return;
			//Create pseudo-asm
			string content = "norom\r\n";
			// Addresses are offsets into RomContent as recorded by ApplyPatch's compare. addr
			// holds the next expected address, a gap starts a new org, and each db line takes
			// eight values. For example, edits at 8000, 8001 and 8005 give org $008000, db $AA,
			// $BB, then org $008005, db $CC.
			foreach (Patch p in romdata.Patches) //Big nested loop
			{
				content += ";" + p.Filename;
				int addr = -1, entrynum = 0;
				for (int i = 0; i < p.Edits.Count; i++)
				{
					if (addr != p.Edits[i].Address)
					{
						addr = p.Edits[i].Address;
						content += "\r\norg $" + addr.ToString("X6");
						entrynum = 0;
					}
					addr++;
					if (entrynum % 8 == 0)
						content += "\r\n\tdb ";
						
					content += "$" + p.Edits[i].NewValue.ToString("X2");
					entrynum++;
					// A comma is added only when the next edit continues the same db line.
					if (entrynum % 8 != 0 && i != p.Edits.Count-1 && p.Edits[i+1].Address == addr)
						content += ", ";
				}
				content += "\r\n";
			}
			File.WriteAllText(fd.FileName,content);
		}

		private void btnRmv_Click(object sender, EventArgs e)
		{
			if (dgvList.SelectedRows.Count == 0)
			{
				MessageBox.Show("You need to select a patch to remove first.",
					"No selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Column 0 holds the 1-based row number from UpdateDGV, so minus one is the index into
			// Patches, as long as the grid order matches the list order.
			int id = (int)dgvList.SelectedRows[0].Cells[0].Value - 1;
			Patch p = romdata.Patches[id];
			// A patch without edits has nothing to restore, so it is dropped without asking for a
			// clean ROM.
			if (p.Edits.Count == 0)
			{
				romdata.Patches.RemoveAt(id);
				UpdateDGV(romdata.Patches);
				romdata.Save();
			}
			else
				RemovePatch(p);
		}

		private void rtbqui_TextChanged(	object sender, EventArgs e) => rtbQicOut.Clear();

	//Functions:
		//Applies the passed patch to the given rom
		private string[] ApplyPatch(string patch, ref ROM rom)
		{
			string outstr;
			Asar.math("0", out outstr);
			
			//Check for the removal in the DGV
			if (ReplaceSameName)
			{
				// Names are compared without extension and ignoring case. If the user declines the
				// removal, nothing is assembled.
				Patch p = rom.Patches.FirstOrDefault(pt => pt.Filename.ToLower() == Path.GetFileNameWithoutExtension(patch).ToLower());
				if (p != null)
				if (!RemovePatch(p))
					return new string[] { "Assembling abortet." };
			}

			//Save backup rom
			if (CreateBackupROM)
			{
				// Tries name_1.smc up to name_(counter - 1).smc and writes RomRAW to the first
				// free one. With a counter of 3, if _1 and _2 both exist, i ends at 3 and the one
				// with the oldest write time is overwritten. A counter of 0 or 1 writes no backup.
				int i = 1;
				FileInfo[] allbackups = new FileInfo[BackupROMCounter];
				for (; i < BackupROMCounter; i++)
				{
					string fil = rom.Directory + Path.GetFileNameWithoutExtension(rom.Filename) + "_" + i + ".smc";
					if (!File.Exists(fil))
					{
						File.WriteAllBytes(fil, rom.RomRAW);
						break;
					}
					else
					{
						allbackups[i] = new FileInfo(fil);
					}
				}
				
				if (i >= BackupROMCounter && i > 1)
				{
					//Overwrite oldest
					FileInfo[] existing = allbackups.Where(f => f != null).ToArray();
					DateTime dt = existing.Min(f => f.LastWriteTime);
					FileInfo fi = existing.FirstOrDefault(f => f.LastWriteTime == dt);
					fi.Delete();
					File.WriteAllBytes(fi.FullName, rom.RomRAW);
				}
			}
			
			//Try to apply the Patch
			byte[] fileout = rom.RomContent;
			List<string> evalresult = new List<string>();
			// Asar assembles into fileout through ref; true means it succeeded.
			if (Asar.patch(patch, ref fileout))
			{
				//Warnings:
				Asarerror[] warn = Asar.getwarnings();
				// Cancel is the default button. On OK the warnings are dropped from the output.
				if (warn.Length != 0)
				{
					evalresult.AddRange(Array.ConvertAll(warn, ex => ex.Fullerrdata));
					if (MessageBox.Show("The following warnings occured:\n" +
						string.Join("\n", evalresult) + 
						"\nPress OK to assemble regardless (not recommended)",
						"Warning! Abort Assembling?", MessageBoxButtons.OKCancel,
						MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
					{
						evalresult.Add("Assembling aborted.");
						return evalresult.ToArray();
					}
					evalresult.Clear();
				}

				//Done
				evalresult.AddRange(Asar.getprints());
				evalresult.Add("Assembling completed without problems.");

				//Compare
				Patch newpatch = new Patch(Path.GetFileNameWithoutExtension(patch));
				// Every index whose byte differs, or that lies past the old length, becomes an
				// entry holding the new value. A ROM that grows from 512k to 1024k therefore
				// records every byte above 512k.
				for(int i = 0; i < fileout.Length; i++)
				{
					if (i >= rom.RomContent.Length || fileout[i] != rom.RomContent[i])
						newpatch.Edits.Add(new PatchEntry(i, fileout[i]));
				}

				var comp = new PatchEntryComparer();
				// Only patches under other names count, and sharing any entry as judged by
				// PatchEntryComparer is a collision.
				IEnumerable<string> col =	rom.Patches.Where(	p => p.Filename != newpatch.Filename).
										Where(p => !(	p.Edits.Intersect(newpatch.Edits, comp)	.Count() == 0)	).Select	(p => p.Filename);
				if (col.Count() > 0)
				{
					if (CollisionWarning)
					{
						DialogResult d = MessageBox.Show("This patch causes a collision with the already inserted patch(es): " +
						string.Join(", ", col) +
						"\nApply patch regardless? Not that this is NOT recomendet.",
						"Collision warning", MessageBoxButtons.OKCancel,
						MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
						
						// Cancel returns before RomContent is replaced, but a same-name removal
						// and the backup written earlier remain.
						if (d == DialogResult.Cancel)
							return new string[] { "Assembling aborted. Your  ROM has not been modified." };
					}
				}

				//Save result
				rom.RomContent = fileout;

				//Add to patch list
				if (newpatch.Edits.Count != 0 || TrackZeroPatch)
				{
					// Patches that changed nothing are recorded only when TrackZeroPatch is on.
					rom.Patches.Add(newpatch);
				}
			}
			else
			{
				Asarerror[] err = Asar.geterrors();
				evalresult.AddRange(Array.ConvertAll(err, ex => ex.Fullerrdata));
				evalresult.Add("Errors were detected while assembling the patch. Assembling aborted. Your ROM has not been modified.");
			}
			return evalresult.ToArray();
		}

		//Removes the passed patch form the rom and updates the DGV
		public bool RemovePatch(Patch p)
		{
			try
			{
				DialogResult dr = MessageBox.Show(
					"Undo the chenges of patch: \"" + p.Filename + "\" (" + p.Edits.Count + " bytes)?",
					"Confirm patch removal", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
				if (dr == DialogResult.Cancel)
					return false;

				// The clean ROM is first looked for under the ROM's directory. The loop keeps
				// asking until an existing file is picked or the user cancels.
				string cleanrom = romdata.Directory + "sysLMRestore\\smwOrig.smc";
				while (!File.Exists(cleanrom))
				{
					if (MessageBox.Show(
						"\"" + cleanrom + "\" does not exist.\nPlease specifie a clean ROM file.",
						"Clean ROM not found", MessageBoxButtons.OKCancel,
						MessageBoxIcon.Information) != DialogResult.OK)
					{
						return false;
					}

					OpenFileDialog fd = new OpenFileDialog();
					fd.Title = "Clean ROM";
					fd.Filter = "Clean ROM file (*.smc,*.sfc)|*.smc;*.sfc";
					fd.Multiselect = false;
					if (fd.ShowDialog() != DialogResult.OK)
						return false;
					cleanrom = fd.FileName;
				}
				
				ROM r = new ROM(cleanrom);
				// Each edited byte is restored from the clean ROM, and addresses past its length
				// are set to zero.
				foreach (PatchEntry pe in p.Edits) //Slow, but it works
					if (pe.Address < r.RomContent.Length)
						romdata.RomContent[pe.Address] = r.RomContent[pe.Address];
					else romdata.RomContent[pe.Address] = 0x00; //If Header has been removed

				romdata.Patches.Remove(p);
				romdata.Refresh();
				UpdateDGV(romdata.Patches);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Removing Failed:\n\n" +
							ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		//Updates the UI-List with the passed patches
		private void UpdateDGV(List<Patch> patches)
		{
			dgvList.Rows.Clear();
			// Numbering starts at 1, which btnRmv_Click relies on to find the list index.
			int i = 1;
			foreach (Patch p in patches)
				dgvList.Rows.Add(i++, p.Filename, p.Edits.Count);
		}

	//Eventhandler:
		private void txtQicNam_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
				btnQicPat_Click(sender, e);
		}
		private void dgvList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				btnRmv_Click(sender, e);
		}

		/// <summary>
		/// Any option change copies all five values from the controls and rewrites the file in the
		/// order the constructor reads them.
		/// </summary>
		private void Options_CheckedChange(object sender, EventArgs e)
		{
			CollisionWarning	= chbWarnAtCollision	.Checked;
			TrackZeroPatch	= chbTrackPatchesZero	.Checked;
			ReplaceSameName	= chbReplaceSameName	.Checked;
			CreateBackupROM	= chbCreateBackupROM	.Checked;
			BackupROMCounter	= (int)nudBackupCounter	.Value	;
			
			//Save Data
			byte[] con =
			new byte[]
			{
				Convert.ToByte(ReplaceSameName),
				Convert.ToByte(CollisionWarning),
				Convert.ToByte(CreateBackupROM),
				Convert.ToByte(BackupROMCounter),

				Convert.ToByte(TrackZeroPatch),
			};
			File.WriteAllBytes(DataFile, con);
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "ROM file (*.smc, *.sfc)|*.smc;*sfc";
			fd.Title = "Open ROM";
			fd.Multiselect = false;

			if (fd.ShowDialog() == DialogResult.Cancel)
				return;

			romdata = new ROM(fd.FileName);

			lblrom.Text = "ROM: " + romdata.Filename;
			lblhed.Text = "Header: " + romdata.HeaderSize.ToString("X");
			lblsiz.Text = "Size: " + romdata.RomContent.Length / 1024 + "k";
			tbcMain.Enabled = true;
			UpdateDGV(romdata.Patches);
			
			btnLoad.Visible = false;
			lblhed		.Visible = true;
			lblrom		.Visible = true;
			lblsiz		.Visible = true;
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				System.Net.WebClient client = new System.Net.WebClient();
				string content = client.DownloadString("");
			}
			catch
			{
			}
		}
	}
}
