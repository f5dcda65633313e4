/*
 * Caches the option lists of a native driver-spec object and translates between the names shown to
 * users and the numeric IDs the driver uses. Assigning DrvSpec stores the pointer, registers this
 * object as the observer and calls Notify, which reruns the nine Set...List calls. Each lookup
 * scans its list in order and takes the first match, comparing names with string.Compare. A miss
 * gives 0 or an empty string. The list fields start null, so DrvSpec must be set before any list
 * property or lookup is used.
 */
using System;
using System.Collections.Generic;

namespace PICLib
{
	public partial class CDrvSpecIF : IObserver, IDisposable
	{
		/// <summary>
		/// Base record for one option: ID is the value the driver uses, and Enable is carried along
		/// but never read by any lookup in this class.
		/// </summary>
		public class CDrvSpecData
		{
			private bool m_bEnable;
			private int m_lID;

			public bool Enable
			{
				get
				{
					return this.m_bEnable;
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
					return this.m_lID;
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
					return this.m_strName;
				}
				set
				{
					this.m_strName = value;
				}
			}
		}

		/// <summary>
		/// Source entry: ToSourceID returns Attribute and Enlarge alongside the ID.
		/// </summary>
		public class CDrvSpecSourceData : CDrvSpecStrData
		{
			private int m_lAttr;
			private int m_lEnlarge;

			public int Attribute
			{
				get
				{
					return this.m_lAttr;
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
					return this.m_lEnlarge;
				}
				set
				{
					this.m_lEnlarge = value;
				}
			}
		}

		/// <summary>
		/// One media/inkset pairing. The same media Name can appear in several entries with
		/// different inksets, which is why GetInksetList and ToMediaID match on both fields.
		/// </summary>
		public class CDrvSpecMediaData : CDrvSpecStrData
		{
			private int m_lInksetID;
			private string m_strInksetName;

			public int InksetID
			{
				get
				{
					return this.m_lInksetID;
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
					return this.m_strInksetName;
				}
				set
				{
					this.m_strInksetName = value;
				}
			}
		}

		/// <summary>
		/// Size entry: Width feeds the roll-width filter and ToRollSizeName, and ToPageSizeName
		/// returns both dimensions.
		/// </summary>
		public class CDrvSpecSizeData : CDrvSpecStrData
		{
			private int m_lWidth;
			private int m_lHeight;

			public int Width
			{
				get
				{
					return this.m_lWidth;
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
					return this.m_lHeight;
				}
				set
				{
					this.m_lHeight = value;
				}
			}
		}

		/// <summary>
		/// The source, media and size lists hold subclasses, and List&lt;T&gt; is invariant, so
		/// they cannot be passed to the List&lt;CDrvSpecStrData&gt; helpers and have their own
		/// loops below.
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

