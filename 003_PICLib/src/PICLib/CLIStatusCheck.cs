/*
 * Gives CPrnStatusIF static access to a native printer status record. getPrinterStatus hands the
 * record to NativeMethods.UpdateStatus, and each other method returns one value read from it
 * through Module1 or NativeMethods without changing anything.
 */
using System;

namespace PICLib
{
    /// <summary>
    /// Reads the fields of a native status record for CPrnStatusIF.
    /// </summary>
    class CLIStatusCheck
    {
        /// <summary>
        /// The getters never call this, so they read the record as it stands; a caller runs this
        /// first when it wants the record updated.
        /// </summary>
        public static unsafe void getPrinterStatus(CPrnStatus* p)
        {
            NativeMethods.UpdateStatus(p);
        }

        public static unsafe int getPrinterStatusCode(CPrnStatus* p)
        {
            return Module1.StatusGetStatusCode(p);
        }

        public static unsafe int getPrinterErrorCode(CPrnStatus* p)
        {
            return Module1.StatusGetErrorCode(p);
        }

        public static unsafe int getPrinterWarningCount(CPrnStatus* p)
        {
            return Module1.StatusGetWarningCount(p);
        }

        /// <summary>
        /// Returns a raw pointer that carries no length. getPrinterWarningCount gives how many
        /// codes may be read from it, and p must stay valid while the pointer is in use.
        /// </summary>
        public static unsafe int* getPrinterWarningCode(CPrnStatus* p)
        {
            return Module1.StatusGetWarnings(p);
        }

        /// <summary>
        /// Returns native 8-bit characters rather than a managed string; turning them into text is
        /// left to the caller.
        /// </summary>
        public static unsafe sbyte* getPrinterSerialNumber(CPrnStatus* p)
        {
            return Module1.StatusGetSerialNumber(p);
        }

        public static unsafe int getPrinterSourceID(CPrnStatus* p)
        {
            return Module1.StatusGetSourceId(p);
        }

        public static unsafe int getPrinterActiveRoll(CPrnStatus* p)
        {
            return Module1.StatusGetActiveRoll(p);
        }

        public static unsafe int getPrinterInksetID(CPrnStatus* p)
        {
            return Module1.StatusGetInkset(p);
        }

        public static unsafe int getPrinterMediaID(CPrnStatus* p)
        {
            return Module1.StatusGetMediaId(p);
        }

        /// <summary>
        /// Media ID and paper width each have a second field, read by a separate Module1 call from
        /// the first.
        /// </summary>
        public static unsafe int getPrinterMediaID2(CPrnStatus* p)
        {
            return Module1.StatusGetMediaId2(p);
        }

        public static unsafe int getPrinterPaperWidth(CPrnStatus* p)
        {
            return Module1.StatusGetPaperWidth(p);
        }

        public static unsafe int getPrinterPaperWidth2(CPrnStatus* p)
        {
            return Module1.StatusGetSecondPaperWidth(p);
        }

        // Paper width detection comes from bit 0x08 of the spec byte, the HDD option from bit 0x40.
        public static unsafe int getPrinterPaperWidthDetectOption(CPrnStatus* p)
        {
            return Module1.StatusGetPaperWidthDetect(p);
        }

        public static unsafe int getPrinterHddOption(CPrnStatus* p)
        {
            return Module1.StatusGetHddOption(p);
        }

        public static unsafe int getPrinterInkCartridgeCount(CPrnStatus* p)
        {
            return NativeMethods.StatusGetInkCartridgeCount(p);
        }
    }
}
