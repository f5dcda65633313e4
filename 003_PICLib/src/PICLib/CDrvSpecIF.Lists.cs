/*
 * Builds CDrvSpecIF's managed spec lists from the native driver spec that m_pDrvSpec points to,
 * and reads the user-defined paper size range. Quality, color, color management, page size and
 * auto cut come from Module1's count-and-get pairs. Source, media, roll size and reduce/enlarge go
 * through ReadItems and NativeMethods' generic item calls. Every Set method replaces its list with
 * a new one and reads entries by index from 0 to the count minus one. It drops any entry whose get
 * call returns non-zero, so a list can be shorter than the count. ToData fills the fields common
 * to all entry types.
 */
using System;
using System.Collections.Generic;

namespace PICLib
{
	public partial class CDrvSpecIF
	{
		/// <summary>
		/// Range of the user-defined paper size (0.1 mm); 0 on success, otherwise all four are 0.
		/// </summary>
		public unsafe int GetUserDefinedPaperSizeRange(out int out_lMinHeight, out int out_lMinWidth, out int out_lMaxHeight, out int out_lMaxWidth)
		{
			int lMinHeight = 0;
			int lMinWidth = 0;
			int lMaxHeight = 0;
			int lMaxWidth = 0;
			int result = Module1.SpecGetUserPaperRange(this.m_pDrvSpec, &lMinHeight, &lMinWidth, &lMaxHeight, &lMaxWidth);
			out_lMinHeight = lMinHeight;
			out_lMinWidth = lMinWidth;
			out_lMaxHeight = lMaxHeight;
			out_lMaxWidth = lMaxWidth;
			return result;
		}

		/// <summary>
		/// Sets Enable and ID for any entry type, and reads the name only when T derives from
		/// CDrvSpecStrData. That is why callers building a type without a name may pass null for
		/// in_pName, as the color management and reduce/enlarge lists do.
		/// </summary>
		private static unsafe T ToData<T>(int in_bEnable, int in_lID, NameBuffer* in_pName) where T : CDrvSpecIF.CDrvSpecData, new()
		{
			T data = new T();
			data.Enable = (in_bEnable != 0);
			data.ID = in_lID;
			CDrvSpecIF.CDrvSpecStrData strData = data as CDrvSpecIF.CDrvSpecStrData;
			if (strData != null)
			{
				strData.Name = CLIString.ToCLI(in_pName->szName);
			}
			return data;
		}

		/// <summary>
		/// Reads a list that Module1 has no getter for; in_Add gets each entry's values.
		/// </summary>
		private unsafe void ReadItems(int in_lItem, Action<int, int, int, int, string, string> in_Add)
		{
			// The count is read once. Entries are then fetched by index, each into fresh zeroed
			// locals and name buffers.
			int count = NativeMethods.SpecGetItemCount(this.m_pDrvSpec, in_lItem);
			for (int i = 0; i < count; i++)
			{
				int bEnable = 0;
				int lID = 0;
				int lValue1 = 0;
				int lValue2 = 0;
				NameBuffer name = new NameBuffer();
				NameBuffer subName = new NameBuffer();
				// An entry that fails to read is skipped without stopping the loop, and later
				// indices are still tried.
				if (NativeMethods.SpecGetItem(this.m_pDrvSpec, in_lItem, i, &bEnable, &lID, &lValue1, &lValue2, &name, &subName) == 0)
				{
					// Both names become strings here, so the handler gets no pointer into the
					// buffers on this stack frame.
					in_Add(bEnable, lID, lValue1, lValue2, CLIString.ToCLI(name.szName), CLIString.ToCLI(subName.szName));
				}
			}
		}

		private unsafe void SetSourceList()
		{
			this.m_SourceList = new List<CDrvSpecIF.CDrvSpecSourceData>();
			// For sources the two values are the attribute and the enlarge setting; the sub-name
			// is not kept.
			ReadItems(Module1.PIC_ITEM_SOURCE, (bEnable, lID, lAttr, lEnlarge, name, subName) =>
			{
				CDrvSpecIF.CDrvSpecSourceData data = new CDrvSpecIF.CDrvSpecSourceData();
				data.Enable = (bEnable != 0);
				data.ID = lID;
				data.Name = name;
				data.Attribute = lAttr;
				data.Enlarge = lEnlarge;
				this.m_SourceList.Add(data);
			});
		}

		private unsafe void SetMediaList()
		{
			this.m_MediaList = new List<CDrvSpecIF.CDrvSpecMediaData>();
			// The first value is the inkset ID and the sub-name is the inkset name; the second
			// value is not stored.
			ReadItems(Module1.PIC_ITEM_MEDIA, (bEnable, lID, lInksetID, lGroup, name, inksetName) =>
			{
				CDrvSpecIF.CDrvSpecMediaData data = new CDrvSpecIF.CDrvSpecMediaData();
				data.Enable = (bEnable != 0);
				data.ID = lID;
				data.Name = name;
				data.InksetID = lInksetID;
				data.InksetName = inksetName;
				this.m_MediaList.Add(data);
			});
		}

