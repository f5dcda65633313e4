/*
 * Checks CPICLib against the printers listed in printers.xml next to the test binary. Queue reads
 * that file once and picks queues by position or by their driver attribute. Lib calls
 * InitializeLibrary and then Init on one printer, and exposes the spec, setting and status
 * interfaces. Each test keeps its Lib inside a using block so that Dispose runs. Tests run one at
 * a time because the driver keeps saved settings and user sizes in statics, and WarningCodes
 * changes a process-wide environment variable.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PICLib;
using Xunit;

// The driver stand-in keeps its printers' saved settings and user sizes in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PICLib.Tests
{
	/// <summary>Queues of the stand-in's printers.xml: the first two printers, one with an old driver, one of another driver.</summary>
	public static class Queue
	{
		/// <summary>
		/// The file is read once, the first time Queue is used. If the file is missing or has fewer
		/// than two printer elements, the static initializer throws and every test that touches
		/// Queue fails.
		/// </summary>
		static readonly XElement[] s_Printers = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers.xml")).Root.Elements("printer").ToArray();
		public static readonly string First = (string)s_Printers[0].Attribute("queue");
		public static readonly string Second = (string)s_Printers[1].Attribute("queue");
		/// <summary>
		/// First throws unless a printer has driver="old". Old and Other are queues that Init is
		/// expected to reject.
		/// </summary>
		public static readonly string Old = (string)s_Printers.First(p => (string)p.Attribute("driver") == "old").Attribute("queue");
		public static readonly string Other = (string)s_Printers.First(p => (string)p.Attribute("driver") == "other").Attribute("queue");
		public static readonly string FirstDeviceID = (string)s_Printers[0].Attribute("deviceId");
	}

	/// <summary>A CPICLib opened on a printer of the stand-in's printers.xml.</summary>
	public sealed class Lib : IDisposable
	{
		public readonly CPICLib PicLib = new CPICLib();
		public readonly bool Opened;

		public Lib(string in_Printer)
		{
			// InitializeLibrary runs before Init. The result of Init is stored rather than
			// asserted, so tests can also open queues that fail.
			PicLib.InitializeLibrary();
			Opened = PicLib.Init(in_Printer);
		}

		public CDrvSpecIF Spec { get { return PicLib.DrvSpecIF; } }
		public CDrvSettingIF Setting { get { return PicLib.DrvSettingIF; } }
		public CPrnStatusIF Status { get { return PicLib.PrnStatusIF; } }

		/// <summary>The line the stand-in prints for BeginPrint.</summary>
		public string BeginPrintLine()
		{
			// Console.Out is swapped so the line the driver prints during BeginPrint is captured.
			// The finally block restores it even when the assert fails; otherwise later output
			// would keep going into this StringWriter.
			TextWriter old = Console.Out;
			StringWriter text = new StringWriter();
			Console.SetOut(text);
			try { Assert.True(PicLib.BeginPrint(IntPtr.Zero)); } finally { Console.SetOut(old); }
			// The text holds everything written during BeginPrint, so callers check fragments with
			// Contains rather than comparing the whole line.
			return text.ToString();
		}

		public void Dispose() { PicLib.Dispose(); }
	}

	public class SpecListTests
	{
		[Fact]
		public void OpenAndDeviceID()
		{
			using (Lib lib = new Lib(Queue.First))
			{
				Assert.True(lib.Opened);
				Assert.Equal(Queue.FirstDeviceID, lib.PicLib.GetDeviceID(Queue.First));
				// An unknown printer gives an empty string, not null.
				Assert.Equal("", lib.PicLib.GetDeviceID("No-Such-Printer"));
			}
			// The old-driver queue, the other-driver queue and an unknown queue all fail Init, and
			// the spec then returns an empty page size list rather than throwing.
			foreach (string printer in new[] {Queue.Old, Queue.Other, "No-Such-Printer"})
			{
				using (Lib lib = new Lib(printer))
				{
					Assert.False(lib.Opened);
					Assert.Empty(lib.Spec.PageSizeList);
				}
			}
		}

		[Fact]
		public void Lookups()
		{
			using (Lib lib = new Lib(Queue.First))
			{
				CDrvSpecIF spec = lib.Spec;
				int attr, enlarge, width, height;
				Assert.Equal(new[] {"Roll Paper", "Sheet"}, spec.SourceList);
				Assert.Equal(1, spec.ToSourceID("Roll Paper", out attr, out enlarge));
				Assert.Equal(new[] {12, 3}, new[] {attr, enlarge});
				// The name lookup is case-sensitive, so "roll paper" gives 0, and ID 0 maps back
				// to an empty name.
				Assert.Equal(0, spec.ToSourceID("roll paper", out attr, out enlarge));
				Assert.Equal("", spec.ToSourceName(0));
				// one media name, two inksets; no inkset match gives the last ID of that name
				Assert.Equal(new[] {"Photo Black", "Matte Black"}, spec.GetInksetList("Plain Paper"));
				Assert.Equal(334, spec.ToMediaID("Plain Paper", "Matte Black"));
				Assert.Equal(334, spec.ToMediaID("Plain Paper", "None"));
				Assert.Equal("Matte Black", spec.ToInksetNameFromMediaID(334));
				Assert.Equal(2, spec.ToInksetID("Matte Black"));
				Assert.Equal(new[] {"Speed", "Quality", "Max Quality"}, spec.QualityList);
				Assert.Equal(2, spec.ToColorID("Black"));
				Assert.Equal(new[] {0, 12}, spec.ColorManagementExList);
				Assert.Equal(new[] {1, 2, 3}, spec.ReduceEnlargeList);
				Assert.Equal("Normal Cut", spec.ToAutoCutName(6));
				// The height comes out before the width: size 9 gives 2970, then 2100.
				Assert.Equal("A4", spec.ToPageSizeName(9, out height, out width));
				Assert.Equal(new[] {2970, 2100}, new[] {height, width});
				// user size (256) left out, only sizes no wider than the roll
				Assert.Equal(new[] {"Letter", "A4", "A3", "A2"}, spec.ToPageSizeListFromRollWidth(5000));
				Assert.Equal("24 inch", spec.ToRollSizeName(1, out width));
				Assert.Equal(6036, width);
				// Roll size 0 has no name. Its width out value is not checked.
				Assert.Equal("", spec.ToRollSizeName(0, out width));
				Assert.True(spec.IsSupportRollBorderless(1));
				Assert.False(spec.IsSupportRollBorderless(4));
				Assert.False(spec.IsInksetAutoSelect());
			}
			// The second printer differs from the first only in selecting inksets automatically.
			using (Lib lib = new Lib(Queue.Second))
			{
				Assert.True(lib.Spec.IsInksetAutoSelect());
			}
		}
	}

	public class SettingTests
	{
		[Fact]
		public void AccessorsReachTheDriver()
		{
			using (Lib lib = new Lib(Queue.Second))
			{
				CDrvSettingIF setting = lib.Setting;
				Assert.Equal(1, setting.Copies);
				setting.Copies = 3;
				setting.Orientation = 2;
				setting.QualityID = 2;
				setting.AutoCut = 6;
				setting.AutoRotate = true;
				Assert.Equal(0, setting.SetNoMargin(true, 5));
				// Setting a size of 4000 by 3000 switches PageSizeID to the user size, 256.
				Assert.Equal(0, setting.SetPageSize(4000, 3000));
				Assert.Equal(256, setting.PageSizeID);
				Assert.Equal(new[] {3, 2, 2, 6}, new[] {setting.Copies, setting.Orientation, setting.QualityID, setting.AutoCut});
				// Each expected fragment ends in a space, so a value such as copies=3 cannot match
				// as a prefix of a longer one.
				string line = lib.BeginPrintLine();
				Assert.Contains("copies=3 orientation=2 ", line);
				Assert.Contains("paper=256 User Defined 4000x3000 ", line);
				Assert.Contains("quality=2 ", line);
				Assert.Contains("autocut=6 borderless=on trim=5 ", line);
				Assert.Contains("rotate=on ", line);
				// saved settings are read again by the next Init
				Assert.Equal(0, setting.SetToDriver());
			}
			// A fresh Lib on the same queue reads back the copies saved by SetToDriver.
			using (Lib lib = new Lib(Queue.Second))
			{
				Assert.Equal(3, lib.Setting.Copies);
			}
		}

		[Fact]
		public void UserDefinedPaperSize()
		{
			using (Lib lib = new Lib(Queue.First))
			{
				int minH, minW, maxH, maxW, id;
				// The out values come in the order minimum height, minimum width, maximum height,
				// maximum width.
				Assert.Equal(0, lib.Spec.GetUserDefinedPaperSizeRange(out minH, out minW, out maxH, out maxW));
				Assert.Equal(new[] {1270, 890, 150000, 6096}, new[] {minH, minW, maxH, maxW});
				// A size of 100 by 100 is below both minimums (1270 and 890), so registration
				// returns non-zero.
				Assert.NotEqual(0, lib.Setting.RegisterUserDefinedPaperSize("Banner", 100, 100, out id));
				// A size of 20000 by 6000 lies within 1270–150000 and 890–6096, so it registers.
				Assert.Equal(0, lib.Setting.RegisterUserDefinedPaperSize("Banner", 20000, 6000, out id));
				Assert.True(id >= 512);
				// Notify is called between registering the size and looking up the new name.
				lib.Spec.Notify();
				Assert.Equal(id, lib.Spec.ToPageSizeID("Banner"));
				Assert.Equal(0, lib.Setting.RemoveUserDefinedPaperSize(id));
				// Removing the same id a second time returns non-zero.
				Assert.NotEqual(0, lib.Setting.RemoveUserDefinedPaperSize(id));
			}
		}
	}

	public class StatusTests
	{
		[Fact]
		public void FieldsFromTheDriver()
		{
			using (Lib lib = new Lib(Queue.Second))
			{
				CPrnStatusIF status = lib.Status;
				// Status fields read unknown until UpdateStatus fills them from the driver.
				Assert.Equal(CPrnStatusIF.StatusCodeValue.unknown, status.StatusCode);
				status.UpdateStatus();
				Assert.Equal(CPrnStatusIF.StatusCodeValue.ready, status.StatusCode);
				Assert.Equal(CPrnStatusIF.ErrorCodeValue.unknown_error, status.ErrorCode);
				Assert.Equal("T54000001", status.SerialNumber);
				Assert.Equal(new[] {9144, 6096}, new[] {status.PaperWidth, status.PaperWidth2});
				Assert.True(status.PaperWidthDetect);
				Assert.True(status.HddOption);
				Assert.Equal(1, status.InksetID);
				// media 393 is reported for inkset 1 as the same media of that inkset
				Assert.Equal(new[] {391, 424}, new[] {status.MediaID, status.MediaID2});
				Assert.Equal(5, status.InkCartridgeCount);
			}
		}

		[Fact]
		public void WarningCodes()
		{
			string file = Path.GetTempFileName();
			// The status file sets two warning values and a status for the first queue only.
			// PICDRIVER_STATUS points the driver at this file.
			File.WriteAllText(file, "<statuses><status queue=\"" + Queue.First + "\" warnings=\"16 160\" status=\"3\"/></statuses>");
			Environment.SetEnvironmentVariable("PICDRIVER_STATUS", file);
			try
			{
				using (Lib lib = new Lib(Queue.First))
				{
					CPrnStatusIF status = lib.Status;
					status.UpdateStatus();
					Assert.Equal(CPrnStatusIF.StatusCodeValue.waiting, status.StatusCode);
					Assert.Equal(2, status.WarningCount);
					Assert.Equal(CPrnStatusIF.WarningCodeValue.ink_low01, status.GetWarningCode(0));
					Assert.Equal(CPrnStatusIF.WarningCodeValue.PIS_warning, status.GetWarningCode(1));
					// Index 2 is past the two warnings and -1 is negative. Both give unknown_warn
					// instead of throwing.
					Assert.Equal(CPrnStatusIF.WarningCodeValue.unknown_warn, status.GetWarningCode(2));
					Assert.Equal(CPrnStatusIF.WarningCodeValue.unknown_warn, status.GetWarningCode(-1));
				}
			}
			finally
			{
				// The variable is cleared and the file deleted in finally, so later tests read the
				// default statuses even if an assert fails.
				Environment.SetEnvironmentVariable("PICDRIVER_STATUS", null);
				File.Delete(file);
			}
		}
	}
}
