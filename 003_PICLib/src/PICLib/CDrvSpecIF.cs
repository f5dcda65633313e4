using System;
using System.Collections.Generic;

namespace PICLib
{
	public partial class CDrvSpecIF : IObserver, IDisposable
	{
		/// <summary>
		/// One entry the driver reports as supported: an ID plus an enable flag.
		/// </summary>
		public class CDrvSpecData
		{
			private bool m_bEnable;
			private int m_lID;

			public bool Enable
			{
				get
				{
					bool bEnable = this.m_bEnable;
					return bEnable;
				}
				set
				{
					this.m_bEnable = value;
				}
			}

			public int ID
			{
				get
				{
					int lID = this.m_lID;
					return lID;
				}
				set
				{
					this.m_lID = value;
				}
			}
		}

		public class CDrvSpecStrData : CDrvSpecData
		{
			private string m_strName;

			public string Name
			{
				get
				{
					string text = this.m_strName;
					return text;
				}
				set
				{
					this.m_strName = value;
				}
			}
		}

		public class CDrvSpecSourceData : CDrvSpecStrData
		{
			private int m_lAttr;
			private int m_lEnlarge;

			public int Attribute
			{
				get
				{
					int lAttr = this.m_lAttr;
					return lAttr;
				}
				set
				{
					this.m_lAttr = value;
				}
			}

			public int Enlarge
			{
				get
				{
					int lEnlarge = this.m_lEnlarge;
					return lEnlarge;
				}
				set
				{
					this.m_lEnlarge = value;
				}
			}
		}

		public class CDrvSpecMediaData : CDrvSpecStrData
		{
			private int m_lInksetID;
			private string m_strInksetName;

			public int InksetID
			{
				get
				{
					int lInksetID = this.m_lInksetID;
					return lInksetID;
				}
				set
				{
					this.m_lInksetID = value;
				}
			}

			public string InksetName
			{
				get
				{
					string strInksetName = this.m_strInksetName;
					return strInksetName;
				}
				set
				{
					this.m_strInksetName = value;
				}
			}
		}

		public class CDrvSpecSizeData : CDrvSpecStrData
		{
			private int m_lWidth;
			private int m_lHeight;

			public int Width
			{
				get
				{
					int lWidth = this.m_lWidth;
					return lWidth;
				}
				set
				{
					this.m_lWidth = value;
				}
			}

			public int Height
			{
				get
				{
					int lHeight = this.m_lHeight;
					return lHeight;
				}
				set
				{
					this.m_lHeight = value;
				}
			}
		}

		/// <summary>
		/// Filled by Notify from the driver spec; the lookups below read these lists.
		/// </summary>
		private List<CDrvSpecIF.CDrvSpecSourceData> m_SourceList;

		private List<CDrvSpecIF.CDrvSpecMediaData> m_MediaList;

		private List<CDrvSpecIF.CDrvSpecStrData> m_QualityList;

		private List<CDrvSpecIF.CDrvSpecStrData> m_ColorList;

		private List<CDrvSpecIF.CDrvSpecData> m_ColorManagementExList;

		private List<CDrvSpecIF.CDrvSpecSizeData> m_PageSizeList;

		private List<CDrvSpecIF.CDrvSpecSizeData> m_RollSizeList;

		private List<CDrvSpecIF.CDrvSpecData> m_ReduceEnlargeList;

		private List<CDrvSpecIF.CDrvSpecStrData> m_AutoCutList;

		private unsafe CDrvSpec* m_pDrvSpec;

