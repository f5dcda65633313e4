/*
 * Wraps an object and type handed to the base class, exposing printer status fields by passing
 * member names as strings to the inherited CallMethod and GetProperty helpers. Every member
 * catches any exception and returns a fixed fallback instead: zero, false, an empty string or
 * list, or an error enum value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SolneTro
{
	class PrnStatusIF : SolneTro.PICBase
	{
		public PrnStatusIF(Object obj,Type type) : base(obj,type)
		{
		}

		public void UpdateStatus()
		{
			try{
				// Any exception is swallowed, so a failed refresh is invisible to the caller.
				this.CallMethod<object>("UpdateStatus", null);
			}catch{}
		}

		public StatusCodeValue StatusCode {
			get{
				try{
					// The int is cast straight to the enum, so a code with no matching member
					// passes through unchecked rather than falling back to error.
					return (StatusCodeValue)this.GetProperty<int>("StatusCode");
				}catch{
					return StatusCodeValue.error;
				}
			}
		}
		public ErrorCodeValue ErrorCode {
			get {
				try {
					return (ErrorCodeValue)this.GetProperty<int>("ErrorCode");
				} catch {
					return ErrorCodeValue.unknown_error;
				}
			}
		}
		public List<WarningCodeValue> WarningCode {
			get {
				try {
					List<WarningCodeValue> ret = new List<WarningCodeValue>();
					// A count of 0 or less yields an empty list; each index from 0 to count-1 is
					// fetched separately, so a count of 3 makes three GetWarningCode calls.
					int count = this.GetProperty<int>("WarningCount");
					for( int i=0;i<count;i++) {
						WarningCodeValue val = (WarningCodeValue)this.CallMethod<int>("GetWarningCode",new object[] { i });
						ret.Add(val);
					}
					return ret;
				} catch {
					// If any call throws, even after some warnings were collected, the partial
					// list is discarded.
					return new List<WarningCodeValue>();
				}
			}
		}
		public string SerialNumber {
			get {
				try {
					return this.GetProperty<string>("SerialNumber");
				} catch {
					return "";
				}
			}
		}
		public int SourceID {
			get {
				try {
					return this.GetProperty<int>("SourceID");
				} catch {
					// 0 doubles as the failure value for the int properties, so a genuine 0 cannot
					// be told apart from a failed read.
					return 0;
				}
			}
		}
		public int ActiveRoll {
			get {
				try {
					return this.GetProperty<int>("ActiveRoll");
				} catch {
					return 0;
				}
			}
		}
		public int InksetID {
			get {
				try {
					return this.GetProperty<int>("InksetID");
				} catch {
					return 0;
				}
			}
		}
		public int MediaID {
			get {
				try {
					return this.GetProperty<int>("MediaID");
				} catch {
					return 0;
				}
			}
		}
		public int MediaID2 {
			get {
				try {
					return this.GetProperty<int>("MediaID2");
				} catch {
					return 0;
				}
			}
		}
		public bool PaperWidthDetect {
			get {
				try {
					return this.GetProperty<bool>("PaperWidthDetect");
				} catch {
					return false;
				}
			}
		}
		public bool HddOption {
			get {
				try {
					return this.GetProperty<bool>("HddOption");
				} catch {
					return false;
				}
			}
		}
		public int PaperWidth {
			get {
				try {
					return this.GetProperty<int>("PaperWidth");
				} catch {
					return 0;
				}
			}
		}
		public int PaperWidth2 {
			get {
				try {
					return this.GetProperty<int>("PaperWidth2");
				} catch {
					return 0;
				}
			}
		}
		public int InkCartridgeCount {
			get {
				try {
					return this.GetProperty<int>("InkCartridgeCount");
				} catch {
					return 0;
				}
			}
		}

	}
}