		private unsafe void SetQualityList()
		{
			this.m_QualityList = new List<CDrvSpecIF.CDrvSpecStrData>();
			int count = Module1.SpecGetQualityCount(this.m_pDrvSpec);
			for (int i = 0; i < count; i++)
			{
				int bEnable = 0;
				int lID = 0;
				NameBuffer name = new NameBuffer();
				if (Module1.SpecGetQuality(this.m_pDrvSpec, i, &bEnable, &lID, &name) == 0)
				{
					this.m_QualityList.Add(ToData<CDrvSpecIF.CDrvSpecStrData>(bEnable, lID, &name));
				}
			}
		}

		private unsafe void SetColorList()
		{
			this.m_ColorList = new List<CDrvSpecIF.CDrvSpecStrData>();
			int count = Module1.SpecGetColorCount(this.m_pDrvSpec);
			for (int i = 0; i < count; i++)
			{
				int bEnable = 0;
				int lID = 0;
				NameBuffer name = new NameBuffer();
				if (Module1.SpecGetColor(this.m_pDrvSpec, i, &bEnable, &lID, &name) == 0)
				{
					this.m_ColorList.Add(ToData<CDrvSpecIF.CDrvSpecStrData>(bEnable, lID, &name));
				}
			}
		}

		private unsafe void SetColorManagementExList()
		{
			this.m_ColorManagementExList = new List<CDrvSpecIF.CDrvSpecData>();
			int count = Module1.SpecGetColorManagementCount(this.m_pDrvSpec);
			for (int i = 0; i < count; i++)
			{
				int bEnable = 0;
				int lID = 0;
				if (Module1.SpecGetColorManagement(this.m_pDrvSpec, i, &bEnable, &lID) == 0)
				{
					this.m_ColorManagementExList.Add(ToData<CDrvSpecIF.CDrvSpecData>(bEnable, lID, null));
				}
			}
		}

		private unsafe void SetPageSizeList()
		{
			this.m_PageSizeList = new List<CDrvSpecIF.CDrvSpecSizeData>();
			int count = Module1.SpecGetPaperSizeCount(this.m_pDrvSpec);
			for (int i = 0; i < count; i++)
			{
				int bEnable = 0;
				int lID = 0;
				int lHeight = 0;
				int lWidth = 0;
				NameBuffer name = new NameBuffer();
				if (Module1.SpecGetPaperSize(this.m_pDrvSpec, i, &bEnable, &lID, &name, &lHeight, &lWidth) == 0)
				{
					// SpecGetPaperSize hands back height before width, and both are stored after
					// ToData has set Enable, ID and name.
					CDrvSpecIF.CDrvSpecSizeData data = ToData<CDrvSpecIF.CDrvSpecSizeData>(bEnable, lID, &name);
					data.Height = lHeight;
					data.Width = lWidth;
					this.m_PageSizeList.Add(data);
				}
			}
		}

		private unsafe void SetRollSizeList()
		{
			this.m_RollSizeList = new List<CDrvSpecIF.CDrvSpecSizeData>();
			// Roll sizes take the first value as height and the second as width.
			ReadItems(Module1.PIC_ITEM_ROLLSIZE, (bEnable, lID, lHeight, lWidth, name, subName) =>
			{
				CDrvSpecIF.CDrvSpecSizeData data = new CDrvSpecIF.CDrvSpecSizeData();
				data.Enable = (bEnable != 0);
				data.ID = lID;
				data.Name = name;
				data.Height = lHeight;
				data.Width = lWidth;
				this.m_RollSizeList.Add(data);
			});
		}

		private unsafe void SetReduceEnlargeList()
		{
			this.m_ReduceEnlargeList = new List<CDrvSpecIF.CDrvSpecData>();
			ReadItems(Module1.PIC_ITEM_REDUCEENLARGE, (bEnable, lID, lValue1, lValue2, name, subName) =>
			{
				// Only Enable and ID are kept; both values and both names are dropped.
				this.m_ReduceEnlargeList.Add(ToData<CDrvSpecIF.CDrvSpecData>(bEnable, lID, null));
			});
		}

		private unsafe void SetAutoCutList()
		{
			this.m_AutoCutList = new List<CDrvSpecIF.CDrvSpecStrData>();
			int count = Module1.SpecGetAutoCutCount(this.m_pDrvSpec);
			for (int i = 0; i < count; i++)
			{
				int bEnable = 0;
				int lID = 0;
				NameBuffer name = new NameBuffer();
				if (Module1.SpecGetAutoCut(this.m_pDrvSpec, i, &bEnable, &lID, &name) == 0)
				{
					this.m_AutoCutList.Add(ToData<CDrvSpecIF.CDrvSpecStrData>(bEnable, lID, &name));
				}
			}
		}
	}
}
