using System;

namespace PICLib
{
    /// <summary>
    /// Wraps a native status record it does not own: the pointer comes only through the PrnStatus
    /// setter, and nothing here allocates or frees it, so the caller keeps that memory alive for
    /// this object's lifetime.
    /// </summary>
    public class CPrnStatusIF : IDisposable
    {
        /// <summary>
        /// Stays null until PrnStatus is assigned; every accessor passes it straight to the native
        /// layer unchecked.
        /// </summary>
        unsafe CPrnStatus* m_pPrnStatus;

        // Default constructor: the status pointer stays null until PrnStatus is set
        public CPrnStatusIF()
        {
        }

        //
        // Destructor / Finalizer
        // The Finalizer is a special method which is only guaranteed to be called
        // after your class is garbage-collected. Either the Dispose() method below,
        // or using(...){} is the reliable way to release unmanaged resources.
        //
        ~CPrnStatusIF()
        {
            // Finalize path
            this.Dispose(false);
        }

        // Explicit destruction: runs the unmanaged cleanup
        private void Destruct()
        {
            ReleaseUnmanaged();
        }

        // Unmanaged cleanup
        private void ReleaseUnmanaged()
        {
        }

        // UpdateStatus() refreshes the 'status' members with whatever is now presently
        // being read from the printer
        public unsafe void UpdateStatus()
        {
            // Overwrites the record behind m_pPrnStatus in place; all properties read from that
            // record, so their values only change after this call.
            CLIStatusCheck.getPrinterStatus(m_pPrnStatus);
        }

        // Property procs for the different status fields

        public unsafe StatusCodeValue StatusCode
        {
            get
            {
                // The raw native code is cast without a range check, so a value not listed in
                // StatusCodeValue comes back as an unnamed enum value rather than unknown.
                return (StatusCodeValue)(CLIStatusCheck.getPrinterStatusCode(m_pPrnStatus));
            }
        }

        public unsafe ErrorCodeValue ErrorCode
        {
            get
            {
                // Same unchecked cast as StatusCode: codes missing from ErrorCodeValue pass
                // through as plain numbers.
                return (ErrorCodeValue)(CLIStatusCheck.getPrinterErrorCode(m_pPrnStatus));
            }
        }

        public unsafe Int32 WarningCount
        {
            get
            {
                return (CLIStatusCheck.getPrinterWarningCount(m_pPrnStatus));
            }
        }

        /// <summary>
        /// Returns the warning at index in_Num, or unknown_warn when the index is negative or not
        /// below WarningCount.
        /// </summary>
        public unsafe WarningCodeValue GetWarningCode(Int32 in_Num)
        {
            WarningCodeValue ret;
            Int32* p;

            // The pointer is fetched before the bounds test but only dereferenced after it passes.
            p = CLIStatusCheck.getPrinterWarningCode(m_pPrnStatus);        // p points to first element of array of warning codes
            // The count is read straight from the record; an UpdateStatus from another thread
            // between this test and the read below is not guarded against.
            if (in_Num >= 0 && CLIStatusCheck.getPrinterWarningCount(m_pPrnStatus) > in_Num) // Make sure caller isn't asking for index beyond which it should be
            {
                ret = (WarningCodeValue)(p[in_Num]);  // WarningCount tells us num valid entries, so we're OK
            }
            else
            {
                // An out-of-range index is reported as unknown_warn (-1), the same value used for
                // an unrecognised warning, so callers cannot tell the two apart.
                ret = WarningCodeValue.unknown_warn;
            }

            return (ret);
        }

        public unsafe String SerialNumber
        {
            get
            {
                // Converts the native serial number into a managed string on every read, so each
                // access gives a new String.
                return (CLIString.ToCLI(CLIStatusCheck.getPrinterSerialNumber(m_pPrnStatus)));
            }
        }

        public unsafe Int32 SourceID
        {
            get
            {
                return (CLIStatusCheck.getPrinterSourceID(m_pPrnStatus));
            }
        }

        public unsafe Int32 ActiveRoll
        {
            get
            {
                return (CLIStatusCheck.getPrinterActiveRoll(m_pPrnStatus));
            }
        }

        public unsafe Int32 InksetID
        {
            get
            {
                return (CLIStatusCheck.getPrinterInksetID(m_pPrnStatus));
            }
        }

        public unsafe Int32 MediaID
        {
            get
            {
                return (CLIStatusCheck.getPrinterMediaID(m_pPrnStatus));
            }
        }

        public unsafe Int32 MediaID2
        {
            get
            {
                return (CLIStatusCheck.getPrinterMediaID2(m_pPrnStatus));
            }
        }

        public unsafe Int32 PaperWidth
        {
            get
            {
                return (CLIStatusCheck.getPrinterPaperWidth(m_pPrnStatus));
            }
        }

