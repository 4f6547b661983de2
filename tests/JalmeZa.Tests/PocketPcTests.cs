/*
 * Drives the wizard to the Pocket PC tab with a MIPS processor and checks three things: copying
 * the CAB files is refused while the My Documents folder is missing, and once that folder exists
 * it gets the processor's CAB and the Compact Framework CAB. Finish then disposes the wizard's
 * form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JalmeZa.Tests
{
	public class PocketPcTests
	{
		[Fact]
		public void CopyPutsTheProcessorsCabAndTheDownloadedNetCfCabInMyDocumentsAndFinishEnds()
		{
			// Points the default web proxy at the local hosts server, so any web request the
			// wizard makes during the copy goes there.
			VendorStandIns.Start();
			// A fresh folder name that is not created yet, so the first copy has to be refused.
			string myDocuments = Path.Combine(Path.GetTempPath(), "my-documents-" + Guid.NewGuid().ToString("N"));
			using (WizardDriver w = new WizardDriver())
			{
				w.Next();
				w.Next();
				w.Choose("productNameComboBox", "PriviTec Pocket PC");
				w.Choose("productTypeComboBox", ".NET Compact Framework");
				w.Next();
				w.Get<RadioButton>("iAcceptLicenseRadioButton").Checked = true;
				Assert.Equal("PPC", w.Next());

				w.Choose("ppcProcessorTypeComboBox", "MIPS");
				w.Type("ppcMyDocumentsTextBox", myDocuments);
				w.Get<CheckBox>("ppcNETCFInstalledCheckBox").Checked = true;
				w.Click("ppcCopyCABFilesButton");
				Assert.Equal("MessageForm: The My Documents directory \"" + myDocuments + "\" does not exist. Please choose the Pocket PC My Documents directory that ActiveSync created on this PC.", w.LastMessage);

				Directory.CreateDirectory(myDocuments);
				w.Click("ppcCopyCABFilesButton");
				string[] copied = Array.ConvertAll(new DirectoryInfo(myDocuments).GetFiles(), f => f.Name);
				// Ordinal sorting fixes the order whatever the file system lists; uppercase
				// letters sort before lowercase, so the processor CAB comes first.
				Array.Sort(copied, StringComparer.Ordinal);
				Assert.Equal(new string[] { "PriviTec.MIPS.CAB", "netcf.core.ppc3.mips.cab" }, copied);

				w.Click("finishAfterPPCButton");
				Assert.True(w.Form.IsDisposed);
			}
		}
	}
}