		/// <summary>
		/// Set only through DrvSpec and used directly by IsInksetAutoSelect and
		/// IsSupportRollBorderless.
		/// </summary>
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
		/// Called from the DrvSpec setter. Because it is the public IObserver method, it can be
		/// called again later to rerun all nine updates in this fixed order.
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
		/// Returns the names in first-seen order with duplicates dropped, so entries A, B, A give
		/// A, B. Because it uses Contains, the cost grows with the square of the list length.
		/// </summary>
		private static List<string> ToStringList(List<CDrvSpecIF.CDrvSpecStrData> in_DataList)
		{
			List<string> list = new List<string>();
			foreach (CDrvSpecIF.CDrvSpecStrData current in in_DataList)
			{
				if (!list.Contains(current.Name))
				{
					list.Add(current.Name);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the ID of the first entry whose Name compares equal, or 0 when none does, so 0
		/// also means "not found". string.Compare treats two nulls as equal, so a null name matches
		/// an entry whose Name is null.
		/// </summary>
		private static int ToID(string in_Name, List<CDrvSpecIF.CDrvSpecStrData> in_DataList)
		{
			foreach (CDrvSpecIF.CDrvSpecStrData current in in_DataList)
			{
				if (string.Compare(in_Name, current.Name) == 0)
				{
					return current.ID;
				}
			}
			return 0;
		}

		/// <summary>
		/// Unlike ToSourceName and the other public lookups, this does not short-circuit on ID 0,
		/// so an entry whose ID is 0 still returns its name.
		/// </summary>
		private static string ToName(int in_lId, List<CDrvSpecIF.CDrvSpecStrData> in_DataList)
		{
			foreach (CDrvSpecIF.CDrvSpecStrData current in in_DataList)
			{
				if (in_lId == current.ID)
				{
					return current.Name;
				}
			}
			return "";
		}

		/// <summary>
		/// Uses the same dedupe as ToStringList, written inline because of the element type.
		/// </summary>
		public List<string> SourceList
		{
			get
			{
				List<string> list = new List<string>();
				foreach (CDrvSpecIF.CDrvSpecSourceData current in this.m_SourceList)
				{
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Both outputs are zeroed first, so a miss gives 0 for the ID, the attribute and the
		/// enlarge value.
		/// </summary>
		public int ToSourceID(string in_SourceName, out int out_lAttr, out int out_lEnlarge)
		{
			out_lAttr = 0;
			out_lEnlarge = 0;
			foreach (CDrvSpecIF.CDrvSpecSourceData current in this.m_SourceList)
			{
				if (string.Compare(in_SourceName, current.Name) == 0)
				{
					out_lAttr = current.Attribute;
					out_lEnlarge = current.Enlarge;
					return current.ID;
				}
			}
			return 0;
		}

		/// <summary>
		/// ID 0 returns an empty string without scanning. Otherwise the first entry with that ID
		/// wins, and a miss also returns an empty string. ToMediaName, ToInksetNameFromMediaID and
		/// ToInksetName follow the same shape.
		/// </summary>
		public string ToSourceName(int in_lSourceID)
		{
			string result;
			if (in_lSourceID == 0)
			{
				result = "";
			}
			else
			{
				foreach (CDrvSpecIF.CDrvSpecSourceData current in this.m_SourceList)
				{
					if (in_lSourceID == current.ID)
					{
						return current.Name;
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
				List<string> list = new List<string>();
				foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
				{
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Collects the inkset names of entries whose media name matches, without duplicates. An
		/// unknown media name gives an empty list.
		/// </summary>
		public List<string> GetInksetList(string in_MediaName)
		{
			List<string> list = new List<string>();
			foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
			{
				if (string.Compare(in_MediaName, current.Name) == 0 && !list.Contains(current.InksetName))
				{
					list.Add(current.InksetName);
				}
			}
			return list;
		}

		/// <summary>
		/// Remembers the ID of every media-name match and returns early only when the inkset also
		/// matches. Otherwise it returns the last media-name match, or 0 if the name never matched.
		/// With entries (Glossy, A, 5) and (Glossy, B, 6), asking for Glossy with inkset C returns
		/// 6.
		/// </summary>
		public int ToMediaID(string in_MediaName, string in_InksetName)
		{
			int lID = 0;
			foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
			{
				if (string.Compare(in_MediaName, current.Name) == 0)
				{
					lID = current.ID;
					if (string.Compare(in_InksetName, current.InksetName) == 0)
					{
						return lID;
					}
				}
			}
			return lID;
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
				foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
				{
					if (in_lMediaID == current.ID)
					{
						return current.Name;
					}
				}
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Returns the inkset of the first entry with this media ID, so when several entries share
		/// an ID, the later inksets are never reached.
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
				foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
				{
					if (in_lMediaID == current.ID)
					{
						return current.InksetName;
					}
				}
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Matches on inkset name alone across all media, so the first entry carrying that inkset
		/// decides the ID.
		/// </summary>
		public int ToInksetID(string in_InksetName)
		{
			foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
			{
				if (string.Compare(in_InksetName, current.InksetName) == 0)
				{
					return current.InksetID;
				}
			}
			return 0;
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
				foreach (CDrvSpecIF.CDrvSpecMediaData current in this.m_MediaList)
				{
					if (in_lInksetID == current.InksetID)
					{
						return current.InksetName;
					}
				}
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Any nonzero native result means true.
		/// </summary>
		public unsafe bool IsInksetAutoSelect()
		{
			return Module1.SpecIsInksetAutoSelect(this.m_pDrvSpec) != 0;
		}

		public List<string> QualityList
		{
			get
			{
				return CDrvSpecIF.ToStringList(this.m_QualityList);
			}
		}

		public int ToQualityID(string in_QualityName)
		{
			return CDrvSpecIF.ToID(in_QualityName, this.m_QualityList);
		}

		public string ToQualityName(int in_lQuailtyID)
		{
			return CDrvSpecIF.ToName(in_lQuailtyID, this.m_QualityList);
		}

		public List<string> ColorList
		{
			get
			{
				return CDrvSpecIF.ToStringList(this.m_ColorList);
			}
		}

		public int ToColorID(string in_ColorName)
		{
			return CDrvSpecIF.ToID(in_ColorName, this.m_ColorList);
		}

		public string ToColorName(int in_lColorID)
		{
			return CDrvSpecIF.ToName(in_lColorID, this.m_ColorList);
		}

		/// <summary>
		/// Returns distinct IDs rather than names, in first-seen order. ReduceEnlargeList is built
		/// the same way.
		/// </summary>
		public List<int> ColorManagementExList
		{
			get
			{
				List<int> list = new List<int>();
				foreach (CDrvSpecIF.CDrvSpecData current in this.m_ColorManagementExList)
				{
					if (!list.Contains(current.ID))
					{
						list.Add(current.ID);
					}
				}
				return list;
			}
		}

		public List<string> PageSizeList
		{
			get
			{
				List<string> list = new List<string>();
				foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_PageSizeList)
				{
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				return list;
			}
		}

		public int ToPageSizeID(string in_PageSizeName)
		{
			foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_PageSizeList)
			{
				if (string.Compare(in_PageSizeName, current.Name) == 0)
				{
					return current.ID;
				}
			}
			return 0;
		}

		/// <summary>
		/// On a miss both outputs stay 0 and the name is empty. Height comes before width here, the
		/// same order SetPageSize takes.
		/// </summary>
		public string ToPageSizeName(int in_lPageSizeID, out int out_lHeight, out int out_lWidth)
		{
			out_lHeight = 0;
			out_lWidth = 0;
			foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_PageSizeList)
			{
				if (in_lPageSizeID == current.ID)
				{
					out_lHeight = current.Height;
					out_lWidth = current.Width;
					return current.Name;
				}
			}
			return "";
		}

		/// <summary>
		/// Unlike PageSizeList, this keeps duplicates. With a roll width of 6000 and sizes 5000,
		/// 6000 and 7000 wide, the first two are returned. The entry whose ID is 256 is never
		/// included, whatever its width.
		/// </summary>
		public List<string> ToPageSizeListFromRollWidth(int in_lRollWidth)
		{
			List<string> list = new List<string>();
			foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_PageSizeList)
			{
				if (current.ID != 256)
				{
					if (current.Width <= in_lRollWidth)
					{
						list.Add(current.Name);
					}
				}
			}
			return list;
		}

		public List<string> RollSizeList
		{
			get
			{
				List<string> list = new List<string>();
				foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_RollSizeList)
				{
					if (!list.Contains(current.Name))
					{
						list.Add(current.Name);
					}
				}
				return list;
			}
		}

		public int ToRollSizeID(string in_lRollSizeName)
		{
			foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_RollSizeList)
			{
				if (string.Compare(in_lRollSizeName, current.Name) == 0)
				{
					return current.ID;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns the roll's name and reports its width after two adjustments: first a cap taken
		/// from the user-defined paper range, then a table of one-unit corrections.
		/// </summary>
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
				foreach (CDrvSpecIF.CDrvSpecSizeData current in this.m_RollSizeList)
				{
					if (in_lRollSizeID == current.ID)
					{
						out_lWidth = current.Width;
						int lMinHeight = 0;
						int lMinWidth = 0;
						int lMaxHeight = 0;
						int lMaxWidth = 0;
						// The cap applies only when the range query returns 0. With a maximum
						// width of 9000, a roll 9084 wide is reported as 8940. On any other result
						// the raw width is kept.
						if (GetUserDefinedPaperSizeRange(out lMinHeight, out lMinWidth, out lMaxHeight, out lMaxWidth) == 0 && out_lWidth > (lMaxWidth - 60))
						{
							out_lWidth = lMaxWidth - 60;
						}
						// Runs after the cap, so a capped width can still land on one of these
						// five values and be lowered by one.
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
						return current.Name;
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
				return CDrvSpecIF.ToStringList(this.m_AutoCutList);
			}
		}

		public int ToAutoCutID(string in_AutoCutName)
		{
			return CDrvSpecIF.ToID(in_AutoCutName, this.m_AutoCutList);
		}

		public string ToAutoCutName(int in_lAutoCutID)
		{
			return CDrvSpecIF.ToName(in_lAutoCutID, this.m_AutoCutList);
		}

		public List<int> ReduceEnlargeList
		{
			get
			{
				List<int> list = new List<int>();
				foreach (CDrvSpecIF.CDrvSpecData current in this.m_ReduceEnlargeList)
				{
					if (!list.Contains(current.ID))
					{
						list.Add(current.ID);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Passes the roll-width ID through unchanged. Any nonzero native result means supported.
		/// </summary>
		public unsafe bool IsSupportRollBorderless(int in_lRollWidthID)
		{
			return Module1.SpecIsRollBorderlessSupported(this.m_pDrvSpec, in_lRollWidthID) != 0;
		}

		public unsafe CDrvSpec* DrvSpec
		{
			// Registers this object as the observer, then fills the lists at once so the lookups
			// work as soon as the pointer is set.
			set
			{
				this.m_pDrvSpec = value;
				Module1.SpecSetObserver(this.m_pDrvSpec, this);
				this.Notify();
			}
		}
	}
}