        public unsafe Int32 PaperWidth2
        {
            get
            {
                return (CLIStatusCheck.getPrinterPaperWidth2(m_pPrnStatus));
            }
        }

        public unsafe Boolean PaperWidthDetect
        {
            get
            {
                Boolean ret = false;

                // Only exactly 1 counts as present; 0, 2 or any other value reads as false.
                if (CLIStatusCheck.getPrinterPaperWidthDetectOption(m_pPrnStatus) == 1)
                {
                    ret = true;
                }

                return (ret);
            }
        }

        public unsafe Boolean HddOption
        {
            get
            {
                Boolean ret = false;

                // Same rule as PaperWidthDetect: only a raw value of 1 maps to true.
                if (CLIStatusCheck.getPrinterHddOption(m_pPrnStatus) == 1)
                {
                    ret = true;
                }

                return (ret);
            }
        }

        public unsafe Int32 InkCartridgeCount
        {
            get
            {
                return (CLIStatusCheck.getPrinterInkCartridgeCount(m_pPrnStatus));
            }
        }

        /// <summary>
        /// Target unmanaged memory allocated for the status structure.
        /// If set to NULL, will cause access violation on .NET wrapper accessors.
        /// </summary>
        public unsafe CPrnStatus* PrnStatus
        {
            // Write-only: there is no getter, so the pointer cannot be read back through this
            // class.
            set
            {
                this.m_pPrnStatus = value;
            }
        }

        //**
        //**  Error codes returned in the status structure
        //**
        public enum ErrorCodeValue
        {
            unknown_error = -1,
            fatal_error = 0,
            interface_error = 1,
            cover_open = 2,
            rever_free = 3,
            paper_jam = 4,
            ink_error = 5,
            no_paper = 6,
            panel_setting = 7,
            paper_path_error = 8,
            paper_path_error2 = 9,
            paper_size_error = 10,
            paper_check_error = 12,
            paper_feed_error = 14,
            paper_set_error2 = 24,
            paper_set_error = 23,
            cleaning_error = 22,
            rever_free2 = 21,
            paper_cut_error = 20,
            dobule_feed = 18,
            bk_ink_error = 30,
            ims_gain_error = 38,
            cutter_cover_open = 31,
            mainte_tank_full = 46,
            auto_adjust_error = 39,
            mainte_tank_error = 45,
            cartrige_error = 27,
            ink_cover_open = 26,
            cleaning_error2 = 40,
            ink_cover_error = 59,
            manite_tank_error2 = 60,
            mainte_tank2_error = 34,
            ink_error2 = 61,
            mainte_tank2_full = 16,
            option_error = 62,
            option_error2 = 63,
            maitenance_error = 65,
            option_error3 = 66,
            option_error4 = 67,
            memory_error = 72,
            data_receive_error = 79,
            command_error = 36,
            rear_cover_open = 37,
            tray_open = 41,
            mainte_cover_open = 54,
            storage_error = 80,
            roll_cover_open = 108,
            no_cutter_error = 107,
            tray_eject_error = 106
        };

        //**
        //**  Printer status codes returned in the status structure
        //**
        public enum StatusCodeValue
        {
            error = 0,
            unknown = -1,
            stanby = 19,
            initializing = 15,
            ink_changing = 13,
            initializing_paper = 12,
            wait_init_paper = 11,
            shutdown = 10,
            motor_off = 9,
            factory = 8,
            cleaning = 7,
            ink_drying = 6,
            cannot_print = 5,
            ready = 4,
            waiting = 3,
            busy = 2,
            self_printing = 1
        };

        //**
        //**  Warning codes returned in the status structure.
        //**
        public enum WarningCodeValue
        {
            unknown_warn = -1,
            paper_near_end = 0,
            ink_low01 = 16,
            ink_low02 = 17,
            ink_low03 = 18,
            ink_low04 = 19,
            ink_low05 = 20,
            ink_low06 = 21,
            ink_low07 = 22,
            ink_low08 = 23,
            ink_low09 = 24,
            ink_low10 = 25,
            ink_low11 = 26,
            mainte_tank2_near_full = 32,
            mainte_req = 33,
            mainte_tank_near_full = 34,
            cutter_mainte = 98,
            PIS_warning = 160,
        };


        #region Dispose
        /// <summary>
        /// Both paths end in ReleaseUnmanaged; the flag only chooses whether Destruct wraps it.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Custom disposer
            if (disposing)
            {
                // Explicit dispose
                Destruct();
            }
            else
            {
                // Finalize - called by garbage collector
                ReleaseUnmanaged();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases this wrapper; the native status record is not freed (see the class summary).
        /// </summary>
        public void Dispose()
        {
            // Call custom Dispose routine
            this.Dispose(true);

            // Tell GC that this object has been cleaned up so it doesn't try to call our destructor.
            GC.SuppressFinalize(this);
        }
        #endregion  // IDisposable Members

        #endregion  // Dispose

    }
}