		public CDrvSpecIF()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Destruct();
			}
			else
			{
				DestructorImpl();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Destruct()
		{
			DestructorImpl();
		}

		private void DestructorImpl()
		{
		}

		/// <summary>
		/// Rebuilds every cached list, either when DrvSpec is assigned or when the native side
		/// notifies this observer.
		/// </summary>
		public virtual void Notify()
		{
			SetSourceList();
			SetMediaList();
			SetQualityList();
			SetColorList();
			SetColorManagementExList();
			SetPageSizeList();
			SetRollSizeList();
			SetReduceEnlargeList();
			SetAutoCutList();
		}

		/// <summary>
		/// Names are kept in first-seen order; duplicates are dropped, so the output can be shorter
		/// than the input.
		/// </summary>
		private static List<string> ToStringList(List<CDrvSpecIF.CDrvSpecStrData> in_DataList)
		{
			List<string> list = null;
			CDrvSpecIF.CDrvSpecStrData current = null;
			list = new List<string>();
			List<string> result;
			foreach (CDrvSpecIF.CDrvSpecStrData current2 in in_DataList)
			{
				current = current2;
				if (!list.Contains(current.Name))
				{
					list.Add(current.Name);
				}
			}
			result = list;
			return result;
		}

		/// <summary>
		/// The first exact, case-sensitive name match wins; 0 means no match.
		/// </summary>
		private static int ToID(string in_Name, List<CDrvSpecIF.CDrvSpecStrData> in_DataList)
		{
			CDrvSpecIF.CDrvSpecStrData current = null;
			int result;
			foreach (CDrvSpecIF.CDrvSpecStrData current2 in in_DataList)
			{
				current = current2;
				if (string.Compare(in_Name, current.Name) == 0)
				{
					result = current.ID;
					return result;
				}
			}
			result = 0;
			return result;
		}

		/// <summary>
		/// The first ID match wins; an empty string means no match.
		/// </summary>
		private static string ToName(int in_lId, List<CDrvSpecIF.CDrvSpecStrData> in_DataList)
		{
			CDrvSpecIF.CDrvSpecStrData current = null;
			string result;
			foreach (CDrvSpecIF.CDrvSpecStrData current2 in in_DataList)
			{
				current = current2;
				if (in_lId == current.ID)
				{
					result = current.Name;
					return result;
				}
			}
			result = "";
			return result;
		}

		public List<string> SourceList
		{
			get
			{
				List<string> list = null;
				CDrvSpecIF.CDrvSpecSourceData current = null;
				list = new List<string>();
				List<string> result;
				foreach (CDrvSpecIF.CDrvSpecSourceData current2 in this.m_SourceList)
				{
					current = current2;
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				result = list;
				return result;
			}
		}

		/// <summary>
		/// On no match, the result and both out values are 0.
		/// </summary>
		public int ToSourceID(string in_SourceName, out int out_lAttr, out int out_lEnlarge)
		{
			out_lAttr = 0;
			out_lEnlarge = 0;
			CDrvSpecIF.CDrvSpecSourceData current = null;
			int result;
			foreach (CDrvSpecIF.CDrvSpecSourceData current2 in this.m_SourceList)
			{
				current = current2;
				if (string.Compare(in_SourceName, current.Name) == 0)
				{
					out_lAttr = current.Attribute;
					out_lEnlarge = current.Enlarge;
					result = current.ID;
					return result;
				}
			}
			result = 0;
			return result;
		}

		public string ToSourceName(int in_lSourceID)
		{
			string result;
			// ID 0 is never looked up and always maps to an empty string.
			if (in_lSourceID == 0)
			{
				result = "";
			}
			else
			{
				CDrvSpecIF.CDrvSpecSourceData current = null;
				foreach (CDrvSpecIF.CDrvSpecSourceData current2 in this.m_SourceList)
				{
					current = current2;
					if (in_lSourceID == current.ID)
					{
						result = current.Name;
						return result;
					}
				}
				result = "";
			}
			return result;
		}

		public List<string> MediaList
		{
			get
			{
				List<string> list = null;
				CDrvSpecIF.CDrvSpecMediaData current = null;
				list = new List<string>();
				List<string> result;
				foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
				{
					current = current2;
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				result = list;
				return result;
			}
		}

		/// <summary>
		/// Inksets for one media name, without duplicates. An unknown media yields an empty list.
		/// </summary>
		public List<string> GetInksetList(string in_MediaName)
		{
			CDrvSpecIF.CDrvSpecMediaData current = null;
			List<string> list = null;
			list = new List<string>();
			List<string> result;
			foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
			{
				current = current2;
				if (string.Compare(in_MediaName, current.Name) == 0 && !list.Contains(current.InksetName))
				{
					list.Add(current.InksetName);
				}
			}
			result = list;
			return result;
		}

		/// <summary>
		/// Several entries can share a media name with different inksets. With no inkset match, the
		/// ID of the last entry with that media name is returned, or 0 if none matched.
		/// </summary>
		public int ToMediaID(string in_MediaName, string in_InksetName)
		{
			CDrvSpecIF.CDrvSpecMediaData current = null;
			int iD = 0;
			int result;
			foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
			{
				current = current2;
				if (string.Compare(in_MediaName, current.Name) == 0)
				{
					iD = current.ID;
					if (string.Compare(in_InksetName, current.InksetName) == 0)
					{
						result = iD;
						return result;
					}
				}
			}
			result = iD;
			return result;
		}

		public string ToMediaName(int in_lMediaID)
		{
			string result;
			if (in_lMediaID == 0)
			{
				result = "";
			}
			else
			{
				CDrvSpecIF.CDrvSpecMediaData current = null;
				foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
				{
					current = current2;
					if (in_lMediaID == current.ID)
					{
						result = current.Name;
						return result;
					}
				}
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Returns the inkset of the first entry whose media ID matches.
		/// </summary>
		public string ToInksetNameFromMediaID(int in_lMediaID)
		{
			string result;
			if (in_lMediaID == 0)
			{
				result = "";
			}
			else
			{
				CDrvSpecIF.CDrvSpecMediaData current = null;
				foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
				{
					current = current2;
					if (in_lMediaID == current.ID)
					{
						result = current.InksetName;
						return result;
					}
				}
				result = "";
			}
			return result;
		}

		public int ToInksetID(string in_InksetName)
		{
			CDrvSpecIF.CDrvSpecMediaData current = null;
			int result;
			foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
			{
				current = current2;
				if (string.Compare(in_InksetName, current.InksetName) == 0)
				{
					result = current.InksetID;
					return result;
				}
			}
			result = 0;
			return result;
		}

		public string ToInksetName(int in_lInksetID)
		{
			string result;
			if (in_lInksetID == 0)
			{
				result = "";
			}
			else
			{
				CDrvSpecIF.CDrvSpecMediaData current = null;
				foreach (CDrvSpecIF.CDrvSpecMediaData current2 in this.m_MediaList)
				{
					current = current2;
					if (in_lInksetID == current.InksetID)
					{
						result = current.InksetName;
						return result;
					}
				}
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Any nonzero native result counts as true.
		/// </summary>
		public unsafe bool IsInksetAutoSelect()
		{
			bool result = false;
			if (Module1.SpecHasOptionFlag(this.m_pDrvSpec) != 0)
			{
				result = true;
			}
			return result;
		}

		public List<string> QualityList
		{
			get
			{
				List<string> result = CDrvSpecIF.ToStringList(this.m_QualityList);
				return result;
			}
		}

		public int ToQualityID(string in_QualityName)
		{
			int result = CDrvSpecIF.ToID(in_QualityName, this.m_QualityList);
			return result;
		}

		public string ToQualityName(int in_lQuailtyID)
		{
			string result = CDrvSpecIF.ToName(in_lQuailtyID, this.m_QualityList);
			return result;
		}

		public List<string> ColorList
		{
			get
			{
				List<string> result = CDrvSpecIF.ToStringList(this.m_ColorList);
				return result;
			}
		}

		public int ToColorID(string in_ColorName)
		{
			int result = CDrvSpecIF.ToID(in_ColorName, this.m_ColorList);
			return result;
		}

		public string ToColorName(int in_lColorID)
		{
			string result = CDrvSpecIF.ToName(in_lColorID, this.m_ColorList);
			return result;
		}

		/// <summary>
		/// IDs only, without duplicates, since these entries carry no name.
		/// </summary>
		public List<int> ColorManagementExList
		{
			get
			{
				List<int> list = null;
				CDrvSpecIF.CDrvSpecData current = null;
				list = new List<int>();
				List<int> result;
				foreach (CDrvSpecIF.CDrvSpecData current2 in this.m_ColorManagementExList)
				{
					current = current2;
					if (!list.Contains(current.ID))
					{
						list.Add(current.ID);
					}
				}
				result = list;
				return result;
			}
		}

		public List<string> PageSizeList
		{
			get
			{
				List<string> list = null;
				CDrvSpecIF.CDrvSpecSizeData current = null;
				list = new List<string>();
				List<string> result;
				foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_PageSizeList)
				{
					current = current2;
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				result = list;
				return result;
			}
		}

		public int ToPageSizeID(string in_PageSizeName)
		{
			CDrvSpecIF.CDrvSpecSizeData current = null;
			int result;
			foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_PageSizeList)
			{
				current = current2;
				if (string.Compare(in_PageSizeName, current.Name) == 0)
				{
					result = current.ID;
					return result;
				}
			}
			result = 0;
			return result;
		}

		/// <summary>
		/// On no match, height and width are 0 and the name is empty.
		/// </summary>
		public string ToPageSizeName(int in_lPageSizeID, out int out_lHeight, out int out_lWidth)
		{
			out_lHeight = 0;
			out_lWidth = 0;
			CDrvSpecIF.CDrvSpecSizeData current = null;
			string result;
			foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_PageSizeList)
			{
				current = current2;
				if (in_lPageSizeID == current.ID)
				{
					out_lHeight = current.Height;
					out_lWidth = current.Width;
					result = current.Name;
					return result;
				}
			}
			result = "";
			return result;
		}

		/// <summary>
		/// Entry ID 256 is always left out. Every other size no wider than the roll is kept,
		/// duplicates included.
		/// </summary>
		public List<string> ToPageSizeListFromRollWidth(int in_lRollWidth)
		{
			CDrvSpecIF.CDrvSpecSizeData current = null;
			List<string> list = null;
			list = new List<string>();
			List<string> result;
			foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_PageSizeList)
			{
				current = current2;
				if (current.ID != 256)
				{
					if (current.Width <= in_lRollWidth)
					{
						list.Add(current.Name);
					}
				}
			}
			result = list;
			return result;
		}

		public List<string> RollSizeList
		{
			get
			{
				List<string> list = null;
				CDrvSpecIF.CDrvSpecSizeData current = null;
				list = new List<string>();
				List<string> result;
				foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_RollSizeList)
				{
					current = current2;
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				result = list;
				return result;
			}
		}

		public int ToRollSizeID(string in_lRollSizeName)
		{
			CDrvSpecIF.CDrvSpecSizeData current = null;
			int result;
			foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_RollSizeList)
			{
				current = current2;
				if (string.Compare(in_lRollSizeName, current.Name) == 0)
				{
					result = current.ID;
					return result;
				}
			}
			result = 0;
			return result;
		}

		public string ToRollSizeName(int in_lRollSizeID, out int out_lWidth)
		{
			string result;
			if (in_lRollSizeID == 0)
			{
				out_lWidth = 0;
				result = "";
			}
			else
			{
				out_lWidth = 0;
				CDrvSpecIF.CDrvSpecSizeData current = null;
				foreach (CDrvSpecIF.CDrvSpecSizeData current2 in this.m_RollSizeList)
				{
					current = current2;
					if (in_lRollSizeID == current.ID)
					{
						out_lWidth = current.Width;
						int lMin = 0;
						int lKind = 0;
						int lMax = 0;
						int lMaxWidth = 0;
						// The width is capped at 60 below the user-defined maximum, and only when
						// that range query returns 0. For example, a max of 1000 caps 980 to 940.
						if (GetUserDefinedPaperSizeRange(out lMin, out lKind, out lMax, out lMaxWidth) == 0 && out_lWidth > (lMaxWidth - 60))
						{
							out_lWidth = lMaxWidth - 60;
						}
						// These exact widths are each reduced by one; any other width passes
						// through unchanged.
						switch (out_lWidth)
						{
						case 4141:
							out_lWidth = 4140;
							break;
						case 5097:
							out_lWidth = 5096;
							break;
						case 6041:
							out_lWidth = 6040;
							break;
						case 8351:
							out_lWidth = 8350;
							break;
						case 9085:
							out_lWidth = 9084;
							break;
						}
						result = current.Name;
						return result;
					}
				}
				result = "";
			}
			return result;
		}

		public List<string> AutoCutList
		{
			get
			{
				List<string> result = CDrvSpecIF.ToStringList(this.m_AutoCutList);
				return result;
			}
		}

		public int ToAutoCutID(string in_AutoCutName)
		{
			int result = CDrvSpecIF.ToID(in_AutoCutName, this.m_AutoCutList);
			return result;
		}

		public string ToAutoCutName(int in_lAutoCutID)
		{
			string result = CDrvSpecIF.ToName(in_lAutoCutID, this.m_AutoCutList);
			return result;
		}

		public List<int> ReduceEnlargeList
		{
			get
			{
				List<int> list = null;
				CDrvSpecIF.CDrvSpecData current = null;
				list = new List<int>();
				List<int> result;
				foreach (CDrvSpecIF.CDrvSpecData current2 in this.m_ReduceEnlargeList)
				{
					current = current2;
					if (!list.Contains(current.ID))
					{
						list.Add(current.ID);
					}
				}
				result = list;
				return result;
			}
		}

		/// <summary>
		/// Only a native 0 gives false.
		/// </summary>
		public unsafe bool IsSupportRollBorderless(int in_lRollWidthID)
		{
			bool result = true;
			if (Module1.SpecCheckRollWidth(this.m_pDrvSpec, in_lRollWidthID) == 0)
			{
				result = false;
			}
			return result;
		}

		public unsafe CDrvSpec* DrvSpec
		{
			// Registers this object as the observer, then fills the lists at once so the lookups
			// never see an empty pointer state.
			set
			{
				this.m_pDrvSpec = value;
				// This object registers itself with the native spec so that later driver changes
				// call Notify.
				Module1.SpecSetInterface(this.m_pDrvSpec, this);
				this.Notify();
			}
		}
	}
}
