/*
 * Checks the add-in's printer data manager, a process-wide singleton that each test prepares with
 * Ready. The tests cover which queues count as supported and what setting the active printer
 * changes. They also check how BeginPrint and EndPrint add and remove the temporary user paper
 * size, and that the wrapper calls return failure when the library object lacks the members.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SolneTro.Tests
{
	/// <summary>The add-in's printer data through the installed wrapper, the driver stand-in and the CUPS queues.</summary>
	public class PlugInDataManagerTests
	{
		/// <summary>
		/// Initialize must succeed before CreateSupportPrinterList fills PlugInSupportPrinters, and
		/// the same instance serves every test.
		/// </summary>
		static PlugInDataManager Ready()
		{
			PlugInDataManager data = PlugInDataManager.SingletonPlugInDataManager;
			Assert.True(data.Initialize());
			data.CreateSupportPrinterList();
			return data;
		}

		[Fact]
		public void SupportPrinterListHoldsOnlyTheSupportedQueues()
		{
			PlugInDataManager data = Ready();
			// The queues are sorted before comparing, so the order in which they are listed does
			// not matter.
			Assert.Equal(new[] { "SC-T5100", "SC-T5400" }, data.PlugInSupportPrinters.Cast<string>().OrderBy(s => s));
		}

		[Fact]
		public void ActivePrinterPicksTheRollSourceAndReadsTheRollBack()
		{
			PlugInDataManager data = Ready();
			data.ActivePrinter = "SC-T5400";
			data.ActivePrinter = "SC-T5100";
			Assert.True(data.IsForcePrinterRollWidth);
			Assert.False(data.IsEpicBorderless);
			Assert.True(data.UpdatePrinterSetting());
			Assert.True(data.IsRollSource());
			Assert.Equal(1, data.RollWidthId);
			Assert.Equal(330, data.MediaTypeId);
			// Switching to the other queue turns IsEpicBorderless true, so that flag follows the
			// active printer.
			data.ActivePrinter = "SC-T5400";
			Assert.True(data.IsEpicBorderless);
		}

		[Fact]
		public void BeginPrintRegistersTheUserSizeAndEndPrintRemovesIt()
		{
			PlugInDataManager data = Ready();
			data.ActivePrinter = "SC-T5100";
			StringWriter output = new StringWriter();
			TextWriter stdout = Console.Out;
			// Console output is captured because BeginPrint's log lines are checked after the
			// calls. The finally block restores the real writer even when an assert fails.
			Console.SetOut(output);
			try
			{
				// Width and height are passed as 2100 and 2970, but the log line reads 2970x2100,
				// as the last assertion checks.
				Assert.Equal(PlugInDataManager.BeginPrintErrorType.NoError,
					data.BeginPrint(IntPtr.Zero, 2100, 2970, 0, 0, true, false, 1, 330, 2));
				// DrvSpec's page size list is read only after the active printer has been set away
				// and back again, here and after EndPrint.
				data.ActivePrinter = "SC-T5400";
				data.ActivePrinter = "SC-T5100";
				Assert.Contains("OfficePlugInTemp", data.DrvSpec.PageSizeList);
				Assert.True(data.EndPrint());
				data.ActivePrinter = "SC-T5400";
				data.ActivePrinter = "SC-T5100";
				Assert.DoesNotContain("OfficePlugInTemp", data.DrvSpec.PageSizeList);
			}
			finally
			{
				Console.SetOut(stdout);
			}
			Assert.Contains("printer=SC-T5100", output.ToString());
			Assert.Contains("OfficePlugInTemp 2970x2100", output.ToString());
		}

		[Fact]
		public void LibraryCallsThatThrowReturnFailure()
		{
			// A library object without the members: every call throws inside the wrapper.
			DrvSettingIF setting = new DrvSettingIF(new object(), typeof(object));
			DrvSpecIF spec = new DrvSpecIF(new object(), typeof(object));
			int id, height, width, maxHeight, maxWidth;
			// Distinct collapses the four results, so matching a one-item array means every call
			// returned ERR_FAIL and none threw.
			Assert.Equal(new[] { (int)Operation.ERR_FAIL }, new[]
			{
				setting.RegisterUserDefinedPaperSize("OfficePlugInTemp", 2970, 2100, out id),
				setting.SetPageSize(2970, 2100),
				setting.GetPageSize(out height, out width),
				spec.GetUserDefinedPaperSizeRange(out height, out width, out maxHeight, out maxWidth),
			}.Distinct());
		}
	}
}
